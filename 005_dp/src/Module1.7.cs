/*
 * Reads and writes the raw memory of native containers, strings and device-status records through
 * fixed byte offsets, storing every pointer as a 32-bit int. Most container helpers share a
 * three-word layout: the first element at offset 0, one past the last element at 4, and the end of
 * storage at 8. Size and capacity therefore come from subtracting these pointers and dividing by
 * the element size. The Allocate, Buy, Reserve and CalculateGrowth helpers work together: growth
 * proposes a capacity, Reserve checks it against a per-type maximum count, and Allocate picks an
 * allocation path by byte size. Accessor, document, node and callable helpers mostly forward a
 * stored handle or sub-object to other members of Module1.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Compares a native wide string with a null-terminated UTF-16 buffer. The result is true only
	/// when the lengths match and gnh returns 0 for the first size characters. The string keeps its
	/// character count at offset 16 and its capacity at offset 20.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool WStringEquals(std.WString* t, char* _Ptr)
	{
		char* _Src = _Ptr;
		bool result;
		// Scans _Ptr two bytes at a time until it finds a zero char; for "abc", _Src ends 6 bytes
		// past _Ptr, so length becomes 6 >> 1 = 3.
		if (*(short*)_Ptr != 0)
		{
			do
			{
				_Src = (char*)((long)_Src + 2L);
			}
			while (*(short*)_Src != 0);
		}
		int length = (int)(((long)_Src - (long)_Ptr) >> 1);
		char* ptr = (char*)t;
		bool usesHeap;
		// A capacity below 8 means the characters sit inline at the start of the string object;
		// otherwise offset 0 holds a pointer to heap storage, which replaces ptr.
		if (8U > *(uint*)((long)t + 20L))
		{
			usesHeap = false;
		}
		else
		{
			usesHeap = true;
		}
		if (usesHeap)
		{
			ptr = *(char**)t;
		}
		uint size = *(uint*)((long)t + 16L);
		bool equal;
		// The size check runs first, so gnh is only reached for strings of equal length.
		if ((int)size == length && gnh(ptr, _Ptr, size) == 0)
		{
			equal = true;
		}
		else
		{
			equal = false;
		}
		result = equal;
		return result;
	}

	/// <summary>
	/// Both accessor destructors pass the member at offset 4 to hrl; MediaServiceAccessorDestroy
	/// does the same.
	/// </summary>
	internal unsafe static void ServiceAccessorBaseDestroy(dp.discovery.ServiceAccessorBase* t)
	{
		hrl((dp.discovery.PrinterInfo*)((long)t + 4L));
	}

	internal unsafe static void DeviceServiceAccessorDestroy(dp.discovery.DeviceServiceAccessor* t)
	{
		hrl((dp.discovery.PrinterInfo*)((long)t + 4L));
	}

	/// <summary>
	/// Forwards to hif with hic()'s result and the accessor as seen through lbj; the Result and the
	/// filled macAddressList come straight from hif.
	/// </summary>
	internal unsafe static dp.Result DeviceServiceAccessorGetMacAddressList(dp.discovery.DeviceServiceAccessor* t, dp.discovery.CommunicationOption* option, std.MacAddressVector* macAddressList)
	{
		return hif(hic(), lbj((dp.discovery.ServiceAccessorBase*)t), option, macAddressList);
	}

	/// <summary>
	/// Same forwarding pattern as the MAC address query, with hii filling isEnabled.
	/// </summary>
	internal unsafe static dp.Result DeviceServiceAccessorIsEnabled(dp.discovery.DeviceServiceAccessor* t, dp.discovery.CommunicationOption* option, bool* isEnabled)
	{
		return hii(hic(), lbj((dp.discovery.ServiceAccessorBase*)t), option, isEnabled);
	}

	internal unsafe static void DocumentDestroy(dp.discovery.Document* t)
	{
		// The document's first word is a handle, passed together with lcs() to lcw.
		lcw(lcs(), *(int*)t);
	}

	/// <summary>
	/// The Result is written through errorCode as a raw int, so callers read ldf's code from the
	/// out parameter rather than from a return value.
	/// </summary>
	internal unsafe static void DocumentProcessFile(dp.discovery.Document* t, std.WString* filePath, dp.Result* errorCode)
	{
		*(int*)errorCode = (int)ldf(lcs(), *(int*)t, filePath);
	}

	/// <summary>
	/// Tests bit 6 (value 64) of the 64-bit flag word at offset 104; HmiInfoHasFlag512 tests bit 9
	/// of the same word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HmiInfoHasFlag64(dp.discovery.HMIInfo* t)
	{
		return (*(ulong*)((long)t + 104L) & 64uL) != 0uL;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HmiInfoHasFlag512(dp.discovery.HMIInfo* t)
	{
		return (*(ulong*)((long)t + 104L) & 512uL) != 0uL;
	}

	/// <summary>
	/// Looks up colorMode in the set embedded at offset 12 through kpj, which fills
	/// printColorModeInfo and supplies the result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool HmiInfoGetPrintColorModeInfo(dp.discovery.HMIInfo* t, dp.PrintColorMode colorMode, dp.discovery.PrintColorModeInfo* printColorModeInfo)
	{
		return kpj((dp.discovery.PrintColorModeSet*)((long)t + 12L), colorMode, printColorModeInfo);
	}

	internal unsafe static void IntVectorDestroy(std.IntVector* t)
	{
		IntVectorTidy(t);
	}

	/// <summary>
	/// Capacity in 24-byte strings is (end - first) / 24, and nothing happens when the request
	/// already fits. The limit 178956970 is the largest count whose byte size, 178956970 × 24 =
	/// 4294967280, fits in 32 bits; gur is called above it, before imi.
	/// </summary>
	internal unsafe static void WStringVectorReserve(std.WStringVector* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)((long)t + 8L) - *(int*)t) / 24))
		{
			if (_Newcapacity > 178956970U)
			{
				gur();
			}
			imi(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Passes the block pointer held in the first word to gnc together with 24 bytes, the size of
	/// one string element.
	/// </summary>
	internal unsafe static void WStringBlockFree(std.WStringBlock* t)
	{
		gnc((void*)(*(int*)t), 24U);
	}

	/// <summary>
	/// Does nothing when the vector has no storage. Otherwise it hands gnc the block and its
	/// capacity in bytes, then zeroes all three words, so a repeated call finds first == 0 and
	/// returns.
	/// </summary>
	internal unsafe static void IntVectorTidy(std.IntVector* t)
	{
		uint first = (uint)(*(int*)t);
		if (first != 0U)
		{
			// (end - first) >> 2 << 2 rounds the byte span down to whole 4-byte elements; a span
			// of 4000 bytes stays 4000.
			gnc((void*)first, (uint)((int)((uint)(*(int*)((long)t + 8L)) - first) >> 2 << 2));
			*(int*)t = 0;
			*(int*)((long)t + 4L) = 0;
			*(int*)((long)t + 8L) = 0;
		}
	}

	internal unsafe static std.IntVectorContainer* IntVectorValAsContainer(std.IntVectorVal* t)
	{
		return (std.IntVectorContainer*)t;
	}

	/// <summary>
	/// The count is in elements and &lt;&lt; 2 converts it to bytes, so 10 elements pass 40 bytes
	/// to gnc.
	/// </summary>
	internal unsafe static void IntVectorDeallocate(std.IntVectorContainer* t, std.IntVectorElement* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count << 2);
	}

	internal unsafe static std.NodeHolder* NodeHolderConstruct(std.NodeHolder* t, std.StringIntPair* _Pnode, std.NodeList* _Plist)
	{
		*(int*)t = (int)_Pnode;
		return t;
	}

	/// <summary>
	/// Capacity is (end - first) &gt;&gt; 2 elements. Above 1073741823 elements, the largest count
	/// whose byte size still fits in 32 bits, imq is called; imt then grows the block.
	/// </summary>
	internal unsafe static void IntVectorReserve(std.IntVector* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)(*(int*)((long)t + 8L) - *(int*)t >> 2))
		{
			if (_Newcapacity > 1073741823U)
			{
				imq();
			}
			imt(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Returns false for zero capacity and leaves the vector empty without allocating. Otherwise
	/// first and last both point at the new block, so the size is 0, and end sits capacity × 4
	/// bytes further on; 5 elements give end = ptr + 20.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IntVectorBuy(std.IntVector* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((long)t + 4L) = 0;
		*(int*)((long)t + 8L) = 0;
		bool result;
		if (_Newcapacity == 0U)
		{
			result = false;
		}
		else
		{
			if (_Newcapacity > 1073741823U)
			{
				imq();
			}
			std.IntVectorElement* ptr = IntVectorAllocate((std.IntVectorContainer*)t, _Newcapacity);
			*(int*)t = (int)ptr;
			*(int*)((long)t + 4L) = (int)ptr;
			*(int*)((long)t + 8L) = (int)((long)_Newcapacity * 4L + (long)ptr);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Returns the same 32-bit byte-size limit that IntVectorReserve and IntVectorBuy check
	/// against.
	/// </summary>
	internal unsafe static uint IntVectorMaxSize(std.IntVector* t)
	{
		return 1073741823U;
	}

	/// <summary>
	/// The default-constructed tag and unused-parameter values carry no data; inc receives the
	/// source range, the destination and the container.
	/// </summary>
	internal unsafe static void IntVectorUninitializedMove(std.IntVector* t, std.IntVectorElement* _First, std.IntVectorElement* _Last, std.IntVectorElement* _Dest)
	{
		std._Unused_parameter unused = default(std._Unused_parameter);
		std._General_ptr_iterator_tag tag = default(std._General_ptr_iterator_tag);
		inc(_First, _Last, _Dest, (std.IntVectorContainer*)t, tag, unused);
	}

	internal unsafe static std.IntVectorElement* IntVectorAllocate(std.IntVectorContainer* t, uint _Count)
	{
		uint size = _Count << 2;
		void* ptr;
		if (1073741823U < _Count)
		{
			size = uint.MaxValue;
			ptr = gnf(size);
		}
		else if (size >= 4096U)
		{
			ptr = gnf(size);
		}
		else if (size != 0U)
		{
			ptr = @new(size);
		}
		else
		{
			ptr = null;
		}
		return (std.IntVectorElement*)ptr;
	}

	internal unsafe static void IntVectorDestroyRange(std.IntVectorElement* _First, std.IntVectorElement* _Last, std.IntVectorContainer* _Al)
	{
	}

	/// <summary>
	/// Both words are zeroed before ind runs, and ind's result becomes the list's first word.
	/// </summary>
	internal unsafe static std.StringIntList* StringIntListConstruct(std.StringIntList* t, std.StringIntListAllocator* _Al)
	{
		*(int*)t = 0;
		*(int*)((long)t + 4L) = 0;
		*(int*)t = (int)ind(t, null, null);
		return t;
	}

	internal unsafe static std.StringIntPair* StringIntPairAllocate(std.StringIntPairAllocator* t, uint _Count)
	{
		uint size = _Count * 24U;
		void* ptr;
		if (178956970U < _Count)
		{
			size = uint.MaxValue;
			ptr = gnf(size);
		}
		else if (size >= 4096U)
		{
			ptr = gnf(size);
		}
		else if (size != 0U)
		{
			ptr = @new(size);
		}
		else
		{
			ptr = null;
		}
		return (std.StringIntPair*)ptr;
	}

	internal unsafe static void StringIntPairDeallocate(std.StringIntPairAllocator* t, std.StringIntPair* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 24U);
	}

	/// <summary>
	/// Reads the maximum load factor at offset 0, the element count at offset 8 and the bucket
	/// count at offset 28. Growth happens only when count / buckets exceeds the maximum; 65
	/// elements in 64 buckets with a maximum of 1.0 gives about 1.016 and triggers it.
	/// </summary>
	internal unsafe static void StringIntHashMapCheckGrow(std.StringIntHashMap* t)
	{
		float maxLoadFactor = *(float*)t;
		uint bucketCount = (uint)(*(int*)((long)t + 28L));
		if ((double)maxLoadFactor < (double)((float)(uint)(*(int*)((long)t + 8L)) / (float)bucketCount))
		{
			uint newBucketCount = bucketCount;
			// Small tables grow eightfold and larger ones double, so 64 buckets become 512 and
			// 1024 become 2048. From 536870911 buckets on, the count stays unchanged, which keeps
			// the doubling inside 32 bits.
			if (newBucketCount < 512U)
			{
				newBucketCount <<= 3;
			}
			else if (newBucketCount < 536870911U)
			{
				newBucketCount <<= 1;
			}
			// imn receives the new bucket count first, and ino is called on the map afterwards.
			imn(t, newBucketCount);
			ino(t);
		}
	}

	internal unsafe static std.HashMapIterator* StringIntHashMapMakeIterator(std.StringIntHashMap* t, std.HashMapIterator* result, std.HashMapIterator _Plist)
	{
		std.HashMapNodePointer _Nodeptr = _Plist;
		ins(t, result, _Nodeptr);
		return result;
	}

	/// <summary>
	/// Computes FNV-1a over the eight key bytes in memory order. It starts from the offset basis
	/// 2166136261 and, for each byte, XORs the byte in, then multiplies by 16777619 with 32-bit
	/// wraparound.
	/// </summary>
	internal unsafe static uint HashUInt64Key(ulong* _Keyval)
	{
		return unchecked(((((((((*(byte*)_Keyval ^ 2166136261U) * 16777619U ^ *(byte*)((long)_Keyval + 1L)) * 16777619U ^ *(byte*)((long)_Keyval + 2L)) * 16777619U ^ *(byte*)((long)_Keyval + 3L)) * 16777619U ^ *(byte*)((long)_Keyval + 4L)) * 16777619U ^ *(byte*)((long)_Keyval + 5L)) * 16777619U ^ *(byte*)((long)_Keyval + 6L)) * 16777619U ^ *(byte*)((long)_Keyval + 7L)) * 16777619U);
	}

	/// <summary>
	/// The ink status getters return raw fields at offsets 48, 52, 56 and 84 with no checks; the
	/// icon is the int at offset 48 cast to the enum.
	/// </summary>
	internal unsafe static dp.InkStatusIcon InkStatusGetIcon(dp.discovery.InkStatus* t)
	{
		return (dp.InkStatusIcon)(*(int*)((long)t + 48L));
	}

	internal unsafe static uint InkStatusGetUInt52(dp.discovery.InkStatus* t)
	{
		return (uint)(*(int*)((long)t + 52L));
	}

	internal unsafe static int InkStatusGetInt56(dp.discovery.InkStatus* t)
	{
		return *(int*)((long)t + 56L);
	}

	internal unsafe static uint InkStatusGetUInt84(dp.discovery.InkStatus* t)
	{
		return (uint)(*(int*)((long)t + 84L));
	}

	/// <summary>
	/// Proposes capacity × 1.5 for 48-byte elements, but never less than _Newsize. Capacity 10
	/// gives 15, so a request for 12 gets 15 and a request for 20 gets 20.
	/// </summary>
	internal unsafe static uint MediaSizeVectorCalculateGrowth(std.MediaSizeVector* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((long)t + 8L) - *(int*)t) / 48);
		uint half = capacity >> 1;
		uint result;
		// If capacity + capacity/2 would exceed 89478485, the largest 48-byte count that fits in
		// 32 bits, growth falls back to exactly _Newsize.
		if (capacity > 89478485U - half)
		{
			result = _Newsize;
		}
		else
		{
			uint geometric = half + capacity;
			if (geometric >= _Newsize)
			{
				result = geometric;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Follows the shared reserve rule for 48-byte elements: no change when the capacity suffices,
	/// iep above 89478485, then ipk.
	/// </summary>
	internal unsafe static void MediaSizeVectorReserve(std.MediaSizeVector* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)((long)t + 8L) - *(int*)t) / 48))
		{
			if (_Newcapacity > 89478485U)
			{
				iep();
			}
			ipk(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Iterators here are one pointer wide: End copies the last pointer at offset 4, and Begin
	/// copies the first pointer at offset 0.
	/// </summary>
	internal unsafe static std.MediaSizeIterator* MediaSizeVectorEnd(std.MediaSizeVector* t, std.MediaSizeIterator* result)
	{
		*(int*)result = *(int*)((long)t + 4L);
		return result;
	}

	internal unsafe static std.MediaSizeIterator* MediaSizeVectorBegin(std.MediaSizeVector* t, std.MediaSizeIterator* result)
	{
		*(int*)result = *(int*)t;
		return result;
	}

	/// <summary>
	/// The input bin fields are raw reads at offsets 24, 28 and 32; detection is the int at offset
	/// 24 cast to the enum.
	/// </summary>
	internal unsafe static dp.Detection InputBinStatusGetDetection(dp.discovery.InputBinStatus* t)
	{
		return (dp.Detection)(*(int*)((long)t + 24L));
	}

	internal unsafe static int InputBinStatusGetInt28(dp.discovery.InputBinStatus* t)
	{
		return *(int*)((long)t + 28L);
	}

	internal unsafe static int InputBinStatusGetInt32(dp.discovery.InputBinStatus* t)
	{
		return *(int*)((long)t + 32L);
	}

	/// <summary>
	/// Sets up the same three words as IntVectorBuy for 28-byte elements: false and empty on zero,
	/// otherwise end = ptr + capacity × 28, so 3 options give ptr + 84. 153391689 × 28 = 4294967292
	/// is the last count that fits in 32 bits, and ira is called above it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CommunicationOptionVectorBuy(std.CommunicationOptionVector* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((long)t + 4L) = 0;
		*(int*)((long)t + 8L) = 0;
		bool result;
		if (_Newcapacity == 0U)
		{
			result = false;
		}
		else
		{
			if (_Newcapacity > 153391689U)
			{
				ira();
			}
			std.CommunicationOptionElement* ptr = CommunicationOptionAllocate((std.CommunicationOptionContainer*)t, _Newcapacity);
			*(int*)t = (int)ptr;
			*(int*)((long)t + 4L) = (int)ptr;
			*(int*)((long)t + 8L) = (int)((long)_Newcapacity * 28L + (long)ptr);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Matches CommunicationOptionVectorBuy, except that irc is called over the limit and
	/// LocationOptionAllocate supplies the block.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool LocationOptionVectorBuy(std.LocationOptionVector* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((long)t + 4L) = 0;
		*(int*)((long)t + 8L) = 0;
		bool result;
		if (_Newcapacity == 0U)
		{
			result = false;
		}
		else
		{
			if (_Newcapacity > 153391689U)
			{
				irc();
			}
			std.LocationOptionElement* ptr = LocationOptionAllocate((std.LocationOptionContainer*)t, _Newcapacity);
			*(int*)t = (int)ptr;
			*(int*)((long)t + 4L) = (int)ptr;
			*(int*)((long)t + 8L) = (int)((long)_Newcapacity * 28L + (long)ptr);
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Follows the same pattern again, with ire over the limit and PlugnPlayOptionAllocate
	/// supplying the block.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PlugnPlayOptionVectorBuy(std.PlugnPlayOptionVector* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((long)t + 4L) = 0;
		*(int*)((long)t + 8L) = 0;
		bool result;
		if (_Newcapacity == 0U)
		{
			result = false;
		}
		else
		{
			if (_Newcapacity > 153391689U)
			{
				ire();
			}
			std.PlugnPlayOptionElement* ptr = PlugnPlayOptionAllocate((std.PlugnPlayOptionContainer*)t, _Newcapacity);
			*(int*)t = (int)ptr;
			*(int*)((long)t + 4L) = (int)ptr;
			*(int*)((long)t + 8L) = (int)((long)_Newcapacity * 28L + (long)ptr);
			result = true;
		}
		return result;
	}

	internal unsafe static std.CommunicationOptionElement* CommunicationOptionAllocate(std.CommunicationOptionContainer* t, uint _Count)
	{
		uint size = _Count * 28U;
		void* ptr;
		if (153391689U < _Count)
		{
			size = uint.MaxValue;
			ptr = gnf(size);
		}
		else if (size >= 4096U)
		{
			ptr = gnf(size);
		}
		else if (size != 0U)
		{
			ptr = @new(size);
		}
		else
		{
			ptr = null;
		}
		return (std.CommunicationOptionElement*)ptr;
	}

	/// <summary>
	/// The location and plug-and-play allocators repeat this logic for their own element types,
	/// with the same 153391689 limit.
	/// </summary>
	internal unsafe static std.LocationOptionElement* LocationOptionAllocate(std.LocationOptionContainer* t, uint _Count)
	{
		uint size = _Count * 28U;
		void* ptr;
		if (153391689U < _Count)
		{
			size = uint.MaxValue;
			ptr = gnf(size);
		}
		else if (size >= 4096U)
		{
			ptr = gnf(size);
		}
		else if (size != 0U)
		{
			ptr = @new(size);
		}
		else
		{
			ptr = null;
		}
		return (std.LocationOptionElement*)ptr;
	}

	internal unsafe static std.PlugnPlayOptionElement* PlugnPlayOptionAllocate(std.PlugnPlayOptionContainer* t, uint _Count)
	{
		uint size = _Count * 28U;
		void* ptr;
		if (153391689U < _Count)
		{
			size = uint.MaxValue;
			ptr = gnf(size);
		}
		else if (size >= 4096U)
		{
			ptr = gnf(size);
		}
		else if (size != 0U)
		{
			ptr = @new(size);
		}
		else
		{
			ptr = null;
		}
		return (std.PlugnPlayOptionElement*)ptr;
	}

	/// <summary>
	/// Skips self-assignment; otherwise ist receives the source's first and last pointers as the
	/// range of live elements.
	/// </summary>
	internal unsafe static std.RollMediaWidthVector* RollMediaWidthVectorAssign(std.RollMediaWidthVector* t, std.RollMediaWidthVector* _Right)
	{
		if (t != _Right)
		{
			std.forward_iterator_tag tag = default(std.forward_iterator_tag);
			ist(t, (dp.RollMediaWidth*)(*(int*)_Right), (dp.RollMediaWidth*)(*(int*)((long)_Right + 4L)), tag);
		}
		return t;
	}

	/// <summary>
	/// Works like the assignment but takes a caller-given range, which can come from any
	/// RollMediaWidth array.
	/// </summary>
	internal unsafe static void RollMediaWidthVectorAssignRange(std.RollMediaWidthVector* t, dp.RollMediaWidth* _First, dp.RollMediaWidth* _Last)
	{
		std.forward_iterator_tag tag = default(std.forward_iterator_tag);
		ist(t, _First, _Last, tag);
	}

	/// <summary>
	/// Applies 1.5× growth to 4-byte widths under the 1073741823 cap: capacity 8 proposes 12, and a
	/// request of 13 returns 13.
	/// </summary>
	internal unsafe static uint RollMediaWidthVectorCalculateGrowth(std.RollMediaWidthVector* t, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((long)t + 8L) - *(int*)t >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823U - half)
		{
			result = _Newsize;
		}
		else
		{
			uint geometric = half + capacity;
			if (geometric >= _Newsize)
			{
				result = geometric;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Treats the start of MediaInfo as its category-info vector and move-assigns into it, so
	/// newInfos is left empty afterwards.
	/// </summary>
	internal unsafe static void MediaInfoSetCategoryInfos(dp.discovery.MediaInfo* t, std.MediaCategoryInfoVector* newInfos)
	{
		MediaCategoryInfoVectorMoveAssign((std.MediaCategoryInfoVector*)t, newInfos);
	}

	internal unsafe static std.MediaCategoryInfoContainer* MediaCategoryInfoValAsContainer(std.MediaCategoryInfoVal* t)
	{
		return (std.MediaCategoryInfoContainer*)t;
	}

	/// <summary>
	/// Uses the same growth rule as MediaSizeVectorCalculateGrowth, again for 48-byte elements
	/// under the 89478485 cap.
	/// </summary>
	internal unsafe static uint MediaCategoryInfoVectorCalculateGrowth(std.MediaCategoryInfoVector* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((long)t + 8L) - *(int*)t) / 48);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 89478485U - half)
		{
			result = _Newsize;
		}
		else
		{
			uint geometric = half + capacity;
			if (geometric >= _Newsize)
			{
				result = geometric;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// ito is called above the cap; otherwise iua grows the storage to _Newcapacity.
	/// </summary>
	internal unsafe static void MediaCategoryInfoVectorReserve(std.MediaCategoryInfoVector* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)((long)t + 8L) - *(int*)t) / 48))
		{
			if (_Newcapacity > 89478485U)
			{
				ito();
			}
			iua(t, _Newcapacity);
		}
	}

	internal unsafe static void MediaCategoryInfoVectorDestroy(std.MediaCategoryInfoVector* t)
	{
		ity(t);
	}

	/// <summary>
	/// Runs ity on t's current contents before taking over _Right's three words, then zeroes _Right
	/// so that only t refers to the block. Self-assignment is skipped because ity would otherwise
	/// run on the very storage being moved.
	/// </summary>
	internal unsafe static std.MediaCategoryInfoVector* MediaCategoryInfoVectorMoveAssign(std.MediaCategoryInfoVector* t, std.MediaCategoryInfoVector* _Right)
	{
		if (t != _Right)
		{
			ity(t);
			*(int*)t = *(int*)_Right;
			*(int*)((long)t + 4L) = *(int*)((long)_Right + 4L);
			*(int*)((long)t + 8L) = *(int*)((long)_Right + 8L);
			*(int*)_Right = 0;
			*(int*)((long)_Right + 4L) = 0;
			*(int*)((long)_Right + 8L) = 0;
		}
		return t;
	}

	internal unsafe static dp.discovery.MediaCategoryInfo* MediaCategoryInfoAllocate(std.MediaCategoryInfoContainer* t, uint _Count)
	{
		uint size = _Count * 48U;
		void* ptr;
		if (89478485U < _Count)
		{
			size = uint.MaxValue;
			ptr = gnf(size);
		}
		else if (size >= 4096U)
		{
			ptr = gnf(size);
		}
		else if (size != 0U)
		{
			ptr = @new(size);
		}
		else
		{
			ptr = null;
		}
		return (dp.discovery.MediaCategoryInfo*)ptr;
	}

	internal unsafe static void MediaCategoryInfoDeallocate(std.MediaCategoryInfoContainer* t, dp.discovery.MediaCategoryInfo* _Ptr, uint _Count)
	{
		gnc((void*)_Ptr, _Count * 48U);
	}

	/// <summary>
	/// Follows the same Buy pattern for 48-byte elements, with ito called over the 89478485 cap; 2
	/// items give end = ptr + 96.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool MediaCategoryInfoVectorBuy(std.MediaCategoryInfoVector* t, uint _Newcapacity)
	{
		*(int*)t = 0;
		*(int*)((long)t + 4L) = 0;
		*(int*)((long)t + 8L) = 0;
		bool result;
		if (_Newcapacity == 0U)
		{
			result = false;
		}
		else
		{
			if (_Newcapacity > 89478485U)
			{
				ito();
			}
			dp.discovery.MediaCategoryInfo* ptr = MediaCategoryInfoAllocate((std.MediaCategoryInfoContainer*)t, _Newcapacity);
			*(int*)t = (int)ptr;
			*(int*)((long)t + 4L) = (int)ptr;
			*(int*)((long)t + 8L) = (int)((long)_Newcapacity * 48L + (long)ptr);
			result = true;
		}
		return result;
	}

	internal unsafe static dp.discovery.MediaCategoryInfo* MediaCategoryInfoUnfancy(dp.discovery.MediaCategoryInfo* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void MediaServiceAccessorDestroy(dp.discovery.MediaServiceAccessor* t)
	{
		hrl((dp.discovery.PrinterInfo*)((long)t + 4L));
	}

	/// <summary>
	/// Has the same forwarding shape as the device accessor queries, using hjh() and hjj to fill
	/// calibInfo.
	/// </summary>
	internal unsafe static dp.Result MediaServiceAccessorGetCalibrationInfo(dp.discovery.MediaServiceAccessor* t, dp.discovery.CommunicationOption* option, std.CalibrationInfo* calibInfo)
	{
		return hjj(hjh(), lbj((dp.discovery.ServiceAccessorBase*)t), option, calibInfo);
	}

	internal unsafe static void PrinterSharedPtrDestroy(std.PrinterSharedPtr* t)
	{
		iuu(t);
	}

	/// <summary>
	/// The node wraps one pointer as its first word; NodeDestroy passes that word to lcx together
	/// with lcs().
	/// </summary>
	internal unsafe static dp.discovery.Node* NodeConstruct(dp.discovery.Node* t, void* pNode)
	{
		*(int*)t = (int)pNode;
		return t;
	}

	internal unsafe static void NodeDestroy(dp.discovery.Node* t)
	{
		lcx(lcs(), *(int*)t);
	}

	/// <summary>
	/// Function and FunctionBase both pass the same object to ivw; the Function version casts to
	/// its base first.
	/// </summary>
	internal unsafe static void FunctionDestroy(std.Function* t)
	{
		ivw((std.FunctionBase*)t);
	}

	internal unsafe static void FunctionBaseDestroy(std.FunctionBase* t)
	{
		ivw(t);
	}

	/// <summary>
	/// Returns true only when ldj returns 0 for the node handle, name and value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NodeSetAttribute(dp.discovery.Node* t, std.WString* attributeName, std.WString* attirbuteValue)
	{
		int result;
		if (0 == ldj(lcs(), *(int*)t, attributeName, attirbuteValue))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Uses the same success rule with ldl; valueIsCDATA is passed through unchanged as an int.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NodeSetElementValue(dp.discovery.Node* t, std.WString* elementValue, int valueIsCDATA)
	{
		int result;
		if (0 == ldl(lcs(), *(int*)t, elementValue, valueIsCDATA))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	/// <summary>
	/// Walks [first, last) four bytes at a time and calls gwm for each non-null slot, then hands
	/// the old block and its byte capacity to gnc. With no old storage, both steps are skipped. The
	/// new array is installed last: _Newsize 3 and _Newcapacity 6 give last = _Newvec + 12 and end
	/// = _Newvec + 24.
	/// </summary>
	internal unsafe static void NodePointerVectorChangeArray(std.NodePointerVector* t, std.NodePointer* _Newvec, uint _Newsize, uint _Newcapacity)
	{
		uint first = (uint)(*(int*)t);
		if (first != 0U)
		{
			std.NodePointer* last = (std.NodePointer*)(*(int*)((long)t + 4L));
			std.NodePointer* current = (std.NodePointer*)first;
			if (current != last)
			{
				do
				{
					int node = *(int*)current;
					if (node != 0)
					{
						gwm((std.LinkedNode*)current, node);
					}
					current = (std.NodePointer*)((long)current + 4L);
				}
				while (current != last);
			}
			first = (uint)(*(int*)t);
			gnc((void*)first, (uint)((int)((uint)(*(int*)((long)t + 8L)) - first) >> 2 << 2));
		}
		*(int*)t = (int)_Newvec;
		*(int*)((long)t + 4L) = (int)((long)_Newsize * 4L + (long)_Newvec);
		*(int*)((long)t + 8L) = (int)((long)_Newcapacity * 4L + (long)_Newvec);
	}

	/// <summary>
	/// Applies 1.5× growth to 4-byte node pointers under the 1073741823 cap. Capacity 1 has a half
	/// of 0, so it proposes 1, and any larger request wins.
	/// </summary>
	internal unsafe static uint NodePointerVectorCalculateGrowth(std.NodePointerVector* t, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((long)t + 8L) - *(int*)t >> 2);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 1073741823U - half)
		{
			result = _Newsize;
		}
		else
		{
			uint geometric = half + capacity;
			if (geometric >= _Newsize)
			{
				result = geometric;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// ivp is called above the cap; otherwise ivx grows the storage.
	/// </summary>
	internal unsafe static void NodePointerVectorReserve(std.NodePointerVector* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)(*(int*)((long)t + 8L) - *(int*)t >> 2))
		{
			if (_Newcapacity > 1073741823U)
			{
				ivp();
			}
			ivx(t, _Newcapacity);
		}
	}

	/// <summary>
	/// Copies the three words and zeroes the source, so the moved-from vector is empty and no block
	/// is held by two vectors. HubPortMapVector and HubInfoVector use the same move.
	/// </summary>
	internal unsafe static std.NodePointerVector* NodePointerVectorMoveConstruct(std.NodePointerVector* t, std.NodePointerVector* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)((long)t + 4L) = *(int*)((long)_Right + 4L);
		*(int*)((long)t + 8L) = *(int*)((long)_Right + 8L);
		*(int*)_Right = 0;
		*(int*)((long)_Right + 4L) = 0;
		*(int*)((long)_Right + 8L) = 0;
		return t;
	}

	internal unsafe static std.NodePointer* NodePointerAllocate(std.NodePointerVal* t, uint _Count)
	{
		uint size = _Count << 2;
		void* ptr;
		if (1073741823U < _Count)
		{
			size = uint.MaxValue;
			ptr = gnf(size);
		}
		else if (size >= 4096U)
		{
			ptr = gnf(size);
		}
		else if (size != 0U)
		{
			ptr = @new(size);
		}
		else
		{
			ptr = null;
		}
		return (std.NodePointer*)ptr;
	}

	/// <summary>
	/// The source pointer is read before _Right is cleared, so the pointer survives even when t and
	/// _Right are the same slot.
	/// </summary>
	internal unsafe static std.NodePointer* NodePointerMove(std.NodePointer* t, std.NodePointer* _Right)
	{
		dp.discovery.Node* ptr = (dp.discovery.Node*)(*(int*)_Right);
		*(int*)_Right = 0;
		*(int*)t = (int)ptr;
		return t;
	}

	/// <summary>
	/// iwh builds the callable into t's storage. If it does not complete, the finally block calls
	/// the two-pointer delete on that storage and the exception continues. impl is stored at offset
	/// 36 only after success.
	/// </summary>
	internal unsafe static void FunctionReset(std.FunctionBase* t, std.FunctionCallable* _Val)
	{
		std.FunctionImpl* impl;
		void* storage = (void*)t;
		std.FunctionImpl* target = (std.FunctionImpl*)t;
		bool constructed = false;
		try
		{
			impl = iwh((std.FunctionImpl*)t, _Val);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, storage);
			}
		}
		*(int*)((long)t + 36L) = (int)impl;
	}

	/// <summary>
	/// Deletes 16 bytes only when _Dealloc is true; with false, nothing happens.
	/// </summary>
	internal unsafe static void FunctionImplDeleteThis(std.FunctionImpl* t, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete((void*)t, 16U);
		}
	}

	/// <summary>
	/// The callable sits 4 bytes into the FunctionImpl; Get, Copy, Move and DoCall all use that
	/// offset.
	/// </summary>
	internal unsafe static void* FunctionImplGet(std.FunctionImpl* t)
	{
		return (void*)((long)t + 4L);
	}

	/// <summary>
	/// Copy uses iwh and Move uses iwi to build a new object at _Where from the callable at offset
	/// 4. Both use the same finally cleanup on failure as FunctionReset and return the new object
	/// as the base type.
	/// </summary>
	internal unsafe static std.FunctionImplBase* FunctionImplCopy(std.FunctionImpl* t, void* _Where)
	{
		std.FunctionImpl* impl;
		std.FunctionImpl* target = (std.FunctionImpl*)_Where;
		bool constructed = false;
		try
		{
			impl = iwh((std.FunctionImpl*)_Where, (std.FunctionCallable*)((long)t + 4L));
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, _Where);
			}
		}
		return (std.FunctionImplBase*)impl;
	}

	internal unsafe static std.FunctionImplBase* FunctionImplMove(std.FunctionImpl* t, void* _Where)
	{
		std.FunctionImpl* impl;
		std.FunctionImpl* target = (std.FunctionImpl*)_Where;
		bool constructed = false;
		try
		{
			impl = iwi((std.FunctionImpl*)_Where, (std.FunctionCallable*)((long)t + 4L));
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, _Where);
			}
		}
		return (std.FunctionImplBase*)impl;
	}

	/// <summary>
	/// Forwards the four argument pointers unchanged to iwk and returns its Result.
	/// </summary>
	internal unsafe static dp.Result FunctionImplDoCall(std.FunctionImpl* t, void** first, char** second, uint* third, uint** fourth)
	{
		return iwk((std.FunctionCallable*)((long)t + 4L), first, second, third, fourth);
	}

	internal unsafe static std.PrinterInfoPtrVector* PrinterInfoPtrVectorPairConstruct(std.PrinterInfoPtrVector* t, std._Exact_args_t exactArgs, std.PrinterInfoPtr* _This_arg)
	{
		return t;
	}

	/// <summary>
	/// Stores the arguments in reverse order: fourth at offset 0, third at 4, second at 8 and
	/// _This_arg at 12.
	/// </summary>
	internal unsafe static std.ArgumentTuple* ArgumentTupleConstruct(std.ArgumentTuple* t, std._Exact_args_t exactArgs, void** _This_arg, char** second, uint* third, uint** fourth)
	{
		*(int*)t = (int)fourth;
		*(int*)((long)t + 4L) = (int)third;
		*(int*)((long)t + 8L) = (int)second;
		*(int*)((long)t + 12L) = (int)_This_arg;
		return t;
	}

	/// <summary>
	/// Returns a raw read of the field at offset 12 as unsigned.
	/// </summary>
	internal unsafe static uint OptionalRetrySettingGetUInt12(dp.discovery.OptionalRetrySetting* t)
	{
		return (uint)(*(int*)((long)t + 12L));
	}

	/// <summary>
	/// Equal pointers short-circuit to true. Otherwise the leading string is compared through
	/// WStringEquals first, then the byte at offset 24 and the int at offset 28, and &amp;&amp;
	/// stops at the first mismatch.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PaperInfoEquals(dp.discovery.PaperInfo* t, dp.discovery.PaperInfo* other)
	{
		bool result;
		if (t == other)
		{
			result = true;
		}
		else
		{
			int equal;
			if (WStringEquals((std.WString*)t, (8U > *(uint*)((long)other + 20L)) ? (char*)other : *(char**)other) && *(byte*)((long)t + 24L) == *(byte*)((long)other + 24L) && *(int*)((long)t + 28L) == *(int*)((long)other + 28L))
			{
				equal = 1;
			}
			else
			{
				equal = 0;
			}
			result = (equal != 0);
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PaperInfoNotEquals(dp.discovery.PaperInfo* t, dp.discovery.PaperInfo* other)
	{
		return !PaperInfoEquals(t, other);
	}

	/// <summary>
	/// Reads the byte at offset 24, which PaperInfoEquals also compares, as a bool.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PaperInfoHasFlag(dp.discovery.PaperInfo* t)
	{
		return *(byte*)((long)t + 24L) != 0;
	}

	internal unsafe static std.HubPortMapVector* HubPortMapVectorMoveConstruct(std.HubPortMapVector* t, std.HubPortMapVector* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)((long)t + 4L) = *(int*)((long)_Right + 4L);
		*(int*)((long)t + 8L) = *(int*)((long)_Right + 8L);
		*(int*)_Right = 0;
		*(int*)((long)_Right + 4L) = 0;
		*(int*)((long)_Right + 8L) = 0;
		return t;
	}

	/// <summary>
	/// Gives bounds-checked access to 24-byte strings: the size is (last - first) / 24, and iyn is
	/// called when _Pos is not below it. With 3 strings, _Pos 2 returns first + 48 and _Pos 3
	/// reaches iyn.
	/// </summary>
	internal unsafe static std.WString* WStringVectorAt(std.WStringVector* t, uint _Pos)
	{
		int first = *(int*)t;
		if ((uint)((*(int*)((long)t + 4L) - first) / 24) <= _Pos)
		{
			iyn();
		}
		return (std.WString*)((int)(_Pos * 24U) + first);
	}

	/// <summary>
	/// Applies 1.5× growth to 36-byte hub infos, capped at 119304647 (× 36 = 4294967292); capacity
	/// 4 proposes 6.
	/// </summary>
	internal unsafe static uint HubInfoVectorCalculateGrowth(std.HubInfoVector* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((long)t + 8L) - *(int*)t) / 36);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 119304647U - half)
		{
			result = _Newsize;
		}
		else
		{
			uint geometric = half + capacity;
			if (geometric >= _Newsize)
			{
				result = geometric;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Nothing happens when last already equals the end of storage. An empty vector with spare room
	/// goes to iap; otherwise iyq gets the current size, so 144 bytes of elements gives 4.
	/// </summary>
	internal unsafe static void HubInfoVectorShrinkToFit(std.HubInfoVector* t)
	{
		uint last = (uint)(*(int*)((long)t + 4L));
		bool hasSpareCapacity;
		if (*(int*)((long)t + 8L) == (int)last)
		{
			hasSpareCapacity = false;
		}
		else
		{
			hasSpareCapacity = true;
		}
		if (hasSpareCapacity)
		{
			uint first = (uint)(*(int*)t);
			if (first == last)
			{
				iap(t);
			}
			else
			{
				iyq(t, (uint)((int)(last - first) / 36));
			}
		}
	}

	/// <summary>
	/// ief is called above the 119304647 cap and iyq otherwise; ShrinkToFit reuses iyq with the
	/// current size.
	/// </summary>
	internal unsafe static void HubInfoVectorReserve(std.HubInfoVector* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)((*(int*)((long)t + 8L) - *(int*)t) / 36))
		{
			if (_Newcapacity > 119304647U)
			{
				ief();
			}
			iyq(t, _Newcapacity);
		}
	}

	internal unsafe static std.HubInfoVector* HubInfoVectorMoveConstruct(std.HubInfoVector* t, std.HubInfoVector* _Right)
	{
		*(int*)t = *(int*)_Right;
		*(int*)((long)t + 4L) = *(int*)((long)_Right + 4L);
		*(int*)((long)t + 8L) = *(int*)((long)_Right + 8L);
		*(int*)_Right = 0;
		*(int*)((long)_Right + 4L) = 0;
		*(int*)((long)_Right + 8L) = 0;
		return t;
	}

	/// <summary>
	/// Hash buckets are 32 bytes wide, so capacity is (end - first) &gt;&gt; 5 and the cap is
	/// 134217727 (× 32 = 4294967264).
	/// </summary>
	internal unsafe static uint HashBucketVectorCalculateGrowth(std.HashBucketVector* t, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((long)t + 8L) - *(int*)t >> 5);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 134217727U - half)
		{
			result = _Newsize;
		}
		else
		{
			uint geometric = half + capacity;
			if (geometric >= _Newsize)
			{
				result = geometric;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// iei is called above the cap; otherwise iys grows the storage.
	/// </summary>
	internal unsafe static void HashBucketVectorReserve(std.HashBucketVector* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)(*(int*)((long)t + 8L) - *(int*)t >> 5))
		{
			if (_Newcapacity > 134217727U)
			{
				iei();
			}
			iys(t, _Newcapacity);
		}
	}

	internal unsafe static std.HubInfoIterator* HubInfoVectorEnd(std.HubInfoVector* t, std.HubInfoIterator* result)
	{
		*(int*)result = *(int*)((long)t + 4L);
		return result;
	}

	internal unsafe static std.HubInfoIterator* HubInfoVectorBegin(std.HubInfoVector* t, std.HubInfoIterator* result)
	{
		*(int*)result = *(int*)t;
		return result;
	}

	internal unsafe static std.HubInfoIterator* HubInfoIteratorConstruct(std.HubInfoIterator* t, dp.discovery.HubNode* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)t = (int)_Parg;
		return t;
	}

	/// <summary>
	/// Hub port maps are 40 bytes wide with a cap of 107374182 (× 40 = 4294967280); capacity 20
	/// proposes 30.
	/// </summary>
	internal unsafe static uint HubPortMapVectorCalculateGrowth(std.HubPortMapVector* t, uint _Newsize)
	{
		uint capacity = (uint)((*(int*)((long)t + 8L) - *(int*)t) / 40);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 107374182U - half)
		{
			result = _Newsize;
		}
		else
		{
			uint geometric = half + capacity;
			if (geometric >= _Newsize)
			{
				result = geometric;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// Network printer infos share the 32-byte stride and the 134217727 cap with the hash buckets.
	/// </summary>
	internal unsafe static uint NetworkPrinterInfoVectorCalculateGrowth(std.NetworkPrinterInfoVector* t, uint _Newsize)
	{
		uint capacity = (uint)(*(int*)((long)t + 8L) - *(int*)t >> 5);
		uint half = capacity >> 1;
		uint result;
		if (capacity > 134217727U - half)
		{
			result = _Newsize;
		}
		else
		{
			uint geometric = half + capacity;
			if (geometric >= _Newsize)
			{
				result = geometric;
			}
			else
			{
				result = _Newsize;
			}
		}
		return result;
	}

	/// <summary>
	/// hlo is called above the cap; otherwise izq grows the storage.
	/// </summary>
	internal unsafe static void NetworkPrinterInfoVectorReserve(std.NetworkPrinterInfoVector* t, uint _Newcapacity)
	{
		if (_Newcapacity > (uint)(*(int*)((long)t + 8L) - *(int*)t >> 5))
		{
			if (_Newcapacity > 134217727U)
			{
				hlo();
			}
			izq(t, _Newcapacity);
		}
	}

	/// <summary>
	/// iwp constructs the PaperInfo at _Ptr from t. If it fails, finally calls the two-pointer
	/// delete on _Ptr and the exception propagates.
	/// </summary>
	internal unsafe static void PaperInfoConstructAt(std.PaperInfoAllocatorPair* allocator, dp.discovery.PaperInfo* _Ptr, paperData* t)
	{
		dp.discovery.PaperInfo* target = _Ptr;
		bool constructed = false;
		try
		{
			iwp(_Ptr, t);
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)target, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// The three vector destructors cast to their storage type and forward to jcx, jcw and jcv.
	/// </summary>
	internal unsafe static void CharVectorDestroy(std.CharVector* t)
	{
		jcx((std.CharVectorStorage*)t);
	}

	internal unsafe static void WCharVectorDestroy(std.WCharVector* t)
	{
		jcw((std.WCharVectorStorage*)t);
	}

	internal unsafe static void UShortVectorDestroy(std.UShortVector* t)
	{
		jcv((std.UShortVectorStorage*)t);
	}
}
