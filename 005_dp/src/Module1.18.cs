/*
 * Stores and reads print-setting records and manages the memory behind the engine's vectors, lists
 * and hash tables, all through raw pointer offsets. Every setting record keeps a 32-bit status at
 * offset 4 and its value from offset 8; HasValue treats status 1 as set, and SetValue writes the
 * status and then the value. The vector helpers share one layout of three 32-bit words (first,
 * last, end), so VectorBuy, VectorReserve and VectorTidy must agree on it. Allocation sends blocks
 * of 4096 bytes or more to gnf and smaller ones to new, and the freeing helpers hand gnc the same
 * byte size that allocation computed.
 */
using System;
using System.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Diagnostics.Contracts;
using Microsoft.Win32;

#pragma warning disable CS0109
#pragma warning disable CS0114
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS0414
#pragma warning disable CS1030
#pragma warning disable CS1522
#pragma warning disable CS1591
#pragma warning disable CS1720
#pragma warning disable CS1723
#pragma warning disable CS1998
#pragma warning disable CS8597
#pragma warning disable CS8600
#pragma warning disable CS8602
#pragma warning disable CS8603
#pragma warning disable CS8604
#pragma warning disable CS8605
#pragma warning disable CS8625

#nullable disable
internal partial class Module1
{
	/// <summary>
	/// Reads the first 32-bit field of the print process and forwards it, together with data, to
	/// plt; the dp.Result comes straight from plt.
	/// </summary>
	internal unsafe static dp.Result ImplCallPlt(dp.print.PrintProccess* t, std.eb* data)
	{
		return plt(*(int*)t, data);
	}

	/// <summary>
	/// Like ImplCallPlt, but hands only the process's first 32-bit field to plw.
	/// </summary>
	internal unsafe static dp.Result ImplCallPlw(dp.print.PrintProccess* t)
	{
		return plw(*(int*)t);
	}

	/// <summary>
	/// Hands the process's first 32-bit field to plv and returns its result unchanged.
	/// </summary>
	internal unsafe static dp.Result ImplCallPlv(dp.print.PrintProccess* t)
	{
		return plv(*(int*)t);
	}

	/// <summary>
	/// Hands the process's first 32-bit field to plu and returns its result unchanged.
	/// </summary>
	internal unsafe static dp.Result ImplCallPlu(dp.print.PrintProccess* t)
	{
		return plu(*(int*)t);
	}

	/// <summary>
	/// The bool from plx is marshalled as a single byte, matching the one-byte flags used elsewhere
	/// in this class.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ImplCallPlx(dp.print.PrintProccess* t)
	{
		return plx(*(int*)t);
	}

	/// <summary>
	/// Swaps a new job-file pointer into the slot and then tears down the old one, so the slot
	/// never points at freed memory while pnu runs.
	/// </summary>
	internal unsafe static void ResetPrintJobFile(std.bqo* t, dp.print.PrintJobFile* _Ptr)
	{
		dp.print.PrintJobFile* num = *(dp.print.PrintJobFile**)t;
		*(dp.print.PrintJobFile**)t = _Ptr;
		// A null previous pointer means nothing to release, but the new pointer has already been
		// stored.
		if (num != null)
		{
			pnu(num);
			// pnu runs on the old object before its 12-byte block is handed to delete, so its
			// teardown still sees live memory.
			delete((void*)num, 12u);
		}
	}

	/// <summary>
	/// Destroying the vector amounts to tidying it: the buffer is released and all three pointers
	/// are zeroed.
	/// </summary>
	internal unsafe static void VectorDestroy(std.brq* t)
	{
		VectorTidy(t);
	}

	/// <summary>
	/// Frees the stored head node with 36 bytes, the same per-node size that the bsb overload of
	/// AllocateNodes uses.
	/// </summary>
	internal unsafe static void FreeHead(std.brs* t)
	{
		gnc(*(void**)t, 36u);
	}

	/// <summary>
	/// The vector keeps first at offset 0, last at 4 and end at 8; a zero first pointer means no
	/// buffer, and then nothing happens.
	/// </summary>
	internal unsafe static void VectorTidy(std.brq* t)
	{
		uint num = (uint)(*(int*)t);
		if (num != 0)
		{
			// The byte size is (end - first) rounded down to a multiple of 4; for example first
			// 0x1000 and end 0x1010 release 16 bytes. Zeroing all three words afterwards lets a
			// second call return early.
			gnc((void*)num, (uint)(*(int*)((nint)t + 8) - (int)num >> 2 << 2));
			*(int*)t = 0;
			*(int*)((nint)t + 4) = 0;
			*(int*)((nint)t + 8) = 0;
		}
	}

	/// <summary>
	/// The allocator has no state of its own here: the vector's own address is returned, retyped.
	/// </summary>
	internal unsafe static std.bry* GetAllocator(std.brx* t)
	{
		return (std.bry*)t;
	}

	/// <summary>
	/// Releases _Count * 4 bytes, mirroring the size AllocateElements computed; the allocator
	/// argument is not used.
	/// </summary>
	internal unsafe static void DeallocateElements(std.bry* t, std.brk* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count << 2);
	}

	/// <summary>
	/// Clears both words of the list and then stores the head node that pvf returns in the first
	/// word; the element count in the second word starts at zero.
	/// </summary>
	internal unsafe static std.bfo* ConstructList(std.bfo* t, std.brw* _Parg)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)t = pvf(t);
		return t;
	}

	/// <summary>
	/// Capacity is (end - first) / 4 elements; a request at or below it does nothing, so reserving
	/// never shrinks the buffer.
	/// </summary>
	internal unsafe static void VectorReserve(std.brq* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)(*(int*)((nint)t + 8) - *(int*)t >> 2))
		{
			// 1073741823 is the largest count whose byte size, count * 4, still fits in 32 bits;
			// larger requests call pva before pvd.
			if (_Newcapacity > 1073741823)
			{
				pva();
			}
			pvd(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Starts the vector empty, then allocates room for _Newcapacity four-byte elements; it returns
	/// false only for a zero capacity, when the vector stays all-null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool VectorBuy(std.brq* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		// Counts above the 32-bit byte limit call pva before any allocation is tried.
		if (_Newcapacity > 1073741823)
		{
			pva();
		}
		// first and last both start at the new block and end marks its capacity; for capacity 10
		// at address A, end becomes A + 40.
		std.brk* num = AllocateElements((std.bry*)t, _Newcapacity);
		*(std.brk**)t = num;
		*(std.brk**)((nint)t + 4) = num;
		*(int*)((nint)t + 8) = (int)((int)_Newcapacity * 4 + (nint)num);
		return true;
	}

	/// <summary>
	/// Matches the overflow limit in VectorBuy and VectorReserve: 1073741823 four-byte elements
	/// fill the 32-bit byte range.
	/// </summary>
	internal unsafe static uint VectorMaxSize(std.brq* t)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Only the node pointer is stored; the list argument is ignored.
	/// </summary>
	internal unsafe static std.brj* InitIterator(std.brj* t, std.brz* _Pnode, std.bsa* _Plist)
	{
		*(std.brz**)t = _Pnode;
		return t;
	}

	/// <summary>
	/// Passes default tag values so that pvp handles the range as plain pointers, with this
	/// vector's address used as the allocator.
	/// </summary>
	internal unsafe static void VectorMoveRange(std.brq* t, std.brk* _First, std.brk* _Last, std.brk* _Dest)
	{
		std._Unused_parameter unused = default;
		std._General_ptr_iterator_tag iteratorTag = default;
		pvp(_First, _Last, _Dest, (std.bry*)t, iteratorTag, unused);
	}

	/// <summary>
	/// Turns an element count into bytes (4 per element) and picks the allocator by size.
	/// </summary>
	internal unsafe static std.brk* AllocateElements(std.bry* t, uint _Count)
	{
		uint num = _Count << 2;
		void* result;
		// Counts whose byte size would wrap are clamped to uint.MaxValue instead of wrapping to a
		// small size, so the request goes to gnf at full size.
		if (_Count > 1073741823)
		{
			num = uint.MaxValue;
		}
		// Blocks of 4096 bytes or more go to gnf; for example 1024 elements (4096 bytes) take this
		// path, while 1000 elements (4000 bytes) use new.
		if (num >= 4096)
		{
			result = gnf(num);
		}
		else
		{
			// A zero count yields null without calling new.
			result = ( ( num == 0 ) ? null : ( @new (num) ) );
		}
		return (std.brk*)result;
	}

	/// <summary>
	/// Same size split as AllocateElements, but each node is 44 bytes; 97612893 is the largest
	/// count whose byte size fits in 32 bits.
	/// </summary>
	internal unsafe static std.bge* AllocateNodes(std.bgx* t, uint _Count)
	{
		uint num = _Count * 44;
		void* result;
		if (_Count > 97612893)
		{
			num = uint.MaxValue;
		}
		if (num >= 4096)
		{
			result = gnf(num);
		}
		else
		{
			result = ( ( num == 0 ) ? null : ( @new (num) ) );
		}
		return (std.bge*)result;
	}

	/// <summary>
	/// Releases _Count * 44 bytes, the same per-node size that AllocateNodes uses for bgx.
	/// </summary>
	internal unsafe static void DeallocateNodes(std.bgx* t, std.bge* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 44);
	}

	/// <summary>
	/// Does nothing: the four-byte elements get no per-element cleanup before their memory is
	/// released.
	/// </summary>
	internal unsafe static void DestroyRange(std.brk* _First, std.brk* _Last, std.bry* _Al)
	{
	}

	/// <summary>
	/// Hashes the four bytes of the key in memory order with the FNV-1a scheme: XOR each byte into
	/// the running value, then multiply by 16777619, starting from 0x811C9DC5. Equal keys always
	/// give equal hashes.
	/// </summary>
	internal unsafe static uint HashPrintPurpose(dp.PrintPurpose* _Keyval)
	{
		return ((((*(byte*)_Keyval ^ 0x811C9DC5) * 16777619 ^ *(byte*)((nint)_Keyval + 1u)) * 16777619 ^ *(byte*)((nint)_Keyval + 2u)) * 16777619 ^ *(byte*)((nint)_Keyval + 3u)) * 16777619;
	}

	/// <summary>
	/// Clears both words, then stores the result of pvq(t, 0, 0) in the first word.
	/// </summary>
	internal unsafe static std.brt* InitBuckets(std.brt* t, std.brv* _Al)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)t = pvq(t, 0, 0);
		return t;
	}

	/// <summary>
	/// Node allocation with 36-byte nodes; 119304647 is the largest count whose byte size fits in
	/// 32 bits. Blocks of 4096 bytes or more go to gnf.
	/// </summary>
	internal unsafe static std.brz* AllocateNodes(std.bsb* t, uint _Count)
	{
		uint num = _Count * 36;
		void* result;
		if (_Count > 119304647)
		{
			num = uint.MaxValue;
		}
		if (num >= 4096)
		{
			result = gnf(num);
		}
		else
		{
			result = ( ( num == 0 ) ? null : ( @new (num) ) );
		}
		return (std.brz*)result;
	}

	/// <summary>
	/// Releases _Count * 36 bytes, matching AllocateNodes for bsb and the size that FreeHead uses.
	/// </summary>
	internal unsafe static void DeallocateNodes(std.bsb* t, std.brz* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 36);
	}

	/// <summary>
	/// Reads the maximum load factor (a float at offset 0), the element count (offset 8) and the
	/// bucket count (offset 28), and grows the table only when the actual load exceeds the maximum.
	/// </summary>
	internal unsafe static void CheckLoadFactor(std.brp* t)
	{
		uint num2 = (uint)(*(int*)((nint)t + 8));
		float num3 = *(float*)t;
		uint num4 = (uint)(*(int*)((nint)t + 28));
		// For example, 9 elements in 8 buckets give a load of 1.125; with a maximum of 1.0 the
		// table grows.
		if (num3 < (float)num2 / (float)num4)
		{
			uint num5 = num4;
			// Tables under 512 buckets grow eightfold (8 becomes 64); larger ones double (512
			// becomes 1024). At 536870911 or more the size is kept, because further growth would
			// overflow.
			if (num5 < 512)
			{
				num5 <<= 3;
			}
			else if (num5 < 536870911)
			{
				num5 <<= 1;
			}
			// put takes the new bucket count and pwe runs after it; the shown code always calls
			// them in this order.
			put(t, num5);
			pwe(t);
		}
	}

	/// <summary>
	/// Frees a single 44-byte node, the size AllocateNodes gives bgx nodes.
	/// </summary>
	internal unsafe static void FreeNode(std.bfo* t, std.bge* _Pnode)
	{
		gnc(_Pnode, 44u);
	}

	/// <summary>
	/// Copies the list value into a brm argument for pwj, which fills result; the same result
	/// pointer is returned.
	/// </summary>
	internal unsafe static std.brl* InsertNode(std.brp* t, std.brl* result, std.brl _Plist)
	{
		std.brm _Parg = _Plist;
		pwj(t, (std.brl*)result, _Parg);
		return (std.brl*)result;
	}

	/// <summary>
	/// The finest-quality flag is a single byte at offset 44 of the quality setting data.
	/// </summary>
	internal unsafe static void SetUseFinestQuality(dp.print.PrintQualitySettingData* t, [MarshalAs(UnmanagedType.U1)] bool useFinestQuality)
	{
		*(bool*)((nint)t + 44u) = useFinestQuality;
	}

	/// <summary>
	/// Any nonzero byte at offset 44 reads as true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GetUseFinestQuality(dp.print.PrintQualitySettingData* t)
	{
		return *(byte*)((nint)t + 44u) != 0;
	}

	/// <summary>
	/// Same setup as the bfo overload, but pxn supplies the head node.
	/// </summary>
	internal unsafe static std.bfn* ConstructList(std.bfn* t, std.bsl* _Parg)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)t = pxn(t);
		return t;
	}

	/// <summary>
	/// 44-byte nodes for bgv, using the same size limit and 4096-byte split as the bgx overload.
	/// </summary>
	internal unsafe static std.bgc* AllocateNodes(std.bgv* t, uint _Count)
	{
		uint num = _Count * 44;
		void* result;
		if (_Count > 97612893)
		{
			num = uint.MaxValue;
		}
		if (num >= 4096)
		{
			result = gnf(num);
		}
		else
		{
			result = ( ( num == 0 ) ? null : ( @new (num) ) );
		}
		return (std.bgc*)result;
	}

	/// <summary>
	/// Releases _Count * 44 bytes, matching AllocateNodes for bgv.
	/// </summary>
	internal unsafe static void DeallocateNodes(std.bgv* t, std.bgc* _Ptr, uint _Count)
	{
		gnc(_Ptr, _Count * 44);
	}

	/// <summary>
	/// Same as the brq VectorBuy, but with 28-byte elements; end is first + capacity * 28.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool VectorBuy(std.bsj* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((nint)t + 4) = 0;
		*(int*)((nint)t + 8) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		// 153391689 is the largest count whose 28-byte total fits in 32 bits; larger counts call
		// pxv before allocating.
		if (_Newcapacity > 153391689)
		{
			pxv();
		}
		std.bsi* num = AllocateElements((std.bsk*)t, _Newcapacity);
		*(std.bsi**)t = num;
		*(std.bsi**)((nint)t + 4) = num;
		*(int*)((nint)t + 8) = (int)((int)_Newcapacity * 28 + (nint)num);
		return true;
	}

	/// <summary>
	/// Converts a count to bytes at 28 per element, clamps on overflow and picks gnf or new at 4096
	/// bytes.
	/// </summary>
	internal unsafe static std.bsi* AllocateElements(std.bsk* t, uint _Count)
	{
		uint num = _Count * 28;
		void* result;
		if (_Count > 153391689)
		{
			num = uint.MaxValue;
		}
		if (num >= 4096)
		{
			result = gnf(num);
		}
		else
		{
			result = ( ( num == 0 ) ? null : ( @new (num) ) );
		}
		return (std.bsi*)result;
	}

	/// <summary>
	/// Deliberately empty: the tag argument exists only to select this overload.
	/// </summary>
	internal unsafe static void IgnoreNotANodeTag(std.bfc* t, std._Not_a_node_tag _)
	{
	}

	/// <summary>
	/// Frees a single 44-byte bgc node.
	/// </summary>
	internal unsafe static void FreeNode(std.bfn* t, std.bgc* _Pnode)
	{
		gnc(_Pnode, 44u);
	}

	/// <summary>
	/// Status is always the 32-bit word at offset 4, in this record and in every setting record
	/// below.
	/// </summary>
	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.ajz* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	/// <summary>
	/// True only when the status word equals 1; the currentValue argument is never read.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.ajz* t, std.bq* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	/// <summary>
	/// Unlike the enum-valued records, the value here is a std.bq at offset 8 copied by gqq, and
	/// the status is written before the copy.
	/// </summary>
	internal unsafe static void SetValue(dp.print.ajz* t, dp.PrintSettingStatus status, std.bq* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		gqq((std.bq*)((nint)t + 8u), currentValue);
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.ajx* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	/// <summary>
	/// The borderless setting is read as a 32-bit enum at offset 8, whatever the status is.
	/// </summary>
	internal unsafe static dp.BorderlessPrint GetValue(dp.print.ajx* t)
	{
		return (dp.BorderlessPrint)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.ajx* t, dp.BorderlessPrint* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	/// <summary>
	/// Writes the status first and then copies the 32-bit value; the two writes are separate, with
	/// nothing tying them together.
	/// </summary>
	internal unsafe static void SetValue(dp.print.ajx* t, dp.PrintSettingStatus status, dp.BorderlessPrint* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.akx* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	/// <summary>
	/// Reads the calibration enum from offset 8 without checking the status, so callers should
	/// check HasValue first.
	/// </summary>
	internal unsafe static dp.Calibration GetValue(dp.print.akx* t)
	{
		return (dp.Calibration)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.akx* t, dp.Calibration* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.akx* t, dp.PrintSettingStatus status, dp.Calibration* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.anm* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.ClearCoat GetValue(dp.print.anm* t)
	{
		return (dp.ClearCoat)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.anm* t, dp.ClearCoat* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.anm* t, dp.PrintSettingStatus status, dp.ClearCoat* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.ajy* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	/// <summary>
	/// The colour-mode value sits at offset 8, like every other enum-valued setting.
	/// </summary>
	internal unsafe static dp.PrintColorMode GetValue(dp.print.ajy* t)
	{
		return (dp.PrintColorMode)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.ajy* t, dp.PrintColorMode* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.ajy* t, dp.PrintSettingStatus status, dp.PrintColorMode* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.asz* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.CutSpeed GetValue(dp.print.asz* t)
	{
		return (dp.CutSpeed)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.asz* t, dp.CutSpeed* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.asz* t, dp.PrintSettingStatus status, dp.CutSpeed* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.aum* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.CuttingType GetValue(dp.print.aum* t)
	{
		return (dp.CuttingType)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.aum* t, dp.CuttingType* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.aum* t, dp.PrintSettingStatus status, dp.CuttingType* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.ays* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	/// <summary>
	/// The value is returned even when HasValue is false, so it may be stale or zero.
	/// </summary>
	internal unsafe static dp.DryingtimeBetweenPages GetValue(dp.print.ays* t)
	{
		return (dp.DryingtimeBetweenPages)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.ays* t, dp.DryingtimeBetweenPages* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.ays* t, dp.PrintSettingStatus status, dp.DryingtimeBetweenPages* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.azh* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.DryingtimeBetweenScans GetValue(dp.print.azh* t)
	{
		return (dp.DryingtimeBetweenScans)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.azh* t, dp.DryingtimeBetweenScans* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.azh* t, dp.PrintSettingStatus status, dp.DryingtimeBetweenScans* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bal* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.GrayscaleThroughMode GetValue(dp.print.bal* t)
	{
		return (dp.GrayscaleThroughMode)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.bal* t, dp.GrayscaleThroughMode* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.bal* t, dp.PrintSettingStatus status, dp.GrayscaleThroughMode* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bbu* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	/// <summary>
	/// This record keeps a 16-bit value at offset 8 instead of a 32-bit enum.
	/// </summary>
	internal unsafe static ushort GetValue(dp.print.bbu* t)
	{
		return *(ushort*)((nint)t + 8u);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.bbu* t, ushort* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	/// <summary>
	/// Copies only two bytes, leaving the rest of the word at offset 8 as it was.
	/// </summary>
	internal unsafe static void SetValue(dp.print.bbu* t, dp.PrintSettingStatus status, ushort* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(ushort*)((nint)t + 8u) = *currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bcn* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.JobExecutionMode GetValue(dp.print.bcn* t)
	{
		return (dp.JobExecutionMode)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.bcn* t, dp.JobExecutionMode* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.bcn* t, dp.PrintSettingStatus status, dp.JobExecutionMode* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bcs* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.JobExecutionTiming GetValue(dp.print.bcs* t)
	{
		return (dp.JobExecutionTiming)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.bcs* t, dp.JobExecutionTiming* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.bcs* t, dp.PrintSettingStatus status, dp.JobExecutionTiming* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bix* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.MarginBorderlessLevel GetValue(dp.print.bix* t)
	{
		return (dp.MarginBorderlessLevel)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.bix* t, dp.MarginBorderlessLevel* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.bix* t, dp.PrintSettingStatus status, dp.MarginBorderlessLevel* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.ben* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.MediaCenter GetValue(dp.print.ben* t)
	{
		return (dp.MediaCenter)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.ben* t, dp.MediaCenter* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.ben* t, dp.PrintSettingStatus status, dp.MediaCenter* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bei* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.PaperSave GetValue(dp.print.bei* t)
	{
		return (dp.PaperSave)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.bei* t, dp.PaperSave* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.bei* t, dp.PrintSettingStatus status, dp.PaperSave* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bdc* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	/// <summary>
	/// Copies the two 32-bit words at offsets 8 and 12 into the caller's result and returns that
	/// same pointer.
	/// </summary>
	internal unsafe static dp.geometry.pq* GetValue(dp.print.bdc* t, dp.geometry.pq* result)
	{
		*(int*)result = *(int*)((nint)t + 8u);
		*(int*)((nint)result + 4) = *(int*)((nint)t + 8 + 4u);
		return (dp.geometry.pq*)result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.bdc* t, dp.geometry.pq* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.bdc* t, dp.PrintSettingStatus status, dp.geometry.pq* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		dp.geometry.pq* ptr = (dp.geometry.pq*)((nint)t + 8u);
		// Skips the copy when the caller passes the record's own field, so assigning a value to
		// itself does no work.
		if (ptr != currentValue)
		{
			*(int*)ptr = *(int*)currentValue;
			*(int*)((nint)ptr + 4) = *(int*)((nint)currentValue + 4);
		}
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bct* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.PaperSizeDetection GetValue(dp.print.bct* t)
	{
		return (dp.PaperSizeDetection)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.bct* t, dp.PaperSizeDetection* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.bct* t, dp.PrintSettingStatus status, dp.PaperSizeDetection* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bdb* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	/// <summary>
	/// Copies the four 32-bit words at offsets 8 to 20 into the caller's buffer.
	/// </summary>
	internal unsafe static dp.geometry.asg* GetValue(dp.print.bdb* t, dp.geometry.asg* result)
	{
		*(int*)result = *(int*)((nint)t + 8u);
		*(int*)((nint)result + 4) = *(int*)((nint)t + 8 + 4u);
		*(int*)((nint)result + 8) = *(int*)((nint)t + 8 + 8u);
		*(int*)((nint)result + 12) = *(int*)((nint)t + 8 + 12u);
		return (dp.geometry.asg*)result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.bdb* t, dp.geometry.asg* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.bdb* t, dp.PrintSettingStatus status, dp.geometry.asg* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		dp.geometry.asg* ptr = (dp.geometry.asg*)((nint)t + 8u);
		// Copies all four words only when the source is a different address from the stored field.
		if (ptr != currentValue)
		{
			*(int*)ptr = *(int*)currentValue;
			*(int*)((nint)ptr + 4) = *(int*)((nint)currentValue + 4);
			*(int*)((nint)ptr + 8) = *(int*)((nint)currentValue + 8);
			*(int*)((nint)ptr + 12) = *(int*)((nint)currentValue + 12);
		}
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bdi* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.PrintColorModeIntent GetValue(dp.print.bdi* t)
	{
		return (dp.PrintColorModeIntent)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.bdi* t, dp.PrintColorModeIntent* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.bdi* t, dp.PrintSettingStatus status, dp.PrintColorModeIntent* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.aka* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.PrintPurpose GetValue(dp.print.aka* t)
	{
		// The PrintPurpose read here is the same 32-bit key that HashPrintPurpose hashes byte by
		// byte.
		return (dp.PrintPurpose)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.aka* t, dp.PrintPurpose* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.aka* t, dp.PrintSettingStatus status, dp.PrintPurpose* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.akb* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	internal unsafe static dp.PrintQuality GetValue(dp.print.akb* t)
	{
		return (dp.PrintQuality)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.akb* t, dp.PrintQuality* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.akb* t, dp.PrintSettingStatus status, dp.PrintQuality* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bso* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	/// <summary>
	/// The roll width is stored as a 32-bit enum at offset 8, like the other settings.
	/// </summary>
	internal unsafe static dp.RollMediaWidth GetValue(dp.print.bso* t)
	{
		return (dp.RollMediaWidth)(*(int*)((nint)t + 8u));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HasValue(dp.print.bso* t, dp.RollMediaWidth* currentValue)
	{
		return ( *(int*)((nint)t + 4u) == 1 ) ? true : false;
	}

	internal unsafe static void SetValue(dp.print.bso* t, dp.PrintSettingStatus status, dp.RollMediaWidth* currentValue)
	{
		*(int*)((nint)t + 4u) = (int)status;
		*(int*)((nint)t + 8u) = *(int*)currentValue;
	}

	internal unsafe static dp.PrintSettingStatus GetStatus(dp.print.bmg* t)
	{
		return (dp.PrintSettingStatus)(*(int*)((nint)t + 4u));
	}

	/// <summary>
	/// This record's value is an unsigned 32-bit word at offset 8, returned without checking the
	/// status.
	/// </summary>
	internal unsafe static uint GetValue(dp.print.bmg* t)
	{
		return (uint)(*(int*)((nint)t + 8u));
	}
}
