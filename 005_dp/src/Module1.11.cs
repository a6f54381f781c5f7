/*
 * Reads and writes individual print settings at fixed byte offsets inside an AllPrintSetting
 * block, and supplies the low-level helpers behind native containers of setting identifiers and
 * other fixed-size records: allocation with overflow guards, growth, moves and release. Setting
 * identifiers are hashed byte by byte for a hash table whose bucket count grows once its load
 * limit is passed. For bit-depth conversion and plane distribution it computes how many output
 * bytes a given number of input samples needs. It also starts a job on a command service provider
 * and, on failure or cleanup, terminates the IVEC and SG library handles it holds, releasing
 * buffers before the handle that owns them.
 */
using System;
using System.Runtime.InteropServices;
using dp;
using dp.discovery;
using dp.geometry;
using dp.print;
using std;

internal partial class Module1
{
	/// <summary>
	/// Writes the roll width size into the same 4-byte slot at offset 64 that lsb reads back, so
	/// the two must keep the same offset.
	/// </summary>
	internal static unsafe void lrm(AllPrintSetting* t, uint rollMediaWidthSize)
	{
		*(int*)((IntPtr)t + 64) = (int)rollMediaWidthSize;
	}

	internal static unsafe void lrv(AllPrintSetting* t, [MarshalAs(UnmanagedType.U1)] bool isAspectRatioMode)
	{
		// True selects mode 2 and false selects mode 1; lsl reads the same slot at offset 152.
		FitRollMode fitRollMode = (FitRollMode)((!isAspectRatioMode) ? 1 : 2);
		*(int*)((IntPtr)t + 152) = (int)fitRollMode;
	}

	internal static unsafe PrintQuality lry(AllPrintSetting* t)
	{
		return (PrintQuality)(*(int*)((IntPtr)t + 48));
	}

	/// <summary>
	/// Copies the 8 bytes at offsets 52 to 59 into the caller's buffer as two 4-byte words and
	/// returns that buffer, so the caller owns the storage.
	/// </summary>
	internal unsafe static pq* lrz(AllPrintSetting* t, pq* result)
	{
		*(int*)result = *(int*)((IntPtr)t + 52);
		*(int*)((IntPtr)result + 4) = *(int*)((IntPtr)t + 52 + 4);
		return result;
	}

	internal unsafe static RollMediaWidth lsa(AllPrintSetting* t)
	{
		return (RollMediaWidth)(*(int*)((IntPtr)t + 60));
	}

	internal unsafe static uint lsb(AllPrintSetting* t)
	{
		return (uint)(*(int*)((IntPtr)t + 64));
	}

	internal unsafe static CuttingType lsc(AllPrintSetting* t)
	{
		return (CuttingType)(*(int*)((IntPtr)t + 68));
	}

	internal unsafe static PaperSave lsd(AllPrintSetting* t)
	{
		return (PaperSave)(*(int*)((IntPtr)t + 72));
	}

	internal unsafe static BorderlessPrint lsf(AllPrintSetting* t)
	{
		return (BorderlessPrint)(*(int*)((IntPtr)t + 100));
	}

	/// <summary>
	/// A single byte at offset 104 is read, and any non-zero value counts as true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool lsg(AllPrintSetting* t)
	{
		return *(byte*)((IntPtr)t + 104) != 0;
	}

	internal unsafe static ClearCoat lsh(AllPrintSetting* t)
	{
		return (ClearCoat)(*(int*)((IntPtr)t + 108));
	}

	internal unsafe static PrintColorMode lsi(AllPrintSetting* t)
	{
		return (PrintColorMode)(*(int*)((IntPtr)t + 112));
	}

	internal unsafe static MarginBorderlessLevel lsj(AllPrintSetting* t)
	{
		return (MarginBorderlessLevel)(*(int*)((IntPtr)t + 116));
	}

	internal unsafe static FitRollMode lsl(AllPrintSetting* t)
	{
		return (FitRollMode)(*(int*)((IntPtr)t + 152));
	}

	/// <summary>
	/// Like lsg, this reads one byte, at offset 156, and treats any non-zero value as true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool lsn(AllPrintSetting* t)
	{
		return *(byte*)((IntPtr)t + 156) != 0;
	}

	internal unsafe static PrintPurpose lsp(AllPrintSetting* t)
	{
		return (PrintPurpose)(*(int*)((IntPtr)t + 160));
	}

	internal unsafe static void lsq(ajf* t)
	{
		lsw(t);
	}

	internal unsafe static void lst(aje* t)
	{
		lta(t);
	}

	internal unsafe static void lsv(ajh* t)
	{
		// Passes the pointer stored in the first slot of t to gnc together with a fixed size of 12
		// bytes.
		gnc(*(int*)t, 12u);
	}

	/// <summary>
	/// The container is three 4-byte pointer slots: start at offset 0, used end at 4 and end of
	/// capacity at 8; pointers stored in 4-byte slots make these offsets valid only in a 32-bit
	/// process.
	/// </summary>
	internal unsafe static void lsw(ajf* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			// The byte size handed to gnc is the full capacity, rounded down to whole 4-byte
			// elements: with start 1000 and end of capacity 1040 it is 40 bytes, matching what lte
			// or ltt allocated for 10 elements.
			gnc(num, ((uint)(*(int*)((IntPtr)t + 8)) - num) / 4 * 4);
		}
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
	}

	internal unsafe static void lta(aje* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, ((uint)(*(int*)((IntPtr)t + 8)) - num) / 4 * 4);
		}
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
	}

	/// <summary>
	/// All three slots are zeroed first, so a zero request leaves a valid empty container and
	/// returns false without allocating.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ltb(aje* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		// 1073741823 is uint.MaxValue divided by 4, the largest element count whose byte size
		// still fits in 32 bits.
		if (_Newcapacity > 1073741823)
		{
			lsz();
		}
		PrintSettingID* ptr = lte((aji*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((IntPtr)t + 4) = (int)ptr;
		*(int*)((IntPtr)t + 8) = (int)_Newcapacity * 4 + (int)ptr;
		return true;
	}

	/// <summary>
	/// Computes the next capacity by growing the current one by half: a capacity of 10 gives 15,
	/// and if the request is 20 the request wins because 15 is too small.
	/// </summary>
	internal unsafe static uint ltc(aje* t, uint _Newsize)
	{
		uint num = ((uint)(*(int*)((IntPtr)t + 8)) - (uint)(*(int*)t)) / 4;
		uint num2 = num >> 1;
		// When adding half would pass the 1073741823 element limit, growth stops and exactly the
		// requested size is returned.
		if (num > 1073741823 - num2)
		{
			return _Newsize;
		}
		uint num3 = num2 + num;
		return (((num3 >= _Newsize) ? true : false) == true) ? num3 : _Newsize;
	}

	internal unsafe static void ltd(aje* t, PrintSettingID* _First, PrintSettingID* _Last, PrintSettingID* _Dest)
	{
		// memmove is used so the source and destination ranges may overlap; the length is the byte
		// distance between the two pointers.
		memmove(_Dest, _First, (uint)((byte*)_Last - (byte*)_First));
	}

	internal unsafe static PrintSettingID* lte(aji* t, uint _Count)
	{
		uint num = _Count << 2;
		if (1073741823 < _Count)
		{
			// A count past the limit would make the shift wrap, so the byte count is saturated to
			// uint.MaxValue and passed on to gnf.
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (PrintSettingID*)((num != 0) ? ((IntPtr)@new(num)) : ((IntPtr)0));
		}
		return (PrintSettingID*)gnf(num);
	}

	/// <summary>
	/// The freed size is the count times 4, which must equal the size lte computed when the block
	/// was allocated.
	/// </summary>
	internal unsafe static void ltf(aji* t, PrintSettingID* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	internal unsafe static ajo* ltg(ajn* t)
	{
		return (ajo*)t;
	}

	internal unsafe static void lth(ajo* t, ajb* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	/// <summary>
	/// Grows only when the request is larger than the current capacity, which is the
	/// end-of-capacity slot minus the start slot divided by 4; smaller or equal requests do
	/// nothing.
	/// </summary>
	internal unsafe static void ltm(ajf* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)(*(int*)((IntPtr)t + 8) - *(int*)t >> 2))
		{
			// Requests above the 1073741823 element limit call lto before ltr is reached.
			if (_Newcapacity > 1073741823)
			{
				lto();
			}
			ltr(t, _Newcapacity);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ltp(ajf* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 1073741823)
		{
			lto();
		}
		ajb* ptr = ltt((ajo*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((IntPtr)t + 4) = (int)ptr;
		*(int*)((IntPtr)t + 8) = (int)_Newcapacity * 4 + (int)ptr;
		return true;
	}

	/// <summary>
	/// The maximum element count for this container, the same limit the growth and allocation
	/// helpers check.
	/// </summary>
	internal unsafe static uint ltq(ajf* t)
	{
		return 1073741823u;
	}

	internal unsafe static void lts(ajf* t, ajb* _First, ajb* _Last, ajb* _Dest)
	{
		luc(_First, _Last, _Dest, (ajo*)t, default(_General_ptr_iterator_tag), default(_Unused_parameter));
	}

	internal unsafe static ajb* ltt(ajo* t, uint _Count)
	{
		uint num = _Count << 2;
		if (1073741823 < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (ajb*)((num != 0) ? ((IntPtr)@new(num)) : ((IntPtr)0));
		}
		return (ajb*)gnf(num);
	}

	/// <summary>
	/// Stores only the node pointer in t; the list argument is not used.
	/// </summary>
	internal unsafe static ajb* ltu(ajb* t, ajp* _Pnode, ajq* _Plist)
	{
		*(int*)t = (int)_Pnode;
		return t;
	}

	internal unsafe static PrintSettingID* ltw(PrintSettingID* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void ltx(aji* _, PrintSettingID* _Ptr)
	{
	}

	internal unsafe static void lty(ajb* _First, ajb* _Last, ajo* _Al)
	{
	}

	/// <summary>
	/// FNV-1a hash over the first 4 bytes of the identifier: each byte is XORed into the running
	/// value, which starts at the offset basis, and then multiplied by the FNV prime, with 32-bit
	/// wraparound.
	/// </summary>
	internal unsafe static uint ltz(PrintSettingID* _Keyval)
	{
		uint num = ((((*(byte*)_Keyval ^ 0x811C9DC5u) * 16777619 ^ *(byte*)((IntPtr)_Keyval + 1)) * 16777619 ^ *(byte*)((IntPtr)_Keyval + 2)) * 16777619 ^ *(byte*)((IntPtr)_Keyval + 3)) * 16777619;
		return num;
	}

	/// <summary>
	/// Grows the bucket count when the float load limit at offset 0 is less than the value at
	/// offset 8 divided by the value at offset 28.
	/// </summary>
	internal unsafe static void lud(ajd* t)
	{
		if ((double)(*(float*)t) < (double)((float)(uint)(*(int*)((IntPtr)t + 8)) / (float)(uint)(*(int*)((IntPtr)t + 28))))
		{
			uint num = (uint)(*(int*)((IntPtr)t + 28));
			// Small tables grow eight times, for example 8 becomes 64; from 512 up they double; at
			// 536870911 or more the value is passed unchanged.
			if (num < 512)
			{
				num <<= 3;
			}
			else if (num < 536870911)
			{
				num <<= 1;
			}
			// The new count goes to ltj first and luj runs afterwards, so luj sees the resized
			// value.
			ltj(t, num);
			luj(t);
		}
	}

	internal unsafe static void luf(ajd* t, _Not_a_node_tag _)
	{
	}

	/// <summary>
	/// Each element is 12 bytes; 357913941 is uint.MaxValue divided by 12, so a larger count
	/// saturates the byte size instead of wrapping.
	/// </summary>
	internal unsafe static ajp* lul(ajj* t, uint _Count)
	{
		uint num = _Count * 12;
		if (357913941 < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (ajp*)((num != 0) ? ((IntPtr)@new(num)) : ((IntPtr)0));
		}
		return (ajp*)gnf(num);
	}

	/// <summary>
	/// The freed size must match the count times 12 that lul allocated.
	/// </summary>
	internal unsafe static void lum(ajj* t, ajp* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 12);
	}

	internal unsafe static void luz(AppFilterIDSettingData* t, MediaSettingData* mediaSetting, ColorModeSettingData* colorModeSetting, BorderlessPrintSettingData* borderlessSetting, PrintPurposeSettingData* printPurposeSetting, PrintQualitySettingData* qualitySetting)
	{
		luy(t, mediaSetting, colorModeSetting, borderlessSetting, printPurposeSetting, qualitySetting);
	}

	/// <summary>
	/// lvd runs before the pointer at offset 4 is passed to lgh, so it can still use that pointer.
	/// </summary>
	internal unsafe static void lvc(aju* t)
	{
		lvd(t);
		uint num = (uint)(*(int*)((IntPtr)t + 4));
		if (num != 0)
		{
			lgh(num);
		}
	}

	/// <summary>
	/// True only when both the value at offset 4 and the value at offset 8 equal 1.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool lvs(BorderlessPrintSettingData* t)
	{
		int result;
		if (*(int*)((IntPtr)t + 4) == 1 && *(int*)((IntPtr)t + 8) == 1)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	/// <summary>
	/// Stores the flag as a single byte at offset 36.
	/// </summary>
	internal unsafe static void lvt(BorderlessPrintSettingData* t, [MarshalAs(UnmanagedType.U1)] bool isForceON)
	{
		*(bool*)((IntPtr)t + 36) = isForceON;
	}

	internal unsafe static void lvw(ajv* t)
	{
		uint num = (uint)(*(int*)((IntPtr)t + 4));
		if (num != 0)
		{
			lgh(num);
		}
	}

	/// <summary>
	/// Copies the second 4-byte word of t into result; lvy copies the first.
	/// </summary>
	internal unsafe static akd* lvx(nd* t, akd* result)
	{
		*(int*)result = *(int*)((IntPtr)t + 4);
		return result;
	}

	internal unsafe static akd* lvy(nd* t, akd* result)
	{
		*(int*)result = *(int*)t;
		return result;
	}

	/// <summary>
	/// Stores the element pointer only; the container argument is not used.
	/// </summary>
	internal unsafe static akd* lvz(akd* t, pc* _Parg, _Container_base0* _Pvector)
	{
		*(int*)t = (int)_Parg;
		return t;
	}

	internal unsafe static ake* lwa(ake* t, BorderlessPrint* _Parg, _Container_base0* _Pvector)
	{
		*(int*)t = (int)_Parg;
		return t;
	}

	internal unsafe static void lwm(akl* t)
	{
		lwp((akn*)t);
	}

	internal unsafe static void lwq(ako* t)
	{
		gnc(*(int*)t, 44u);
	}

	/// <summary>
	/// Both slots are zeroed before lwu runs, so lwu sees a cleared object; its result becomes the
	/// first slot.
	/// </summary>
	internal unsafe static ako* lws(ako* t, akp* _Parg)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)t = lwu(t);
		return t;
	}

	internal unsafe static aku* lwz(aku* t, akq* _Pnode, aks* _Plist)
	{
		*(int*)t = (int)_Pnode;
		return t;
	}

	/// <summary>
	/// Allocates 44-byte nodes; 97612893 is uint.MaxValue divided by 44, so larger counts saturate
	/// the byte size to uint.MaxValue.
	/// </summary>
	internal unsafe static akq* lxa(akt* t, uint _Count)
	{
		uint num = _Count * 44;
		if (97612893 < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (akq*)((num != 0) ? ((IntPtr)@new(num)) : ((IntPtr)0));
		}
		return (akq*)gnf(num);
	}

	internal unsafe static void lxb(akt* t, akq* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 44);
	}

	internal unsafe static void lxe(akt* _, akq* _Ptr)
	{
		gnc((void*)_Ptr, 44u);
	}

	internal unsafe static void lxh(ako* t, akq* _Pnode)
	{
		gnc((void*)_Pnode, 44u);
	}

	/// <summary>
	/// Output bytes equal input samples, one byte per sample.
	/// </summary>
	internal unsafe static uint lxm(DistributePlane* t, uint srcNum)
	{
		return srcNum;
	}

	/// <summary>
	/// Each sample becomes 2 bytes, so 100 samples need 200 bytes.
	/// </summary>
	internal unsafe static uint lxn(DistributePlane3_16bit* t, uint srcNum)
	{
		return srcNum << 1;
	}

	internal unsafe static uint lxo(ConvertBit* t, uint srcNum)
	{
		return srcNum;
	}

	/// <summary>
	/// Always reports result 0 whatever the argument.
	/// </summary>
	internal unsafe static Result lxp(ConvertBit* t, uint _)
	{
		return (Result)0;
	}

	/// <summary>
	/// These bodies are empty, so calling them has no effect on the object.
	/// </summary>
	internal unsafe static void lxq(ConvertBit* t)
	{
	}

	internal unsafe static void lxs(ConvertBit* t)
	{
	}

	internal unsafe static void lxu(ConvertBitSlicv* t)
	{
	}

	internal unsafe static uint lxv(ConvertBit16to16* t, uint srcNum)
	{
		return srcNum << 1;
	}

	internal unsafe static uint lxw(ConvertBit16to12* t, uint srcNum)
	{
		// Two samples share 3 bytes at 12 bits; the count is rounded up to a whole pair: 5 samples
		// give (6 >> 1) * 3 = 9 bytes.
		return (srcNum + 1 >> 1) * 3;
	}

	internal unsafe static uint lxx(ConvertBit16to10* t, uint srcNum)
	{
		// Four samples share 5 bytes at 10 bits; the count is rounded up to a whole group of four:
		// 6 samples give (9 >> 2) * 5 = 10 bytes.
		return (srcNum + 3 >> 2) * 5;
	}

	internal unsafe static uint lxy(ConvertBit8to16* t, uint srcNum)
	{
		return srcNum << 1;
	}

	internal unsafe static uint lxz(ConvertBit8to12* t, uint srcNum)
	{
		return (srcNum + 1 >> 1) * 3;
	}

	internal unsafe static uint lya(ConvertBit8to10* t, uint srcNum)
	{
		return (srcNum + 3 >> 2) * 5;
	}

	/// <summary>
	/// Takes over the pointer: the source slot is zeroed before t receives the pointer, so only t
	/// holds it afterwards.
	/// </summary>
	internal unsafe static ald* mam(ald* t, alq* _Right)
	{
		ConvertBit8to10* ptr = (ConvertBit8to10*)(*(int*)_Right);
		*(int*)_Right = 0;
		*(int*)t = (int)ptr;
		return t;
	}

	internal unsafe static ald* mao(ald* t, alp* _Right)
	{
		ConvertBit8to12* ptr = (ConvertBit8to12*)(*(int*)_Right);
		*(int*)_Right = 0;
		*(int*)t = (int)ptr;
		return t;
	}

	internal unsafe static ald* mar(ald* t, alo* _Right)
	{
		ConvertBit8to16* ptr = (ConvertBit8to16*)(*(int*)_Right);
		*(int*)_Right = 0;
		*(int*)t = (int)ptr;
		return t;
	}

	internal unsafe static void mbb(CompressNone* t)
	{
	}

	internal unsafe static void mbc(Compress* t)
	{
	}

	internal unsafe static void mbe(ConvertBit16to8* t)
	{
	}

	internal unsafe static void mbg(ConvertBit16to10Slicv* t)
	{
	}

	internal unsafe static void mbi(ConvertBit16to10* t)
	{
	}

	internal unsafe static void mbk(ConvertBit16to12Slicv* t)
	{
	}

	internal unsafe static void mbm(ConvertBit16to12* t)
	{
	}

	internal unsafe static void mbo(ConvertBit8to8* t)
	{
	}

	internal unsafe static void mbq(ConvertBit16to16* t)
	{
	}

	internal unsafe static void mbs(ConvertBit8to10* t)
	{
	}

	internal unsafe static void mbu(ConvertBit8to12* t)
	{
	}

	internal unsafe static void mbw(ConvertBit8to16* t)
	{
	}

	internal unsafe static void mby(DistributePlane3_8bit* t)
	{
	}

	internal unsafe static void mbz(DistributePlane* t)
	{
	}

	internal unsafe static void mcb(DistributePlane6_8bitx2* t)
	{
	}

	internal unsafe static void mcd(DistributePlane3_16bit* t)
	{
	}

	internal unsafe static void mcf(WhiteLineRGB8bit* t)
	{
	}

	internal unsafe static void mcg(amp* t)
	{
	}

	internal unsafe static void mci(WhiteLineRGB16bit* t)
	{
	}

	internal unsafe static void mcj(amq* t)
	{
	}

	internal unsafe static void mcl(IWhiteLine* t)
	{
	}

	/// <summary>
	/// Copies the converter pointer from args into t; the tag and the first value are not used.
	/// </summary>
	internal unsafe static amo* mcm(amo* t, _One_then_variadic_args_t _, amn* _Val1, ConvertBit16to8** args)
	{
		*(int*)t = *(int*)args;
		return t;
	}

	internal unsafe static amo* mcn(amo* t, _One_then_variadic_args_t _, amm* _Val1, ConvertBit16to10Slicv** args)
	{
		*(int*)t = *(int*)args;
		return t;
	}

	internal unsafe static amo* mco(amo* t, _One_then_variadic_args_t _, aml* _Val1, ConvertBit16to10** args)
	{
		*(int*)t = *(int*)args;
		return t;
	}

	internal unsafe static amo* mcp(amo* t, _One_then_variadic_args_t _, amk* _Val1, ConvertBit16to12Slicv** args)
	{
		*(int*)t = *(int*)args;
		return t;
	}

	internal unsafe static amo* mcq(amo* t, _One_then_variadic_args_t _, amj* _Val1, ConvertBit16to12** args)
	{
		*(int*)t = *(int*)args;
		return t;
	}

	internal unsafe static amo* mcr(amo* t, _One_then_variadic_args_t _, ami* _Val1, ConvertBit8to8** args)
	{
		*(int*)t = *(int*)args;
		return t;
	}

	internal unsafe static amo* mcs(amo* t, _One_then_variadic_args_t _, amh* _Val1, ConvertBit16to16** args)
	{
		*(int*)t = *(int*)args;
		return t;
	}

	internal unsafe static void mdd(amy* t)
	{
		mdi((ana*)t);
	}

	/// <summary>
	/// Move assignment: the self check keeps hdd from running on storage that is about to be copied
	/// in. hdd runs on the destination before its three slots are overwritten, and the source slots
	/// are zeroed so only t holds the buffer.
	/// </summary>
	internal unsafe static hp* ryp(hp* t, hp* _Right)
	{
		if ((IntPtr)t != (IntPtr)_Right)
		{
			hdd(t);
			*(int*)t = *(int*)_Right;
			*(int*)((IntPtr)t + 4) = *(int*)((IntPtr)_Right + 4);
			*(int*)((IntPtr)t + 8) = *(int*)((IntPtr)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((IntPtr)_Right + 4) = 0;
			*(int*)((IntPtr)_Right + 8) = 0;
		}
		return t;
	}

	internal unsafe static void mdk(anb* t)
	{
		gnc(*(int*)t, 44u);
	}

	/// <summary>
	/// Same pattern as lws: the slots are cleared before mds fills the first slot.
	/// </summary>
	internal unsafe static anb* mdm(anb* t, anc* _Parg)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)t = mds(t);
		return t;
	}

	internal unsafe static ani* mdt(ani* t, ane* _Pnode, ang* _Plist)
	{
		*(int*)t = (int)_Pnode;
		return t;
	}

	/// <summary>
	/// Same 44-byte node allocation as lxa, with the same saturation for counts past 97612893.
	/// </summary>
	internal unsafe static ane* mdu(anh* t, uint _Count)
	{
		uint num = _Count * 44;
		if (97612893 < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (ane*)((num != 0) ? ((IntPtr)@new(num)) : ((IntPtr)0));
		}
		return (ane*)gnf(num);
	}

	internal unsafe static void mdv(anh* t, ane* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 44);
	}

	internal unsafe static void meb(anh* _, ane* _Ptr)
	{
		gnc((void*)_Ptr, 44u);
	}

	/// <summary>
	/// Like ltb but for 28-byte elements; 153391689 is uint.MaxValue divided by 28.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool mec(amx* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 153391689)
		{
			med();
		}
		amw* ptr = mee((amz*)t, _Newcapacity);
		*(int*)t = (int)ptr;
		*(int*)((IntPtr)t + 4) = (int)ptr;
		*(int*)((IntPtr)t + 8) = (int)_Newcapacity * 28 + (int)ptr;
		return true;
	}

	internal unsafe static amw* mee(amz* t, uint _Count)
	{
		uint num = _Count * 28;
		if (153391689 < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (amw*)((num != 0) ? ((IntPtr)@new(num)) : ((IntPtr)0));
		}
		return (amw*)gnf(num);
	}

	internal unsafe static void mej(anb* t, ane* _Pnode)
	{
		gnc((void*)_Pnode, 44u);
	}

	/// <summary>
	/// mey runs only when mev, called with false, returns 0; otherwise mev's result is returned
	/// unchanged.
	/// </summary>
	internal unsafe static Result mex(CmdBufBase* t)
	{
		Result result = mev(t, false);
		if ((int)result != 0)
		{
			return result;
		}
		return mey(t);
	}

	internal unsafe static void mfb(CmdBufIvec* t)
	{
		mer((CmdBufBase*)t);
	}

	/// <summary>
	/// Adds one to the counter at offset 100 and always reports result 0.
	/// </summary>
	internal unsafe static Result mff(CmdBufIvec* t)
	{
		*(int*)((IntPtr)t + 100) = *(int*)((IntPtr)t + 100) + 1;
		return (Result)0;
	}

	internal unsafe static void mfg(ano* t)
	{
		int num = *(int*)t;
		if (num != 0)
		{
			rua(num);
		}
	}

	/// <summary>
	/// The new pointer is stored before the old one is passed to rua, and the self check keeps a
	/// buffer from being released while it is still held.
	/// </summary>
	internal unsafe static ano* mfh(ano* t, ano* _Right)
	{
		if ((IntPtr)t != (IntPtr)_Right)
		{
			byte* ptr = (byte*)(*(int*)_Right);
			*(int*)_Right = 0;
			byte* ptr2 = (byte*)(*(int*)t);
			*(int*)t = (int)ptr;
			if (ptr2 != null)
			{
				rua((IntPtr)ptr2);
			}
		}
		return t;
	}

	/// <summary>
	/// mfk runs before the pointer is passed to rua.
	/// </summary>
	internal unsafe static void mfi(ano* t)
	{
		mfk(t);
		int num = *(int*)t;
		if (num != 0)
		{
			rua(num);
		}
	}

	/// <summary>
	/// Stores the job pointer at offset 8 and copies the job's word at offset 4 into offset 16
	/// before either path is taken.
	/// </summary>
	internal unsafe static Result mfo(CmdSvcProviderIS* t, ComdmpInfoJob* jobInfo)
	{
		if (*(int*)((IntPtr)t + 8) != 0)
		{
			*(int*)((IntPtr)t + 8) = 0;
		}
		*(int*)((IntPtr)t + 8) = (int)jobInfo;
		*(int*)((IntPtr)t + 16) = *(int*)((IntPtr)jobInfo + 4);
		Result result;
		// When the job's value at offset 472 is zero, mfs is skipped and the call fails with
		// 100005.
		if (*(int*)((IntPtr)jobInfo + 472) == 0)
		{
			result = (Result)100005;
		}
		else
		{
			result = mfs(t);
			if ((int)result == 0)
			{
				return (Result)0;
			}
		}
		*(int*)((IntPtr)t + 8) = 0;
		uint num = (uint)(*(int*)((IntPtr)t + 40));
		if (num != 0)
		{
			IVECLibTerminate(num);
			*(int*)((IntPtr)t + 40) = 0;
		}
		return result;
	}

	internal unsafe static Result mfq(CmdSvcProviderIS* t)
	{
		// Returns 100005 when the value at offset 12 is zero, otherwise 0.
		return (Result)((*(int*)((IntPtr)t + 12) == 0) ? 100005 : 0);
	}

	/// <summary>
	/// The nested block at offset 552 is freed and cleared before the parameter block itself,
	/// because its pointer cannot be read once the block is freed; null is ignored.
	/// </summary>
	internal unsafe static void mga(CmdSvcProviderIS* t, tagIvecStartJobParam* pStartJobParam)
	{
		if (pStartJobParam != null)
		{
			uint num = (uint)(*(int*)((IntPtr)pStartJobParam + 552));
			if (num != 0)
			{
				free(num);
				*(int*)((IntPtr)pStartJobParam + 552) = 0;
			}
			free((IntPtr)(void*)pStartJobParam);
		}
	}

	internal unsafe static void mgb(CmdSvcProviderIS* t, void* pParam)
	{
		if (pParam != null)
		{
			free((IntPtr)pParam);
		}
	}

	/// <summary>
	/// The buffer at offset 48 is released through the handle at offset 44 before that handle is
	/// terminated; both slots are zeroed, so repeated calls do nothing.
	/// </summary>
	internal unsafe static void mge(CmdSvcProviderIS* t)
	{
		uint num = (uint)(*(int*)((IntPtr)t + 44));
		if (num != 0)
		{
			uint num2 = (uint)(*(int*)((IntPtr)t + 48));
			if (num2 != 0)
			{
				SGLibReleaseBuffer(num, num2);
				*(int*)((IntPtr)t + 48) = 0;
			}
			SGLibTerminate(*(int*)((IntPtr)t + 44));
			*(int*)((IntPtr)t + 44) = 0;
		}
	}

	/// <summary>
	/// Fails with 100008 only for a null parameter block; the contents are not checked.
	/// </summary>
	internal unsafe static Result mgf(CmdSvcProviderIS* t, tagIvecConfigParam* pConfParam)
	{
		return (Result)((pConfParam != null) ? 0 : 100008);
	}

	internal unsafe static void mha(ant* t)
	{
		mhf((anv*)t);
	}

	/// <summary>
	/// mhh runs before the pointer in the first slot is passed to gnc with 44 bytes.
	/// </summary>
	internal unsafe static void mhg(anw* t)
	{
		mhh(t);
		gnc(*(int*)t, 44u);
	}

	internal unsafe static anw* mhi(anw* t, anx* _Parg)
	{
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)t = mhl(t);
		return t;
	}

	internal unsafe static aoc* mhp(aoc* t, any* _Pnode, aoa* _Plist)
	{
		*(int*)t = (int)_Pnode;
		return t;
	}

	internal unsafe static any* mhq(aob* t, uint _Count)
	{
		uint num = _Count * 44;
		if (97612893 < _Count)
		{
			num = uint.MaxValue;
		}
		else if (num < 4096)
		{
			return (any*)((num != 0) ? ((IntPtr)@new(num)) : ((IntPtr)0));
		}
		return (any*)gnf(num);
	}

	internal unsafe static void mhr(aob* t, any* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 44);
	}

	internal unsafe static void mhv(aob* _, any* _Ptr)
	{
		gnc((void*)_Ptr, 44u);
	}

	internal unsafe static void mhx(anv* t, _Not_a_node_tag _)
	{
	}

	internal unsafe static void mib(anw* t, any* _Pnode)
	{
		gnc((void*)_Pnode, 44u);
	}

	/// <summary>
	/// Same release as lsw but for 8-byte elements: a start of 1000 and end of capacity of 1024
	/// give 24 bytes. All three slots are zeroed afterwards, so releasing again does nothing.
	/// </summary>
	internal unsafe static void mjt(aqn* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, ((uint)(*(int*)((IntPtr)t + 8)) - num) / 8 * 8);
		}
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
	}

	internal unsafe static void mju(aqm* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, ((uint)(*(int*)((IntPtr)t + 8)) - num) / 8 * 8);
		}
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
	}

	internal unsafe static void mjv(aql* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, ((uint)(*(int*)((IntPtr)t + 8)) - num) / 8 * 8);
		}
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
	}

	internal unsafe static void mjw(aqk* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, ((uint)(*(int*)((IntPtr)t + 8)) - num) / 8 * 8);
		}
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
	}

	internal unsafe static void mjx(aqj* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, ((uint)(*(int*)((IntPtr)t + 8)) - num) / 8 * 8);
		}
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
	}

	internal unsafe static void mjy(aqi* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, ((uint)(*(int*)((IntPtr)t + 8)) - num) / 8 * 8);
		}
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
	}

	internal unsafe static void mjz(aqh* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, ((uint)(*(int*)((IntPtr)t + 8)) - num) / 8 * 8);
		}
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
	}

	internal unsafe static void mka(aqg* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			gnc(num, ((uint)(*(int*)((IntPtr)t + 8)) - num) / 8 * 8);
		}
		*(int*)t = 0;
		*(int*)((IntPtr)t + 4) = 0;
		*(int*)((IntPtr)t + 8) = 0;
	}
}
