/*
 * Sizes, frees and moves the native buffers behind containers of print settings, and works out
 * margin and print-area geometry from paper sizes. The allocators share one shape: they turn an
 * element count into a byte total, cap it at uint.MaxValue on overflow, then pick an allocator by
 * size. Each deallocator must get the same element count and stride that was used to allocate,
 * because it passes count times stride to gnc. The string helpers read a size at offset 16 and a
 * capacity at offset 20, and from the capacity decide where the characters live. The
 * PrinterManager wrappers need a nonzero handle at offset 4 before they forward settings or a
 * media choice.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Allocates room for _Count 4-byte elements. For example, 3 elements give 12 bytes and go to
	/// new, 2000 elements give 8000 bytes and go to gnf, and 0 gives null.
	/// </summary>
	internal unsafe static std.bil* oie(std.bjk* t, uint _Count)
	{
		uint num = _Count << 2;
		// A count above 1073741823 would wrap past 32 bits when multiplied by 4, so the size is
		// raised to uint.MaxValue instead of becoming a small wrapped value.
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
		}
		void* result;
		// Requests of 4096 bytes or more go to gnf, smaller nonzero ones to new, and zero
		// allocates nothing.
		if (num >= 4096U)
		{
			result = Module1.gnf(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bil*)result;
	}

	/// <summary>
	/// Stores only the node pointer in the first word of t; _Plist is not kept.
	/// </summary>
	internal unsafe static std.bjs* oig(std.bjs* t, std.bjm* _Pnode, std.bjq* _Plist)
	{
		*(int*)t = (int)_Pnode;
		return t;
	}

	/// <summary>
	/// Same allocation pattern with a 44-byte stride. 97612893 is the largest count whose 44-byte
	/// total fits in 32 bits.
	/// </summary>
	internal unsafe static std.bjm* oih(std.bjr* t, uint _Count)
	{
		uint num = _Count * 44U;
		if (_Count > 97612893U)
		{
			num = uint.MaxValue;
		}
		void* result;
		if (num >= 4096U)
		{
			result = Module1.gnf(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bjm*)result;
	}

	/// <summary>
	/// _Count must be the count given to the matching 44-byte allocator, since the freed size is
	/// rebuilt as _Count * 44.
	/// </summary>
	internal unsafe static void oii(std.bjr* t, std.bjm* _Ptr, uint _Count)
	{
		Module1.gnc(_Ptr, _Count * 44U);
	}

	internal unsafe static dp.MarginBorderlessLevel* oil(dp.MarginBorderlessLevel* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void oim(std.bjc* __unnamed000, dp.MarginBorderlessLevel* _Ptr)
	{
	}

	internal unsafe static void oin(std.bil* _First, std.bil* _Last, std.bjk* _Al)
	{
	}

	internal unsafe static void oio(std.bjr* _Al, std.bjm* _Ptr)
	{
		Module1.gnc(_Ptr, 44U);
	}

	/// <summary>
	/// Hashes exactly the first four bytes of the key. It starts from 2166136261, and for each byte
	/// it XORs the byte in and then multiplies by 16777619, with unsigned wraparound.
	/// </summary>
	internal unsafe static uint oip(dp.MarginBorderlessLevel* _Keyval)
	{
		return ((((*(byte*)_Keyval ^ 2166136261U) * 16777619U ^ *(byte*)((int)_Keyval + 1)) * 16777619U ^ *(byte*)((int)_Keyval + 2)) * 16777619U ^ *(byte*)((int)_Keyval + 3)) * 16777619U;
	}

	/// <summary>
	/// Zeroes both words first so t is in a known state before oiw's result becomes the first word.
	/// </summary>
	internal unsafe static std.bje* ois(std.bje* t, std.bjg* _Al)
	{
		*(int*)t = 0;
		*(int*)((int)t + 4) = 0;
		*(int*)t = (int)Module1.oiw(t, 0, 0);
		return t;
	}

	internal unsafe static void oiv(std.bja* t, std._Not_a_node_tag p0)
	{
	}

	/// <summary>
	/// Allocator for 36-byte elements. 119304647 is the largest count whose 36-byte total fits in
	/// 32 bits.
	/// </summary>
	internal unsafe static std.bjl* oix(std.bjp* t, uint _Count)
	{
		uint num = _Count * 36U;
		if (_Count > 119304647U)
		{
			num = uint.MaxValue;
		}
		void* result;
		if (num >= 4096U)
		{
			result = Module1.gnf(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bjl*)result;
	}

	internal unsafe static void oiy(std.bjp* t, std.bjl* _Ptr, uint _Count)
	{
		Module1.gnc(_Ptr, _Count * 36U);
	}

	/// <summary>
	/// Grows the bucket count when the load goes above the limit. The float at offset 0 is the
	/// limit, the word at 8 is the element count and the word at 28 is the bucket count.
	/// </summary>
	internal unsafe static void ojd(std.biv* t)
	{
		float num = *(float*)t;
		uint num2 = (uint)(*(int*)((int)t + 28));
		// Example: with a limit of 1.0, 70 elements in 64 buckets give 1.09, which is over the
		// limit, so the buckets grow to 512.
		if ((double)num < (double)(float)((double)(float)(uint)(*(int*)((int)t + 8)) / (double)(float)num2))
		{
			uint num3 = num2;
			// Small tables grow eightfold and larger ones double. At 536870911 or above the count
			// is kept as it is, because doubling would overflow.
			if (num3 < 512U)
			{
				num3 <<= 3;
			}
			else if (num3 < 536870911U)
			{
				num3 <<= 1;
			}
			Module1.ohm(t, num3);
			Module1.ojh(t);
		}
	}

	internal unsafe static std.bim* ojj(std.biv* t, std.bim* @as, std.bim _Plist)
	{
		std.bin ptr = *(std.bin*)(&_Plist);
		Module1.ojk(t, @as, ptr);
		return @as;
	}

	internal unsafe static void ojn(std.bjh* t, std.bjm* _Pnode)
	{
		Module1.gnc(_Pnode, 44U);
	}

	/// <summary>
	/// Scales the four ints of src and rounds each one with round. For example, (100, 60, 100, 60)
	/// with weight 0.5 becomes (50, 30, 50, 30). t may be src itself, because each field is read
	/// before it is written.
	/// </summary>
	internal unsafe static dp.geometry.pp* multiplyMargin(dp.geometry.pp* t, dp.geometry.pp* src, double weight)
	{
		*(int*)t = (int)Module1.round((double)(*(int*)src) * weight);
		*(int*)((int)t + 4) = (int)Module1.round((double)(*(int*)((int)src + 4)) * weight);
		*(int*)((int)t + 8) = (int)Module1.round((double)(*(int*)((int)src + 8)) * weight);
		*(int*)((int)t + 12) = (int)Module1.round((double)(*(int*)((int)src + 12)) * weight);
		return t;
	}

	/// <summary>
	/// True only when every one of the four ints of src is less than or equal to the matching int
	/// of target. For example, src (3,3,3,3) against target (5,5,5,2) gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool isOverMarginBorderless(dp.geometry.pp* src, dp.geometry.pp* target)
	{
		return *(int*)src <= *(int*)target && *(int*)((int)src + 4) <= *(int*)((int)target + 4) && *(int*)((int)src + 8) <= *(int*)((int)target + 8) && *(int*)((int)src + 12) <= *(int*)((int)target + 12);
	}

	/// <summary>
	/// Forwards to okj with 0 as the third argument.
	/// </summary>
	internal unsafe static void okk(dp.print.MediaCenterSettingData* t, [MarshalAs(UnmanagedType.U1)] bool isApplyBorderlessPrint)
	{
		Module1.okj(t, isApplyBorderlessPrint, 0);
	}

	/// <summary>
	/// Checked index into a vector of 4-byte elements.
	/// </summary>
	internal unsafe static dp.MediaCenter* okm(std.mo* t, uint _Pos)
	{
		int num = *(int*)t;
		// The element count is (end - begin) / 4. Any position at or beyond that count calls okn
		// before the address is computed.
		if ((uint)(*(int*)((int)t + 4) - num >> 2) <= _Pos)
		{
			Module1.okn();
		}
		return (dp.MediaCenter*)((int)(_Pos * 4U) + num);
	}

	/// <summary>
	/// Same zero-then-initialise pattern as ois, with the first word taken from okp.
	/// </summary>
	internal unsafe static std.bfj* oko(std.bfj* t, std.bkd* _Parg)
	{
		*(int*)t = 0;
		*(int*)((int)t + 4) = 0;
		*(int*)t = (int)Module1.okp(t);
		return t;
	}

	/// <summary>
	/// 44-byte allocator, paired with okr and okx, which free with the same stride.
	/// </summary>
	internal unsafe static std.bfu* okq(std.bgn* t, uint _Count)
	{
		uint num = _Count * 44U;
		if (_Count > 97612893U)
		{
			num = uint.MaxValue;
		}
		void* result;
		if (num >= 4096U)
		{
			result = Module1.gnf(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bfu*)result;
	}

	internal unsafe static void okr(std.bgn* t, std.bfu* _Ptr, uint _Count)
	{
		Module1.gnc(_Ptr, _Count * 44U);
	}

	internal unsafe static void okt(std.bey* t, std._Not_a_node_tag p0)
	{
	}

	internal unsafe static void okx(std.bfj* t, std.bfu* _Pnode)
	{
		Module1.gnc(_Pnode, 44U);
	}

	internal unsafe static void olo(std.bki* t)
	{
		Module1.olq(t);
	}

	/// <summary>
	/// Takes over the three buffer words (begin, last, end) from _Right and zeroes them in _Right,
	/// so only t refers to the buffer afterwards.
	/// </summary>
	internal unsafe static std.bki* saq(std.bki* t, std.bki* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)((int)t + 4) = *(int*)((int)_Right + 4);
		*(int*)((int)t + 8) = *(int*)((int)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((int)_Right + 4) = 0;
		*(int*)((int)_Right + 8) = 0;
		return t;
	}

	/// <summary>
	/// Sets up an empty buffer with room for _Newcapacity 36-byte elements. It returns false and
	/// leaves all three words null when the capacity is zero.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool olr(std.bki* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((int)t + 4) = 0;
		*(int*)((int)t + 8) = 0;
		// On success begin and last both point at the new block, so the size is 0, and end is
		// begin + capacity * 36.
		if (_Newcapacity > 0U)
		{
			// Counts too large for a 32-bit byte total are routed to ols before any allocation.
			if (_Newcapacity > 119304647U)
			{
				Module1.ols();
			}
			std.bkj* _Media = Module1.olt((std.bkk*)t, _Newcapacity);
			*(int*)t = (int)_Media;
			*(int*)((int)t + 4) = (int)_Media;
			*(int*)((int)t + 8) = (int)_Newcapacity * 36 + (int)_Media;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same 36-byte allocation rule as oix.
	/// </summary>
	internal unsafe static std.bkj* olt(std.bkk* t, uint _Count)
	{
		uint num = _Count * 36U;
		if (_Count > 119304647U)
		{
			num = uint.MaxValue;
		}
		void* result;
		if (num >= 4096U)
		{
			result = Module1.gnf(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bkj*)result;
	}

	internal unsafe static void olu(std.bkk* t, std.bkj* _Ptr, uint _Count)
	{
		Module1.gnc(_Ptr, _Count * 36U);
	}

	/// <summary>
	/// The contained container starts 12 bytes into t and is released through olq.
	/// </summary>
	internal unsafe static void omb(std.bkl* t)
	{
		Module1.olq((std.bki*)((int)t + 12));
	}

	/// <summary>
	/// Releases the member at offset 12 through gus.
	/// </summary>
	internal unsafe static void omd(std.bkm* t)
	{
		Module1.gus((std.fh*)((int)t + 12));
	}

	internal unsafe static std.bkj* omk(std.bkj* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Zeroes both words, then stores the node from onb, as in oko.
	/// </summary>
	internal unsafe static std.bfk* ona(std.bfk* t, std.bkp* _Parg)
	{
		*(int*)t = 0;
		*(int*)((int)t + 4) = 0;
		*(int*)t = (int)Module1.onb(t);
		return t;
	}

	internal unsafe static std.bfw* onc(std.bgp* t, uint _Count)
	{
		uint num = _Count * 44U;
		if (_Count > 97612893U)
		{
			num = uint.MaxValue;
		}
		void* result;
		if (num >= 4096U)
		{
			result = Module1.gnf(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bfw*)result;
	}

	internal unsafe static void ond(std.bgp* t, std.bfw* _Ptr, uint _Count)
	{
		Module1.gnc(_Ptr, _Count * 44U);
	}

	internal unsafe static void onf(std.bez* t, std._Not_a_node_tag p0)
	{
	}

	internal unsafe static void onj(std.bfk* t, std.bfw* _Pnode)
	{
		Module1.gnc(_Pnode, 44U);
	}

	/// <summary>
	/// Copy assignment that skips self-assignment. It copies the ints at offsets 4 and 8, plus the
	/// ints at offsets 4 and 8 of the nested member at 12. The word at offset 0 of each part is
	/// left unchanged.
	/// </summary>
	internal unsafe static dp.geometry.SizeRange* ons(dp.geometry.SizeRange* t, dp.geometry.SizeRange* p0)
	{
		if (t != p0)
		{
			*(int*)((int)t + 4) = *(int*)((int)p0 + 4);
			*(int*)((int)t + 8) = *(int*)((int)p0 + 8);
			dp.geometry.mg* p = (dp.geometry.mg*)((int)p0 + 12);
			dp.geometry.mg* p2 = (dp.geometry.mg*)((int)t + 12);
			if (p2 != p)
			{
				*(int*)((int)p2 + 4) = *(int*)((int)p + 4);
				*(int*)((int)p2 + 8) = *(int*)((int)p + 8);
			}
		}
		return t;
	}

	internal unsafe static void onw(std.bkx* t)
	{
		Module1.onx((std.bky*)t);
	}

	internal unsafe static void onz(std.bkz* t)
	{
		Module1.ooc(t);
	}

	/// <summary>
	/// The block is addressed by the first word of t and is released with a fixed size of 56 bytes.
	/// </summary>
	internal unsafe static void oob(std.blb* t)
	{
		Module1.gnc((void*)(*(int*)t), 56U);
	}

	/// <summary>
	/// Frees the whole capacity and resets the vector to empty. Nothing is done when begin is null.
	/// </summary>
	internal unsafe static void ooc(std.bkz* t)
	{
		uint num = (uint)(*(int*)t);
		if (num > 0U)
		{
			// The freed size is the capacity in bytes, (end - begin) rounded down to a whole
			// 4-byte element. For example, begin 0x1000 and end 0x1020 free 32 bytes.
			Module1.gnc((void*)num, (uint)((int)((uint)(*(int*)((int)t + 8)) - num) >> 2 << 2));
			*(int*)t = 0;
			*(int*)((int)t + 4) = 0;
			*(int*)((int)t + 8) = 0;
		}
	}

	internal unsafe static std.blf* ood(std.ble* t)
	{
		return (std.blf*)t;
	}

	/// <summary>
	/// Frees _Count 4-byte elements, matching opd.
	/// </summary>
	internal unsafe static void ooe(std.blf* t, std.bks* _Ptr, uint _Count)
	{
		Module1.gnc(_Ptr, _Count << 2);
	}

	internal unsafe static void ooh(std.bks* _First, std.bks* _Last, std.blf* _Al)
	{
	}

	internal unsafe static std.bkr* oom(std.bkr* t, std.blg* _Pnode, std.blh* _Plist)
	{
		*(int*)t = (int)_Pnode;
		return t;
	}

	/// <summary>
	/// Same load check and growth steps as ojd, with oow rebuilding the buckets and oov running
	/// after it.
	/// </summary>
	internal unsafe static void ooq(std.bky* t)
	{
		float num = *(float*)t;
		uint num2 = (uint)(*(int*)((int)t + 28));
		if ((double)num < (double)(float)((double)(float)(uint)(*(int*)((int)t + 8)) / (double)(float)num2))
		{
			uint num3 = num2;
			if (num3 < 512U)
			{
				num3 <<= 3;
			}
			else if (num3 < 536870911U)
			{
				num3 <<= 1;
			}
			Module1.oow(t, num3);
			Module1.oov(t);
		}
	}

	/// <summary>
	/// The fixed maximum element count for 4-byte elements, which keeps the byte size within 32
	/// bits.
	/// </summary>
	internal unsafe static uint oot(std.bkz* t)
	{
		return 1073741823U;
	}

	/// <summary>
	/// Reserves capacity and only ever grows. The current capacity is (end - begin) / 4, and
	/// requests at or below it do nothing.
	/// </summary>
	internal unsafe static void oox(std.bkz* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)(*(int*)((int)t + 8) - *(int*)t >> 2))
		{
			if (_Newcapacity > 1073741823U)
			{
				Module1.ooz();
			}
			Module1.opb(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Same empty-buffer setup as olr, with 4-byte elements and end = begin + capacity * 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool opa(std.bkz* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((int)t + 4) = 0;
		*(int*)((int)t + 8) = 0;
		if (_Newcapacity > 0U)
		{
			if (_Newcapacity > 1073741823U)
			{
				Module1.ooz();
			}
			std.bks* _Ptr = Module1.opd((std.blf*)t, _Newcapacity);
			*(int*)t = (int)_Ptr;
			*(int*)((int)t + 4) = (int)_Ptr;
			*(int*)((int)t + 8) = (int)_Newcapacity * 4 + (int)_Ptr;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Moves or copies the range [_First, _Last) to _Dest through opm, passing tag values used only
	/// to pick an overload.
	/// </summary>
	internal unsafe static void opc(std.bkz* t, std.bks* _First, std.bks* _Last, std.bks* _Dest)
	{
		std._Unused_parameter unused_parameter = default(std._Unused_parameter);
		std._General_ptr_iterator_tag _Hidden = default(std._General_ptr_iterator_tag);
		Module1.opm(_First, _Last, _Dest, (std.blf*)t, _Hidden, unused_parameter);
	}

	/// <summary>
	/// 4-byte allocator paired with ooe.
	/// </summary>
	internal unsafe static std.bks* opd(std.blf* t, uint _Count)
	{
		uint num = _Count << 2;
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
		}
		void* result;
		if (num >= 4096U)
		{
			result = Module1.gnf(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bks*)result;
	}

	internal unsafe static std.bkt* opf(std.bky* t, std.bkt* @as, std.bkt _Plist)
	{
		std.bku ptr = *(std.bku*)(&_Plist);
		Module1.opi(t, @as, ptr);
		return @as;
	}

	internal unsafe static void opg(std.bli* t, std.blg* _Ptr, uint _Count)
	{
		Module1.gnc(_Ptr, _Count * 56U);
	}

	/// <summary>
	/// 56-byte allocator. 76695844 is the largest count whose 56-byte total fits in 32 bits.
	/// </summary>
	internal unsafe static std.blg* opj(std.bli* t, uint _Count)
	{
		uint num = _Count * 56U;
		if (_Count > 76695844U)
		{
			num = uint.MaxValue;
		}
		void* result;
		if (num >= 4096U)
		{
			result = Module1.gnf(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.blg*)result;
	}

	/// <summary>
	/// Checked index with the same bounds rule as okm. An out-of-range position calls opx.
	/// </summary>
	internal unsafe static dp.PaperSizeDetection* opw(std.my* t, uint _Pos)
	{
		int num = *(int*)t;
		if ((uint)(*(int*)((int)t + 4) - num >> 2) <= _Pos)
		{
			Module1.opx();
		}
		return (dp.PaperSizeDetection*)((int)(_Pos * 4U) + num);
	}

	/// <summary>
	/// Tests the string member that starts at offset 8 through rjx.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool oqz(dp.print.PaperSizeSettingData* t)
	{
		return Module1.rjx((std.bq*)((int)t + 8));
	}

	/// <summary>
	/// Finds _Right inside t, starting at character _Off. It returns the index of the match, or
	/// uint.MaxValue when there is none.
	/// </summary>
	internal unsafe static uint ore(std.bq* t, std.bq* _Right, uint _Off)
	{
		char* needle = (char*)_Right;
		// When the capacity word at offset 20 is 8 or more, the characters are reached through the
		// pointer in the first word. Otherwise they are stored in place at the start of the
		// object.
		if ((uint)(*(int*)((int)_Right + 20)) >= 8U)
		{
			needle = (char*)(*(int*)_Right);
		}
		char* haystack = (char*)t;
		if ((uint)(*(int*)((int)t + 20)) >= 8U)
		{
			haystack = (char*)(*(int*)t);
		}
		return Module1.osg(haystack, (uint)(*(int*)((int)t + 16)), _Off, needle, (uint)(*(int*)((int)_Right + 16)));
	}

	/// <summary>
	/// Finds the needle by scanning for its first character and then comparing the full needle with
	/// gnh at each hit. The scan never starts a match past _Hay_size - _Needle_size, so the compare
	/// never reads beyond the haystack.
	/// </summary>
	internal unsafe static uint osg(char* _Haystack, uint _Hay_size, uint _Start_at, char* _Needle, uint _Needle_size)
	{
		if (_Needle_size <= _Hay_size)
		{
			uint num = _Hay_size - _Needle_size;
			if (_Start_at <= num)
			{
				// An empty needle matches at any valid start, so the start itself is returned. A
				// start past the last possible match position returns uint.MaxValue.
				if (_Needle_size == 0U)
				{
					return _Start_at;
				}
				// ptr is one character past the last position where a match can begin. For
				// example, with a 9-character haystack and a 3-character needle it is haystack + 7
				// characters.
				char* ptr = (char*)((int)(num * 2U) + (int)_Haystack + 2);
				char* value = (char*)((int)(_Start_at * 2U) + (int)_Haystack);
				while (true)
				{
					uint remaining = (uint)((int)ptr - (int)value >> 1);
					char* ptr2 = value;
					if (remaining == 0U)
					{
						break;
					}
					// Example: searching "A4 Letter" for "Let" from 0 skips to the 'L' at index 3.
					// If gnh returns 0 there, the function returns 3.
					ushort num2 = *(ushort*)_Needle;
					while (*(ushort*)ptr2 != num2)
					{
						ptr2 = (char*)((int)ptr2 + 2);
						remaining--;
						if (remaining == 0U)
						{
							return uint.MaxValue;
						}
					}
					if (ptr2 == null)
					{
						break;
					}
					// When the full compare fails, the search resumes one character after this
					// candidate, so overlapping matches are still found.
					if (Module1.gnh(ptr2, _Needle, _Needle_size) == 0)
					{
						return (uint)((int)ptr2 - (int)_Haystack >> 1);
					}
					value = (char*)((int)ptr2 + 2);
				}
			}
		}
		return uint.MaxValue;
	}

	/// <summary>
	/// Works out where _Right's characters live, then forwards them with _Right's length to the
	/// pointer-and-length overload of osh.
	/// </summary>
	internal unsafe static std.bq* osh(std.bq* t, uint _Off, std.bq* _Right)
	{
		char* ptr = (char*)_Right;
		if ((uint)(*(int*)((int)_Right + 20)) >= 8U)
		{
			ptr = (char*)(*(int*)_Right);
		}
		return Module1.osh(t, _Off, ptr, (uint)(*(int*)((int)_Right + 16)));
	}

	/// <summary>
	/// Passes every current setting, including the borderless margin level, straight to osr.
	/// </summary>
	internal unsafe static void osv(dp.print.PaperSizeSizeSettingData* t, dp.print.PaperSizeSettingData* currentPapersize, dp.print.InputBinSettingData* currentInputBin, dp.print.BorderlessPrintSettingData* currentBorderless, dp.print.FitRollSettingData* currentFitRoll, dp.print.RollMediaWidthSizeSettingData* currentRollWidthSize, dp.print.PaperSizeCustomSizeSettingData* currentCustomPapersize, dp.MarginBorderlessLevel borderlessMarginLevel, dp.print.Rotate90AngleSettingData* currentRotate90AngleSetting)
	{
		Module1.osr(t, currentPapersize, currentInputBin, currentBorderless, currentFitRoll, currentRollWidthSize, currentCustomPapersize, borderlessMarginLevel, currentRotate90AngleSetting);
	}

	/// <summary>
	/// Copies the two ints stored at offset 24 of t into p and returns p.
	/// </summary>
	internal unsafe static dp.geometry.pq* osx(dp.print.PaperSizeSizeSettingData* t, dp.geometry.pq* p)
	{
		*(int*)p = *(int*)((int)t + 24);
		*(int*)((int)p + 4) = *(int*)((int)t + 24 + 4);
		return p;
	}

	/// <summary>
	/// Reserve for 4-byte elements. It grows through otg only when the request is larger than the
	/// current capacity, and calls otd first for counts above 1073741823.
	/// </summary>
	internal unsafe static void otb(std.bav* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)(*(int*)((int)t + 8) - *(int*)t >> 2))
		{
			if (_Newcapacity > 1073741823U)
			{
				Module1.otd();
			}
			Module1.otg(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Empty-buffer setup like opa, with its block taken from oti.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ote(std.bav* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((int)t + 4) = 0;
		*(int*)((int)t + 8) = 0;
		if (_Newcapacity > 0U)
		{
			if (_Newcapacity > 1073741823U)
			{
				Module1.otd();
			}
			std.bbf* num = Module1.oti((std.bbg*)t, _Newcapacity);
			*(int*)t = (int)num;
			*(int*)((int)t + 4) = (int)num;
			*(int*)((int)t + 8) = (int)_Newcapacity * 4 + (int)num;
			return true;
		}
		return false;
	}

	/// <summary>
	/// The same 4-byte element limit as oot.
	/// </summary>
	internal unsafe static uint otf(std.bav* t)
	{
		return 1073741823U;
	}

	internal unsafe static void oth(std.bav* t, std.bbf* _First, std.bbf* _Last, std.bbf* _Dest)
	{
		std._Unused_parameter unwanted = default(std._Unused_parameter);
		std._General_ptr_iterator_tag _Hidden = default(std._General_ptr_iterator_tag);
		Module1.otp(_First, _Last, _Dest, (std.bbg*)t, _Hidden, unwanted);
	}

	/// <summary>
	/// 4-byte allocator behind ote.
	/// </summary>
	internal unsafe static std.bbf* oti(std.bbg* t, uint _Count)
	{
		uint num = _Count << 2;
		if (_Count > 1073741823U)
		{
			num = uint.MaxValue;
		}
		void* result;
		if (num >= 4096U)
		{
			result = Module1.gnf(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bbf*)result;
	}

	/// <summary>
	/// Load check and growth as in ojd, with ota resizing and otx following.
	/// </summary>
	internal unsafe static void otq(std.bau* t)
	{
		float num = *(float*)t;
		uint num2 = (uint)(*(int*)((int)t + 28));
		if ((double)num < (double)(float)((double)(float)(uint)(*(int*)((int)t + 8)) / (double)(float)num2))
		{
			uint num3 = num2;
			if (num3 < 512U)
			{
				num3 <<= 3;
			}
			else if (num3 < 536870911U)
			{
				num3 <<= 1;
			}
			Module1.ota(t, num3);
			Module1.otx(t);
		}
	}

	/// <summary>
	/// 40-byte allocator. 107374182 is the largest count whose 40-byte total fits in 32 bits.
	/// </summary>
	internal unsafe static std.bbh* oty(std.bbn* t, uint _Count)
	{
		uint num = _Count * 40U;
		if (_Count > 107374182U)
		{
			num = uint.MaxValue;
		}
		void* result;
		if (num >= 4096U)
		{
			result = Module1.gnf(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bbh*)result;
	}

	internal unsafe static void otz(std.bbn* t, std.bbh* _Ptr, uint _Count)
	{
		Module1.gnc(_Ptr, _Count * 40U);
	}

	/// <summary>
	/// Copies _Plist by value and forwards it to oud.
	/// </summary>
	internal unsafe static std.bmc* oub(std.bau* t, std.bmc* @as, std.bmc _Plist)
	{
		std.bmd ptr = *(std.bmd*)(&_Plist);
		Module1.oud(t, @as, ptr);
		return @as;
	}

	/// <summary>
	/// Printable rectangle. Its origin is the margin ints at offsets 0 and 4. Its width is paper
	/// width minus the margins at 8 and 0, and its height is paper height minus those at 12 and 4.
	/// For example, paper 2100 x 2970 with margins 30 gives (30, 30, 2040, 2910).
	/// </summary>
	internal unsafe static dp.geometry.asg* oum(dp.print.PrintAreaSettingData* t, dp.geometry.asg* @as, dp.geometry.pq* paperSize, dp.geometry.pp* margin)
	{
		int num = *(int*)margin;
		*(int*)@as = num;
		int num2 = *(int*)((int)margin + 4);
		*(int*)((int)@as + 4) = num2;
		*(int*)((int)@as + 8) = *(int*)paperSize - *(int*)((int)margin + 8) - num;
		*(int*)((int)@as + 12) = *(int*)((int)paperSize + 4) - *(int*)((int)margin + 12) - num2;
		return @as;
	}

	/// <summary>
	/// Like oum, but sized by layoutPaperSize, and the margin at offset 12 may be reduced when the
	/// paper is taller than the layout.
	/// </summary>
	internal unsafe static dp.geometry.asg* oun(dp.print.PrintAreaSettingData* t, dp.geometry.asg* @as, dp.geometry.pq* paperSize, dp.geometry.pq* layoutPaperSize, dp.geometry.pp* margin, [MarshalAs(UnmanagedType.U1)] bool isApplyBorderlessPrint)
	{
		int num = *(int*)((int)margin + 12);
		int num2 = num;
		// Without borderless printing, the height by which the paper exceeds the layout is taken
		// off that margin, with a floor of 0. For example, a margin of 50 with heights 3000 and
		// 2970 becomes 20, and with heights 3100 and 2970 it becomes 0.
		if (!isApplyBorderlessPrint)
		{
			int num3 = *(int*)((int)paperSize + 4) - *(int*)((int)layoutPaperSize + 4);
			if (num3 > 0)
			{
				int num4 = num - num3;
				num2 = ((num4 > 0) ? num4 : 0);
			}
		}
		int num5 = *(int*)margin;
		*(int*)@as = num5;
		int num6 = *(int*)((int)margin + 4);
		*(int*)((int)@as + 4) = num6;
		*(int*)((int)@as + 8) = *(int*)layoutPaperSize - *(int*)((int)margin + 8) - num5;
		*(int*)((int)@as + 12) = *(int*)((int)layoutPaperSize + 4) - num6 - num2;
		return @as;
	}

	/// <summary>
	/// Forwards all arguments unchanged to oul.
	/// </summary>
	internal unsafe static void ouo(dp.print.PrintAreaSettingData* t, std.bq* currentPapersize, std.bq* currentInputBin, [MarshalAs(UnmanagedType.U1)] bool isApplyBorderlessPrint, dp.MarginBorderlessLevel borderlessMarginLevel, dp.print.PaperSizeSizeSettingData* currentPaperSizeSize)
	{
		Module1.oul(t, currentPapersize, currentInputBin, isApplyBorderlessPrint, borderlessMarginLevel, currentPaperSizeSize);
	}

	internal unsafe static dp.geometry.asg* oup(dp.print.PrintAreaSettingData* t, dp.geometry.asg* @as)
	{
		*(int*)@as = *(int*)((int)t + 32);
		*(int*)((int)@as + 4) = *(int*)((int)t + 32 + 4);
		*(int*)((int)@as + 8) = *(int*)((int)t + 32 + 8);
		*(int*)((int)@as + 12) = *(int*)((int)t + 32 + 12);
		return @as;
	}

	/// <summary>
	/// Move assignment. Self-assignment is skipped, so the buffer is never released and then read
	/// back.
	/// </summary>
	internal unsafe static std.pm* ovb(std.pm* t, std.pm* _Right)
	{
		std.pm* ptr = _Right;
		if (t != ptr)
		{
			// ihs runs on t's current contents before they are overwritten. _Right's three words
			// are then taken over and zeroed.
			Module1.ihs(t);
			*(int*)t = *(int*)ptr;
			*(int*)((int)t + 4) = *(int*)((int)ptr + 4);
			*(int*)((int)t + 8) = *(int*)((int)ptr + 8);
			*(int*)ptr = 0;
			*(int*)((int)ptr + 4) = 0;
			*(int*)((int)ptr + 8) = 0;
		}
		return t;
	}

	/// <summary>
	/// Zeroes both words, then stores the node from ovd.
	/// </summary>
	internal unsafe static std.bfm* ovc(std.bfm* t, std.bmi* _Parg)
	{
		*(int*)t = 0;
		*(int*)((int)t + 4) = 0;
		*(int*)t = (int)Module1.ovd(t);
		return t;
	}

	internal unsafe static std.bga* ove(std.bgt* t, uint _Count)
	{
		uint num = _Count * 44U;
		if (_Count > 97612893U)
		{
			num = uint.MaxValue;
		}
		void* result;
		if (num >= 4096U)
		{
			result = Module1.gnf(num);
		}
		else if (num != 0U)
		{
			result = Module1.@new(num);
		}
		else
		{
			result = null;
		}
		return (std.bga*)result;
	}

	internal unsafe static void ovf(std.bgt* t, std.bga* _Ptr, uint _Count)
	{
		Module1.gnc(_Ptr, _Count * 44U);
	}

	internal unsafe static void ovj(std.bfm* t, std.bga* _Pnode)
	{
		Module1.gnc(_Pnode, 44U);
	}

	/// <summary>
	/// Accepts the parameters only when the int at 24 is nonzero, those at 28, 16 and 20 are
	/// positive, and those at 0, 4, 8, 12, 40, 44, 48 and 52 are zero or more.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool owd(dp.print.PrintDataDumpIvecSGRaster* t, dp.print.PrintParam* param)
	{
		bool result;
		if (*(int*)((int)param + 24) != 0 && *(int*)((int)param + 28) > 0 && *(int*)((int)param + 16) > 0 && *(int*)((int)param + 20) > 0 && *(int*)((int)param + 8) >= 0 && *(int*)((int)param + 12) >= 0 && *(int*)param >= 0 && *(int*)((int)param + 4) >= 0)
		{
			if (*(int*)((int)param + 40) >= 0 && *(int*)((int)param + 48) >= 0 && *(int*)((int)param + 44) >= 0)
			{
				result = (*(int*)((int)param + 52) >= 0);
				return result;
			}
		}
		result = false;
		return result;
	}

	/// <summary>
	/// Resets the dump state. It zeroes the words at 360 and 364 and resets the buffer at 84, then
	/// clears seven per-slot entries. It always returns Success.
	/// </summary>
	internal unsafe static dp.Result owh(dp.print.PrintDataDumpIvecSGRaster* t)
	{
		*(int*)((int)t + 360) = 0;
		*(int*)((int)t + 364) = 0;
		Module1.nkc((dp.print.PrintBuffer*)((int)t + 84));
		byte b = 0;
		do
		{
			// Slot b uses a 12-byte buffer at 96 + 12b, a pointer pair at 188 + 8b whose heap
			// block is freed, and a word at 316 + 4b that is zeroed.
			Module1.nkc((dp.print.PrintBuffer*)((int)t + 12 * (int)b + 96));
			int* ptr = (int*)((int)t + 8 * (int)b + 192);
			if ((int)ptr - 4 != 0)
			{
				uint num = (uint)(*ptr);
				if (num != 0U)
				{
					Module1.free((void*)num);
					*ptr = 0;
				}
				*ptr = 0;
				*(int*)((int)ptr - 4) = 0;
			}
			*(int*)((int)t + 4 * (int)b + 316) = 0;
			b += 1;
		}
		while ((int)b < 7);
		return dp.Result.Success;
	}

	/// <summary>
	/// Keeps the jobInfo pointer itself rather than a copy, so the job info must stay valid while t
	/// uses it.
	/// </summary>
	internal unsafe static dp.Result owi(dp.print.PrintDataDumpIvecSGRaster* t, dp.print.ComdmpInfoJob* jobInfo)
	{
		// Only a job info whose first 16-bit field is 0 is accepted.
		if (*(ushort*)jobInfo != 0)
		{
			return dp.Result.ErrorInvalidParam;
		}
		*(int*)((int)t + 368) = (int)jobInfo;
		return dp.Result.Success;
	}

	/// <summary>
	/// Stores the docInfo pointer without any check and always succeeds.
	/// </summary>
	internal unsafe static dp.Result owj(dp.print.PrintDataDumpIvecSGRaster* t, dp.print.ComdmpInfoDoc* docInfo)
	{
		*(int*)((int)t + 372) = (int)docInfo;
		return dp.Result.Success;
	}

	/// <summary>
	/// The word at offset 4 is the printer handle. When it is zero the call fails with
	/// ErrorPrinterManager, and otherwise the settings are forwarded to rco.
	/// </summary>
	internal unsafe static dp.Result oxj(dp.print.PrinterManager* t, dp.print.AllPrintSetting* settings, [MarshalAs(UnmanagedType.U1)] bool allowPartialSuccess)
	{
		int num = *(int*)((int)t + 4);
		return (num != 0) ? Module1.rco(num, settings, allowPartialSuccess) : dp.Result.ErrorPrinterManager;
	}

	/// <summary>
	/// Returns the first word of the manager.
	/// </summary>
	internal unsafe static int oxl(dp.print.PrinterManager* t)
	{
		return *(int*)t;
	}

	/// <summary>
	/// Calls rcn with 0 only when a handle is present. Otherwise it does nothing.
	/// </summary>
	internal unsafe static void oxo(dp.print.PrinterManager* t)
	{
		int num = *(int*)((int)t + 4);
		if (num != 0)
		{
			Module1.rcn(num, 0);
		}
	}

	/// <summary>
	/// The same rcn call with 0 is made before the settings are applied through rco, so both steps
	/// act on the same handle.
	/// </summary>
	internal unsafe static dp.Result oxo(dp.print.PrinterManager* t, dp.print.AllPrintSetting* settings, [MarshalAs(UnmanagedType.U1)] bool allowPartialSuccess)
	{
		int num = *(int*)((int)t + 4);
		if (num == 0)
		{
			return dp.Result.ErrorPrinterManager;
		}
		Module1.rcn(num, 0);
		return Module1.rco(*(int*)((int)t + 4), settings, allowPartialSuccess);
	}

	/// <summary>
	/// Forwards the media, the input bin and the roll width to rcp only when the handle at offset 4
	/// is nonzero.
	/// </summary>
	internal unsafe static dp.Result oxp(dp.print.PrinterManager* t, std.bq* mediaId, std.bq* inputBinId, dp.RollMediaWidth rollMediaWidth)
	{
		int num = *(int*)((int)t + 4);
		if (num == 0)
		{
			return dp.Result.ErrorPrinterManager;
		}
		return Module1.rcp(num, mediaId, inputBinId, rollMediaWidth);
	}
}
