/*
 * Manages raw memory, laid out by byte offset, for text values, growable arrays and owned objects
 * used by the print-job and discovery code. A text value keeps its length at offset 16 and its
 * capacity at offset 20. While the capacity is below 8 (two-byte characters) or 16 (one-byte
 * characters), the characters sit inline at offset 0; otherwise offset 0 holds a heap pointer. An
 * array keeps its begin, end and capacity-end pointers at offsets 0, 4 and 8, and its elements are
 * 68-byte SettingDataItems, 24-byte text values or 4-byte owner slots. Any block of 4096 bytes or
 * more comes from gnf and must be released through gnc with the same byte count.
 */
using System.Runtime.InteropServices;
using dp;
using dp.discovery;

internal partial class Module1
{
	/// <summary>
	/// Reads the 32-bit value at byte offset 24 of the order record; gmm reads the one beside it at
	/// offset 28.
	/// </summary>
	internal static unsafe uint gml(dp.OrderInfo* t)
	{
		return *(uint*)((byte*)t + 24);
	}

	internal static unsafe uint gmm(dp.OrderInfo* t)
	{
		return *(uint*)((byte*)t + 28);
	}

	internal static unsafe void gmq(std.bv* t)
	{
	}

	internal static unsafe void gmr(std.bw* t)
	{
	}

	internal static unsafe void gms(std.bz._Bxty* t)
	{
	}

	internal static unsafe void gmt(std.ca._Bxty* t)
	{
	}

	/// <summary>
	/// Frees the heap buffer of a two-byte text value only when its capacity is 8 or more,
	/// returning (capacity+1)*2 bytes so the terminator is included: capacity 10 frees 22 bytes. It
	/// then resets the value to the empty inline state, with length 0, capacity 7 and a zero first
	/// character.
	/// </summary>
	internal static unsafe void gmu(std.bq* t)
	{
		uint num = *(uint*)((byte*)t + 20);
		bool flag = 8u <= num;
		if (flag)
		{
			gnc(*(void**)t, num * 2u + 2u);
		}
		*(int*)((byte*)t + 16) = 0;
		*(int*)((byte*)t + 20) = 7;
		*(short*)t = 0;
	}

	/// <summary>
	/// One-byte counterpart of gmu: heap storage begins at capacity 16, so capacity 20 frees 21
	/// bytes, and the reset state is length 0 with capacity 15.
	/// </summary>
	internal static unsafe void gmw(std.bo* t)
	{
		uint num = *(uint*)((byte*)t + 20);
		bool flag = 16u <= num;
		if (flag)
		{
			gnc(*(void**)t, num + 1u);
		}
		*(int*)((byte*)t + 16) = 0;
		*(int*)((byte*)t + 20) = 15;
		*(sbyte*)t = 0;
	}

	internal static unsafe uint gmx(std.bo* t)
	{
		return 2147483647u;
	}

	internal static unsafe uint gmz(std.bq* t)
	{
		return 2147483646u;
	}

	/// <summary>
	/// Allocates room for _Count two-byte characters. A count above 2147483647 would overflow the
	/// doubling, so the size is forced to uint.MaxValue and the allocation fails. Sizes of 4096
	/// bytes or more take the aligned gnf path, and a zero count returns null without allocating.
	/// </summary>
	internal static unsafe char* gna(std.cb* t, uint _Count)
	{
		uint num = _Count << 1;
		uint num2 = 2147483647u;
		bool flag = num2 < _Count;
		if (flag)
		{
			num = uint.MaxValue;
		}
		bool flag2 = num >= 4096u;
		void* ptr;
		if (flag2)
		{
			ptr = gnf(num);
		}
		else
		{
			num2 = num;
			flag2 = (num2 != 0u);
			if (flag2)
			{
				ptr = @new(num2);
			}
			else
			{
				ptr = null;
			}
		}
		return (char*)ptr;
	}

	/// <summary>
	/// _Bytes must equal the size of the original request, because that size alone tells gnc
	/// whether the block came from gnf.
	/// </summary>
	internal static unsafe void gnc(void* _Ptr, uint _Bytes)
	{
		bool flag = _Bytes >= 4096u;
		if (flag)
		{
			// For a large block, rebuild the raw request size and read back the raw address that
			// gnf saved at _Ptr-4. Raw 0x1000 with _Ptr 0x1020 gives 0x1020-0x1000-4 = 28, which
			// passes. A gap above 31 means the saved word does not match, and the call goes to the
			// invalid-parameter handler.
			_Bytes += 35u;
			uint num = *(uint*)((byte*)_Ptr - 4);
			bool flag2 = (uint)_Ptr - num - 4u > 31u;
			if (flag2)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			_Ptr = (void*)num;
		}
		delete(_Ptr, _Bytes);
	}

	internal static unsafe void* gnf(uint _Bytes)
	{
		// Over-allocates by 35 bytes so that a 32-byte aligned address, with a 4-byte slot below
		// it, always fits. If adding 35 wraps around, the size becomes uint.MaxValue so the
		// request fails rather than coming back too small.
		uint num = _Bytes + 35u;
		bool flag = num <= _Bytes;
		unchecked
		{
			uint num2;
			if (flag)
			{
				num2 = uint.MaxValue;
			}
			else
			{
				num2 = num;
			}
			num = num2;
			num2 = (uint)@new(num);
			flag = (num2 == 0u);
			if (flag)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			// Rounds up to a multiple of 32 and saves the raw address just below the result. Raw
			// 0x1000 gives 0x1023 & ~31 = 0x1020, and 0x1000 is stored at 0x101C for gnc to read
			// back.
			void* ptr = (void*)(num2 + 35u & 4294967264u);
			*(uint*)((byte*)ptr - 4) = num2;
			return ptr;
		}
	}

	/// <summary>
	/// Tests two two-byte text values for equality. Each side's characters are found inline or
	/// through its heap pointer according to its own capacity. The lengths must match before gnh
	/// compares characters, so texts of different length never reach the character loop.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool gng(std.bq* t, std.bq* _Right)
	{
		char* ptr = (char*)_Right;
		bool flag = 8u > *(uint*)((byte*)_Right + 20);
		int num;
		if (flag)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		bool flag2 = num != 0;
		if (flag2)
		{
			ptr = *(char**)_Right;
		}
		char* ptr2 = (char*)t;
		bool flag3 = 8u > *(uint*)((byte*)t + 20);
		int num2;
		if (flag3)
		{
			num2 = 0;
		}
		else
		{
			num2 = 1;
		}
		bool flag4 = num2 != 0;
		if (flag4)
		{
			ptr2 = *(char**)t;
		}
		uint size = *(uint*)((byte*)t + 16);
		bool result;
		if ((int)size == *(int*)((byte*)_Right + 16) && gnh(ptr2, ptr, size) == 0)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Compares _Count characters as unsigned 16-bit values and returns -1 or 1 at the first
	/// difference: 'a' (97) against 'b' (98) gives -1. A zero count returns 0.
	/// </summary>
	internal static unsafe int gnh(char* _First1, char* _First2, uint _Count)
	{
		uint num = _Count;
		char* ptr = _First2;
		char* ptr2 = _First1;
		while (0u < num)
		{
			bool flag = *ptr2 != *ptr;
			if (flag)
			{
				int result = -1;
				if (*ptr2 >= *ptr)
				{
					result = -result;
				}
				return result;
			}
			ptr2++;
			ptr++;
			num -= 1u;
		}
		return 0;
	}

	internal static unsafe void delete(void* _pool, void* _ptr)
	{
	}

	internal static unsafe void gpt(std.dz* t)
	{
		gqh((std.dv*)t);
	}

	internal static unsafe void gpv(std.ea* t)
	{
		std.ea* ptr = (std.ea*)((byte*)t + 80);
		gqr(ptr);
		rug((std.bu*)ptr);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool gpw(PrintJobFileManager* t)
	{
		return gpx(t);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool gqb(PrintJobFileManager* t, PrintJobInfo* info)
	{
		return gqc(t, info);
	}

	/// <summary>
	/// Copies the job record held at offset 36 of the manager into printJobInfo. If there is no
	/// current record, it returns false and leaves printJobInfo unchanged.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool gqe(PrintJobFileManager* t, PrintJobInfo* printJobInfo)
	{
		PrintJobInfo* current = *(PrintJobInfo**)((byte*)t + 36);
		int num;
		if (current == null)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		bool flag = num == 0;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			gqf(printJobInfo, current);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Copies a 264-byte job record field by field, the same size that gql and gqm free. Text
	/// fields go through gqq so that each destination keeps or grows its own storage instead of
	/// sharing the source buffer; the plain ints sit at 4, 176, 228, 256 and 260.
	/// </summary>
	internal static unsafe PrintJobInfo* gqf(PrintJobInfo* t, PrintJobInfo* A_0)
	{
		byte* dst = (byte*)t;
		byte* src = (byte*)A_0;
		*dst = *src;
		*(int*)(dst + 4) = *(int*)(src + 4);
		// Offsets 8, 32 and so on up to 152 are seven consecutive 24-byte text values.
		for (int offset = 8; offset <= 152; offset += 24)
		{
			gqq((std.bq*)(dst + offset), (std.bq*)(src + offset));
		}
		*(int*)(dst + 176) = *(int*)(src + 176);
		gqq((std.bq*)(dst + 180), (std.bq*)(src + 180));
		gqq((std.bq*)(dst + 204), (std.bq*)(src + 204));
		*(int*)(dst + 228) = *(int*)(src + 228);
		byte* ptr = src + 232;
		byte* ptr2 = dst + 232;
		gqq((std.bq*)ptr2, (std.bq*)ptr);
		*(int*)(ptr2 + 24) = *(int*)(ptr + 24);
		*(int*)(ptr2 + 28) = *(int*)(ptr + 28);
		return t;
	}

	internal static unsafe void gqi(std.ee* t)
	{
		grf(t);
	}

	/// <summary>
	/// Replaces the owned job record. The new pointer is stored before the old record is destroyed
	/// by grr and its 264 bytes are freed, so the holder never points at freed memory while grr
	/// runs.
	/// </summary>
	internal static unsafe void gql(std.ef* t, PrintJobInfo* _Ptr)
	{
		PrintJobInfo* ptr = *(PrintJobInfo**)t;
		*(PrintJobInfo**)t = _Ptr;
		bool flag = ptr != null;
		if (flag)
		{
			grr(ptr);
			delete(ptr, 264u);
		}
	}

	internal static unsafe void gqm(std.ef* t)
	{
		PrintJobInfo* ptr = *(PrintJobInfo**)t;
		bool flag = ptr != null;
		if (flag)
		{
			grr(ptr);
			delete(ptr, 264u);
		}
	}

	/// <summary>
	/// Move assignment for the record holder. The source slot is nulled before gql runs, so the
	/// moved record ends up owned only by t and is not freed along with _Right. Self-assignment is
	/// skipped.
	/// </summary>
	internal static unsafe std.ef* gqn(std.ef* t, std.ef* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			PrintJobInfo* value = *(PrintJobInfo**)_Right;
			*(PrintJobInfo**)_Right = null;
			gql(t, value);
		}
		return t;
	}

	internal static unsafe void gqo(std.eb* t)
	{
		grj(t);
	}

	/// <summary>
	/// Returns the readable characters: the inline buffer at offset 0 while the capacity is below
	/// 8, otherwise the heap pointer stored there.
	/// </summary>
	internal static unsafe char* gqp(std.bq* t)
	{
		char* result = (char*)t;
		bool flag = 8u > *(uint*)((byte*)t + 20);
		int num;
		if (flag)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		bool flag2 = num != 0;
		if (flag2)
		{
			result = *(char**)t;
		}
		return result;
	}

	/// <summary>
	/// Copy assignment for two-byte text: grn receives the source characters and length, and
	/// assigning a value to itself does nothing.
	/// </summary>
	internal static unsafe std.bq* gqq(std.bq* t, std.bq* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			char* ptr = (char*)_Right;
			bool flag2 = 8u > *(uint*)((byte*)_Right + 20);
			int num;
			if (flag2)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			bool flag3 = num != 0;
			if (flag3)
			{
				ptr = *(char**)_Right;
			}
			grn(t, ptr, *(uint*)((byte*)_Right + 16));
		}
		return t;
	}

	/// <summary>
	/// Peeks at the next character without consuming it, using 0xFFFF as the end marker. If rur is
	/// below ruo, the character at rur is returned. Otherwise, unless bit 4 of the flags at offset
	/// 60 is set or rup is null, the readable end moves out to the high-water mark at offset 56.
	/// That mark is first raised to rup if rup is past it, and then the character at rur is
	/// returned.
	/// </summary>
	internal static unsafe ushort gqv(std.eg* t)
	{
		std.bt* buf = (std.bt*)t;
		bool flag = rur(buf) == null;
		ushort result;
		if (flag)
		{
			result = ushort.MaxValue;
		}
		else
		{
			bool flag2 = rur(buf) < ruo(buf);
			if (flag2)
			{
				result = *(ushort*)rur(buf);
			}
			else
			{
				bool flag3 = (*(int*)((byte*)t + 60) & 4) != 0 || rup(buf) == null;
				if (flag3)
				{
					result = ushort.MaxValue;
				}
				else
				{
					char** seekHigh = (char**)((byte*)t + 56);
					bool flag4 = rup(buf) > rur(buf) || *seekHigh > rur(buf);
					if (flag4)
					{
						bool flag5 = *seekHigh < rup(buf);
						if (flag5)
						{
							*seekHigh = rup(buf);
						}
						rum(buf, rus(buf), rur(buf), *seekHigh);
						result = *(ushort*)rur(buf);
					}
					else
					{
						result = ushort.MaxValue;
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Steps back one character. It fails with 0xFFFF if rur is null or already at rus, or if _Meta
	/// differs from the preceding character while bit 2 of the flags at offset 60 is set. On
	/// success the new position is overwritten with _Meta unless _Meta is 0xFFFF. The result is
	/// then 0 rather than 0xFFFF, so a success is never mistaken for the end marker.
	/// </summary>
	internal static unsafe ushort gqw(std.eg* t, ushort _Meta)
	{
		std.bt* buf = (std.bt*)t;
		bool flag = rur(buf) != null && rur(buf) > rus(buf);
		if (flag)
		{
			bool flag2 = _Meta != 65535;
			if (flag2)
			{
				char* ptr = rur(buf) - 1;
				flag2 = (_Meta != *(ushort*)ptr);
				if (flag2)
				{
					bool flag3 = (*(int*)((byte*)t + 60) & 2) != 0;
					if (flag3)
					{
						return ushort.MaxValue;
					}
				}
			}
			run(buf, -1);
			bool flag4 = _Meta != 65535;
			if (flag4)
			{
				*(ushort*)rur(buf) = _Meta;
			}
			if (_Meta != 65535)
			{
				return _Meta;
			}
			return 0;
		}
		return ushort.MaxValue;
	}

	internal static unsafe SettingDataItem** grb(std.ei* t)
	{
		return (SettingDataItem**)((byte*)t + 4);
	}

	internal static unsafe void grc(std.ek* t)
	{
		gnc(*(void**)t, 64u);
	}

	internal static unsafe std.ec* gre(std.dv* t, std.ec* @as)
	{
		*(int*)@as = *(int*)t;
		return @as;
	}

	/// <summary>
	/// Destroys each 68-byte item from begin up to end with gpz, frees the whole capacity, and
	/// zeroes all three pointers so that a second call does nothing. An array with a null begin is
	/// left untouched.
	/// </summary>
	internal static unsafe void grf(std.ee* t)
	{
		uint num = *(uint*)t;
		bool flag = num > 0u;
		if (flag)
		{
			SettingDataItem* ptr = *(SettingDataItem**)((byte*)t + 4);
			for (SettingDataItem* ptr2 = (SettingDataItem*)num; ptr2 != ptr; ptr2 = (SettingDataItem*)((byte*)ptr2 + 68))
			{
				gpz(ptr2);
			}
			num = *(uint*)t;
			// The byte count is rounded down to whole items so it matches the count*68 that grx
			// allocated; 5 slots free 340 bytes.
			gnc((void*)num, (uint)((*(int*)((byte*)t + 8) - (int)num) / 68 * 68));
			*(int*)t = 0;
			*(int*)((byte*)t + 4) = 0;
			*(int*)((byte*)t + 8) = 0;
		}
	}

	/// <summary>
	/// Gives an array room for _Newcapacity items with begin equal to end. The pointers are zeroed
	/// first, so a zero request returns false and still leaves a valid empty array.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool grg(std.ee* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		bool flag = _Newcapacity == 0u;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			// 63161283 is the largest item count whose 68-byte total still fits in 32 bits.
			bool flag2 = _Newcapacity > 63161283u;
			if (flag2)
			{
				grv();
			}
			SettingDataItem* ptr = grx((std.eh*)t, _Newcapacity);
			*(SettingDataItem**)t = ptr;
			*(SettingDataItem**)((byte*)t + 4) = ptr;
			*(int*)((byte*)t + 8) = (int)_Newcapacity * 68 + (int)ptr;
			result = true;
		}
		return result;
	}

	internal static unsafe byte** grh(std.eo* t)
	{
		return (byte**)((byte*)t + 4);
	}

	internal static unsafe std.en* gri(std.eo* t)
	{
		return (std.en*)t;
	}

	/// <summary>
	/// Frees a byte array's full capacity, from begin to capacity end, then zeroes its pointers. A
	/// null begin means there is nothing to free.
	/// </summary>
	internal static unsafe void grj(std.eb* t)
	{
		uint num = *(uint*)t;
		bool flag = num > 0u;
		if (flag)
		{
			gnc((void*)num, *(uint*)((byte*)t + 8) - num);
			*(int*)t = 0;
			*(int*)((byte*)t + 4) = 0;
			*(int*)((byte*)t + 8) = 0;
		}
	}

	/// <summary>
	/// Byte counterpart of grg. Requests of 4096 bytes or more, such as 5000, go straight to gnf so
	/// that the later gnc with the same count finds the saved raw address.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool grk(std.eb* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((byte*)t + 4) = 0;
		*(int*)((byte*)t + 8) = 0;
		bool flag = _Newcapacity == 0u;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			bool flag2 = _Newcapacity > 2147483647u;
			if (flag2)
			{
				grz();
			}
			void* ptr;
			if (_Newcapacity >= 4096u)
			{
				ptr = gnf(_Newcapacity);
			}
			else
			{
				ptr = @new(_Newcapacity);
			}
			*(int*)t = (int)ptr;
			*(int*)((byte*)t + 4) = (int)ptr;
			*(int*)((byte*)t + 8) = (int)ptr + (int)_Newcapacity;
			result = true;
		}
		return result;
	}

	internal static unsafe void grl(std.eb* t, byte* _First, byte* _Last)
	{
	}

	/// <summary>
	/// Resets a text value to the empty inline state without freeing anything. Any heap buffer must
	/// already have been released or handed over.
	/// </summary>
	internal static unsafe void grm(std.bq* t)
	{
		*(int*)((byte*)t + 16) = 0;
		*(int*)((byte*)t + 20) = 7;
		*(short*)t = 0;
	}

	/// <summary>
	/// When bit 1 of the flags at offset 60 is set, frees the span from rus to rul (or to ruo when
	/// rup is null) at two bytes per character. Every pointer, the high-water mark and bit 1 are
	/// then cleared, so a repeated call frees nothing.
	/// </summary>
	internal static unsafe void grp(std.eg* t)
	{
		std.bt* buf = (std.bt*)t;
		bool flag = (*(int*)((byte*)t + 60) & 1) != 0;
		if (flag)
		{
			char* ptr;
			if (rup(buf) != null)
			{
				ptr = rul(buf);
			}
			else
			{
				ptr = ruo(buf);
			}
			char* ptr2 = rus(buf);
			uint num = (uint)(ptr - rus(buf));
			gnc(ptr2, num * 2u);
		}
		rum(buf, null, null, null);
		ruj(buf, null, null);
		*(int*)((byte*)t + 56) = 0;
		*(int*)((byte*)t + 60) &= -2;
	}

	internal static unsafe std.eh* grs(std.ei* t)
	{
		return (std.eh*)t;
	}

	/// <summary>
	/// Zeroes the head and size words, then stores the node returned by gsf as the head; the size
	/// stays 0.
	/// </summary>
	internal static unsafe std.ek* grt(std.ek* t, std.el* _Parg)
	{
		*(int*)t = 0;
		*(int*)((byte*)t + 4) = 0;
		*(int*)t = (int)gsf(t);
		return t;
	}

	internal static unsafe void grw(std.ee* t, SettingDataItem* _First, SettingDataItem* _Last)
	{
		SettingDataItem* ptr = _First;
		bool flag = _First != _Last;
		if (flag)
		{
			do
			{
				gpz(ptr);
				ptr = (SettingDataItem*)((byte*)ptr + 68);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Allocates raw, unconstructed storage for _Count 68-byte items. Counts above 63161283 force
	/// uint.MaxValue so the multiplication cannot wrap to a small size, and zero returns null.
	/// </summary>
	internal static unsafe SettingDataItem* grx(std.eh* t, uint _Count)
	{
		uint num = _Count * 68u;
		uint num2 = 63161283u;
		bool flag = num2 < _Count;
		if (flag)
		{
			num = uint.MaxValue;
		}
		bool flag2 = num >= 4096u;
		void* ptr;
		if (flag2)
		{
			ptr = gnf(num);
		}
		else
		{
			num2 = num;
			flag2 = (num2 != 0u);
			if (flag2)
			{
				ptr = @new(num2);
			}
			else
			{
				ptr = null;
			}
		}
		return (SettingDataItem*)ptr;
	}

	internal static unsafe void gry(std.eh* t, SettingDataItem* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 68u);
	}

	internal static unsafe void gsa(std.en* t, byte* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count);
	}

	internal static unsafe std.bq* gro(std.bq* t, std.bq* _Right)
	{
		char* ptr = (char*)_Right;
		bool flag = 8u > *(uint*)((byte*)_Right + 20);
		int num;
		if (flag)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		bool flag2 = num != 0;
		if (flag2)
		{
			ptr = *(char**)_Right;
		}
		return gro(t, ptr, *(uint*)((byte*)_Right + 16));
	}

	/// <summary>
	/// Maps mode bits to another flag set: bit 1 clear gives 4, bit 2 clear gives 2, bit 8 gives 8
	/// and bit 4 gives 16. Mode 3 yields 0, mode 2 yields 4, and mode 12 yields 4|2|8|16 = 30.
	/// </summary>
	internal static unsafe int gsb(std.eg* t, int _Mode)
	{
		int num = 0;
		bool flag = (_Mode & 1) != 0;
		int num2;
		if (flag)
		{
			num2 = num;
		}
		else
		{
			num2 = 4;
		}
		num = num2;
		bool flag2 = (_Mode & 2) == 0;
		if (flag2)
		{
			num |= 2;
		}
		bool flag3 = (_Mode & 8) != 0;
		if (flag3)
		{
			num |= 8;
		}
		bool flag4 = (_Mode & 4) != 0;
		if (flag4)
		{
			num |= 16;
		}
		return num;
	}

	internal static unsafe std.er* gse(std.er* t, std.em* _Pnode, std.eq* _Plist)
	{
		*(std.em**)t = _Pnode;
		return t;
	}

	/// <summary>
	/// Raw storage for _Count 64-byte nodes. 67108863 is the largest count whose total fits in 32
	/// bits; the zero and large-size rules are the same as in grx.
	/// </summary>
	internal static unsafe std.em* gsj(std.ej* t, uint _Count)
	{
		uint num = _Count * 64u;
		uint num2 = 67108863u;
		bool flag = num2 < _Count;
		if (flag)
		{
			num = uint.MaxValue;
		}
		bool flag2 = num >= 4096u;
		void* ptr;
		if (flag2)
		{
			ptr = gnf(num);
		}
		else
		{
			num2 = num;
			flag2 = (num2 != 0u);
			if (flag2)
			{
				ptr = @new(num2);
			}
			else
			{
				ptr = null;
			}
		}
		return (std.em*)ptr;
	}

	internal static unsafe void gsk(std.ej* t, std.em* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 64u);
	}

	/// <summary>
	/// Passes the characters and the length at offset 16 to gtj, so the write does not depend on a
	/// terminator.
	/// </summary>
	internal static unsafe std.br* gso(std.br* _Ostr, std.bq* _Str)
	{
		uint num = *(uint*)((byte*)_Str + 16);
		char* ptr = (char*)_Str;
		bool flag = 8u > *(uint*)((byte*)_Str + 20);
		int num2;
		if (flag)
		{
			num2 = 0;
		}
		else
		{
			num2 = 1;
		}
		bool flag2 = num2 != 0;
		if (flag2)
		{
			ptr = *(char**)_Str;
		}
		return gtj(_Ostr, ptr, num);
	}

	internal static unsafe void gsv(std.ej* _Al, std.em* _Ptr)
	{
		gnc((void*)_Ptr, 64u);
	}

	internal static unsafe void gsw(SettingDataItem* _First, SettingDataItem* _Last, std.eh* _Al)
	{
		SettingDataItem* ptr = _First;
		bool flag = _First != _Last;
		if (flag)
		{
			do
			{
				gpz(ptr);
				ptr = (SettingDataItem*)((byte*)ptr + 68);
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Writes the decimal digits of _UVal backwards, ending just before _RNext, and returns the
	/// first digit; the caller must supply enough room. For 305 it stores '5', '0' and then '3'.
	/// Zero still writes a single '0', because the loop body always runs once.
	/// </summary>
	internal static unsafe char* gti(char* _RNext, uint _UVal)
	{
		uint num = _UVal;
		char* result;
		do
		{
			_RNext = (char*)((byte*)_RNext - 2);
			uint num2 = num / 10u;
			*(short*)_RNext = (short)(num - num2 * 10 + 48);
			num = num2;
		} while (num != 0u);
		result = _RNext;
		return result;
	}

	internal static unsafe SettingDataItem* gtn(SettingDataItem* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void gtq(std.eh* _Al, SettingDataItem* _Ptr)
	{
		gpz(_Ptr);
	}

	/// <summary>
	/// Uses memmove, so the source and destination may overlap. Returns the end of the written
	/// range, which lets copies be chained.
	/// </summary>
	internal static unsafe byte* gtr(byte* _First, byte* _Last, byte* _Dest)
	{
		uint num = (uint)(_Last - _First);
		memmove((void*)_Dest, (void*)_First, num);
		return (byte*)((int)_Dest + (int)num);
	}

	internal static unsafe void gtt(std.ek* t, std.em* _Pnode)
	{
		gnc((void*)_Pnode, 64u);
	}

	/// <summary>
	/// A 68-byte SettingDataItem holds its key text at offset 0, its value text at 24, a list at 48
	/// and, at 56, an array of SettingDataItem that guc adds to.
	/// </summary>
	internal static unsafe void gty(SettingDataItem* t, std.bq* key)
	{
		gqq((std.bq*)t, key);
	}

	internal static unsafe void gtz(SettingDataItem* t, std.bq* value)
	{
		gqq((std.bq*)((byte*)t + 24), value);
	}

	internal static unsafe void guc(SettingDataItem* t, SettingDataItem* item)
	{
		gun((std.ee*)((byte*)t + 56), item);
	}

	internal static unsafe void guc(SettingDataItem* t, std.bq* key, std.bq* value)
	{
		gud((std.ee*)((byte*)t + 56), key, value);
	}

	internal static unsafe std.fe* gug(std.fh* t, std.fe* _Result)
	{
		int num = *(int*)((byte*)t + 4);
		*(int*)_Result = num;
		return _Result;
	}

	internal static unsafe std.fi* gug(std.fh* t, std.fi* _Result)
	{
		*(int*)_Result = *(int*)((byte*)t + 4);
		return _Result;
	}

	internal static unsafe std.fe* guh(std.fh* t, std.fe* _Result)
	{
		int num = *(int*)t;
		*(int*)_Result = num;
		return _Result;
	}

	internal static unsafe void guj(std.fh* t)
	{
		gus(t);
	}

	/// <summary>
	/// Moves the three pointers from _Right into t and zeroes _Right, so only t owns the storage. t
	/// must not own storage yet, because its old pointers are overwritten without being freed.
	/// </summary>
	internal static unsafe std.fh* rya(std.fh* t, std.fh* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
		return t;
	}

	/// <summary>
	/// Installs new storage after growth. The old items are destroyed and freed first, then begin,
	/// end and capacity end are set from _Newvec. Size 3 with capacity 6 puts end 204 bytes and
	/// capacity end 408 bytes past _Newvec.
	/// </summary>
	internal static unsafe void gul(std.ee* t, SettingDataItem* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		uint num = *(uint*)t;
		bool flag = num > 0u;
		if (flag)
		{
			SettingDataItem* ptr = *(SettingDataItem**)((byte*)t + 4);
			for (SettingDataItem* ptr2 = (SettingDataItem*)num; ptr2 != ptr; ptr2 = (SettingDataItem*)((byte*)ptr2 + 68))
			{
				gpz(ptr2);
			}
			num = *(uint*)t;
			gnc((void*)num, (uint)((*(int*)((byte*)t + 8) - (int)num) / 68 * 68));
		}
		*(int*)t = (int)_Newvec;
		*(int*)((byte*)t + 4) = (int)_Newsize * 68 + (int)_Newvec;
		*(int*)((byte*)t + 8) = (int)_Newcapacity * 68 + (int)_Newvec;
	}

	/// <summary>
	/// Chooses a new capacity by growing the current one by half, but never below _Newsize. If that
	/// growth would pass 63161283, _Newsize is returned unchanged. Capacity 10 gives 15 for
	/// _Newsize 11 and 20 for _Newsize 20.
	/// </summary>
	internal static unsafe uint gum(std.ee* t, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 68);
		uint num2 = 63161283u;
		uint num3 = num >> 1;
		bool flag = num > num2 - num3;
		if (flag)
		{
			return _Newsize;
		}
		uint num4 = num3 + num;
		uint result;
		if (num4 >= _Newsize)
		{
			result = num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	internal static unsafe std.ee* rxy(std.ee* t, std.ee* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
		*(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((byte*)_Right + 4) = 0;
		*(int*)((byte*)_Right + 8) = 0;
		return t;
	}

	internal static unsafe std.fe* guo(std.fe* t, std.bq* _Parg, std._Container_base0* _Pvector)
	{
		*(std.bq**)t = _Parg;
		return t;
	}

	internal static unsafe std.fl* gup(std.fk* t)
	{
		return (std.fl*)t;
	}

	internal static unsafe std.fd* guq(std.fd* t, SettingDataItem* _Parg, std._Container_base0* _Pvector)
	{
		*(SettingDataItem**)t = _Parg;
		return t;
	}

	/// <summary>
	/// Same growth rule for 24-byte text elements, with 178956970 as the largest count whose total
	/// fits in 32 bits.
	/// </summary>
	internal static unsafe uint guu(std.fh* t, uint _Newsize)
	{
		uint num = (uint)((*(int*)((byte*)t + 8) - *(int*)t) / 24);
		uint num2 = 178956970u;
		uint num3 = num >> 1;
		bool flag = num > num2 - num3;
		if (flag)
		{
			return _Newsize;
		}
		uint num4 = num3 + num;
		uint result;
		if (num4 >= _Newsize)
		{
			result = num4;
		}
		else
		{
			result = _Newsize;
		}
		return result;
	}

	internal static unsafe uint guv(std.fh* t)
	{
		return 178956970u;
	}

	/// <summary>
	/// Raw storage for _Count 24-byte text values, under the same overflow and zero-count rules as
	/// grx.
	/// </summary>
	internal static unsafe std.bq* guw(std.fl* t, uint _Count)
	{
		uint num = _Count * 24u;
		uint num2 = 178956970u;
		bool flag = num2 < _Count;
		if (flag)
		{
			num = uint.MaxValue;
		}
		bool flag2 = num >= 4096u;
		void* ptr;
		if (flag2)
		{
			ptr = gnf(num);
		}
		else
		{
			num2 = num;
			flag2 = (num2 != 0u);
			if (flag2)
			{
				ptr = @new(num2);
			}
			else
			{
				ptr = null;
			}
		}
		return (std.bq*)ptr;
	}

	internal static unsafe void gux(std.fl* t, std.bq* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 24u);
	}

	/// <summary>
	/// Builds the item in place with gpy; the flag tells the finally block whether gpy returned
	/// normally or threw.
	/// </summary>
	internal static unsafe void guy(std.eh* _Al, SettingDataItem* _Ptr, std.bq* _Key, std.bq* _Value)
	{
		bool flag = false;
		try
		{
			gpy(_Ptr, _Key, _Value);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete((void*)_Ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe std.bq* gva(std.bq* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.fi* guh(std.fh* t, std.fi* _Result)
	{
		*(int*)_Result = *(int*)t;
		return _Result;
	}

	internal static unsafe void gve(std.ee* t, SettingDataItem* _First, SettingDataItem* _Last)
	{
	}

	internal static unsafe SettingDataItem* gvi(std.ee* t, SettingDataItem* _First, SettingDataItem* _Last, SettingDataItem* _Dest)
	{
		return gvm(_First, _Last, _Dest, (std.eh*)t);
	}

	/// <summary>
	/// Moves items one at a time from [_First, _Last) into consecutive slots starting at _Dest.
	/// Returns the slot after the last item moved, or _Dest itself when the range is empty.
	/// </summary>
	internal static unsafe SettingDataItem* gvl(SettingDataItem* _First, SettingDataItem* _Last, SettingDataItem* _Dest)
	{
		SettingDataItem* ptr = _Dest;
		SettingDataItem* ptr2 = _First;
		bool flag = _First != _Last;
		if (flag)
		{
			do
			{
				gvt(ptr, ptr2);
				ptr = (SettingDataItem*)((byte*)ptr + 68);
				ptr2 = (SettingDataItem*)((byte*)ptr2 + 68);
			}
			while (ptr2 != _Last);
		}
		return ptr;
	}

	/// <summary>
	/// Moves each member of an item: both texts through rxz, the list at 48 through gvv, and the
	/// child array at 56 through gvu.
	/// </summary>
	internal static unsafe SettingDataItem* gvt(SettingDataItem* t, SettingDataItem* a0)
	{
		rxz((std.bq*)t, (std.bq*)a0);
		rxz((std.bq*)((byte*)t + 24), (std.bq*)((byte*)a0 + 24));
		gvv((std.dv*)((byte*)t + 48), (std.dv*)((byte*)a0 + 48));
		gvu((std.ee*)((byte*)t + 56), (std.ee*)((byte*)a0 + 56));
		return t;
	}

	/// <summary>
	/// Move assignment for item arrays. t's own items are destroyed and freed by grf before t takes
	/// over _Right's pointers, and _Right is left empty.
	/// </summary>
	internal static unsafe std.ee* gvu(std.ee* t, std.ee* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			grf(t);
			*(int*)t = *(int*)_Right;
			*(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
			*(int*)((byte*)t + 8) = *(int*)((byte*)_Right + 8);
			*(int*)_Right = 0;
			*(int*)((byte*)_Right + 4) = 0;
			*(int*)((byte*)_Right + 8) = 0;
		}
		return t;
	}

	/// <summary>
	/// After gsd runs on t, the head pointers and sizes are swapped rather than copied. Each side
	/// therefore keeps a head of its own, and no node ends up shared between them.
	/// </summary>
	internal static unsafe std.dv* gvv(std.dv* t, std.dv* _Right)
	{
		bool flag = t != _Right;
		if (flag)
		{
			gsd(t);
			gvw((std.ek*)t, (std.ej*)_Right);
			std.em* head = *(std.em**)t;
			*(std.em**)t = *(std.em**)_Right;
			*(std.em**)_Right = head;
			uint size = *(uint*)((byte*)t + 4);
			*(int*)((byte*)t + 4) = *(int*)((byte*)_Right + 4);
			*(int*)((byte*)_Right + 4) = (int)size;
		}
		return t;
	}

	internal static unsafe void gvw(std.ek* t, std.ej* _Al)
	{
	}

	internal static unsafe void gwe(std.fo* t)
	{
		gwi(t);
	}

	internal static unsafe void gwf(std.fq* t)
	{
		gwl(t);
	}

	/// <summary>
	/// Destroys the owned Node with iuw and frees its 4 bytes; a null slot is skipped. gwh does the
	/// same for a Document, using ilc.
	/// </summary>
	internal static unsafe void gwg(std.fs* t)
	{
		Node* ptr = *(Node**)t;
		bool flag = ptr != null;
		if (flag)
		{
			iuw(ptr);
			delete(ptr, 4u);
		}
	}

	internal static unsafe void gwh(std.ft* t)
	{
		Document* ptr = *(Document**)t;
		bool flag = ptr != null;
		if (flag)
		{
			ilc(ptr);
			delete(ptr, 4u);
		}
	}

	internal static unsafe std.fp* gwj(std.fo* t, std.fp* _Result)
	{
		*(int*)_Result = *(int*)((byte*)t + 4);
		return _Result;
	}

	internal static unsafe std.fp* gwk(std.fo* t, std.fp* _Result)
	{
		uint num = *(uint*)t;
		*(int*)_Result = (int)num;
		return _Result;
	}

	/// <summary>
	/// Releases every Node held in an array of 4-byte slots, then frees the slot storage, rounded
	/// down to whole slots, and zeroes begin, end and capacity end.
	/// </summary>
	internal static unsafe void gwl(std.fq* t)
	{
		uint num = *(uint*)t;
		bool flag = num > 0u;
		if (flag)
		{
			std.fs* last = *(std.fs**)((byte*)t + 4);
			for (std.fs* ptr = (std.fs*)num; ptr != last; ptr = (std.fs*)((byte*)ptr + 4))
			{
				gwg(ptr);
			}
			num = *(uint*)t;
			gnc((void*)num, (uint)((int)(*(uint*)((byte*)t + 8) - num) >> 2 << 2));
			*(int*)t = 0;
			*(int*)((byte*)t + 4) = 0;
			*(int*)((byte*)t + 8) = 0;
		}
	}

	internal static unsafe void gwm(std.fu* t, Node* _Ptr)
	{
		bool flag = _Ptr != null;
		if (flag)
		{
			iuw(_Ptr);
			delete(_Ptr, 4u);
		}
	}

	internal static unsafe std.fr* gwn(std.fr* t, std.fs* _Parg, std._Container_base0* _Pvector)
	{
		*(std.fs**)t = _Parg;
		return t;
	}

	internal static unsafe std.fw* gwo(std.fv* t)
	{
		return (std.fw*)t;
	}

	internal static unsafe std.fy* gwp(std.fx* t)
	{
		return (std.fy*)t;
	}

	internal static unsafe void gwq(std.fy* t, std.fg* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 48u);
	}

	internal static unsafe void gwr(std.fw* t, std.fs* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	/// <summary>
	/// Destroys the Nodes held by the slots in [_First, _Last); the slot memory itself stays
	/// allocated.
	/// </summary>
	internal static unsafe void gwt(std.fs* _First, std.fs* _Last, std.fw* _Al)
	{
		std.fs* ptr = _First;
		bool flag = _First != _Last;
		if (flag)
		{
			do
			{
				gwg(ptr);
				ptr = (std.fs*)((byte*)ptr + 4);
			}
			while (ptr != _Last);
		}
	}

	internal static unsafe std.fg* gwu(std.fg* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe std.fs* gww(std.fs* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe void gwx(std.fw* _Al, std.fs* _Ptr)
	{
		gwg(_Ptr);
	}
}
