/*
 * Hands out and releases raw native arrays of fixed-size elements, and gives thin typed wrappers
 * over handles, destroy routines and library loading. Each Allocate* method multiplies the element
 * count by a fixed byte size and rejects counts whose product would wrap. Requests below 4096
 * bytes go to @new and larger ones to hvk. The matching Free* passes the same count-times-size to
 * hvh, so a block must be freed with the count it was allocated with. Document and Node keep a
 * 64-bit handle in their first 8 bytes, which is passed together with mjg() to the mj* routines.
 * LoadComLibrary and UnloadComLibrary share one handle slot that is null whenever no library is
 * held.
 */
using System.Runtime.InteropServices;
using Interop.Layouts;

internal partial class Module1
{
	internal static unsafe dp.discovery.PaperPathInfo* AllocatePaperEntries(PaperEntryAllocator* self, ulong _Count)
	{
		// Computed before the guard; for counts past the limit this product has wrapped and is
		// never used.
		ulong size = _Count * 48uL;
		void* memory;
		if (384307168202282325uL < _Count)
		{
			// Asks hvk for ulong.MaxValue bytes instead of the wrapped product, so an oversized
			// count never becomes a smaller request than the caller asked for.
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			// A zero count returns null without allocating anything.
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (dp.discovery.PaperPathInfo*)memory;
	}

	/// <summary>
	/// Releases a block from AllocatePaperEntries; _Count must equal the allocation count, because
	/// hvh receives the same count times 48 bytes.
	/// </summary>
	internal static unsafe void FreePaperEntries(PaperEntryAllocator* self, dp.discovery.PaperPathInfo* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 48uL);
	}

	/// <summary>
	/// Same scheme as AllocatePaperEntries for 40-byte entries; the limit is (2^64-1)/40 rounded
	/// down.
	/// </summary>
	internal static unsafe dp.discovery.PlatenInfo* AllocateFormatEntries(FormatEntryAllocator* self, ulong _Count)
	{
		ulong size = _Count * 40uL;
		void* memory;
		if (461168601842738790uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (dp.discovery.PlatenInfo*)memory;
	}

	/// <summary>
	/// Frees a block from AllocateFormatEntries with the same count-times-40 byte size it was
	/// allocated with.
	/// </summary>
	internal static unsafe void FreeFormatEntries(FormatEntryAllocator* self, dp.discovery.PlatenInfo* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 40uL);
	}

	/// <summary>
	/// Returns (2^64-1)/4 rounded down, the same bound the 4-byte allocators use as their count
	/// limit; self is not read.
	/// </summary>
	internal static unsafe ulong GetMaxWidthCount(NativeRecord054* self)
	{
		return 4611686018427387903uL;
	}

	internal static unsafe PrinterDriver.RollMediaWidth* AllocateRollMediaWidths(RollWidthAllocator* self, ulong _Count)
	{
		ulong size = _Count * 4uL;
		void* memory;
		if (4611686018427387903uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (PrinterDriver.RollMediaWidth*)memory;
	}

	/// <summary>
	/// Frees with count times 4 bytes, matching AllocateRollMediaWidths.
	/// </summary>
	internal static unsafe void FreeRollMediaWidths(RollWidthAllocator* self, PrinterDriver.RollMediaWidth* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 4uL);
	}

	/// <summary>
	/// Returns (2^64-1)/64 rounded down, the count limit of the 64-byte allocators such as
	/// AllocateMarkerEntries; self is not read.
	/// </summary>
	internal static unsafe ulong GetMaxItemCount(NativeRecord012* self)
	{
		return 288230376151711743uL;
	}

	internal static unsafe dp.discovery.PowerSaveInfo* AllocateMarkerEntries(MarkerAllocator* self, ulong _Count)
	{
		ulong size = _Count * 64uL;
		void* memory;
		if (288230376151711743uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (dp.discovery.PowerSaveInfo*)memory;
	}

	/// <summary>
	/// Frees with count times 64 bytes, matching AllocateMarkerEntries.
	/// </summary>
	internal static unsafe void FreeMarkerEntries(MarkerAllocator* self, dp.discovery.PowerSaveInfo* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 64uL);
	}

	/// <summary>
	/// Does nothing; neither argument is read.
	/// </summary>
	internal static unsafe void ReleaseAllocator(QueueSlotL* self, HdAllocator* _Al)
	{
	}

	/// <summary>
	/// This Get* accessor and the ones after it return their argument unchanged, only giving the
	/// element address its typed form.
	/// </summary>
	internal static unsafe dp.discovery.InputBinStatusInfo* GetInputBinStatusInfo(dp.discovery.InputBinStatusInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe dp.discovery.WasteInkInfo* GetWasteInkInfo(dp.discovery.WasteInkInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe dp.discovery.MarkerInfo* GetMarkerInfo(dp.discovery.MarkerInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe dp.discovery.StatusDetailInfo* GetStatusDetailInfo(dp.discovery.StatusDetailInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe dp.discovery.SupplyInfo* GetServiceEntry(dp.discovery.SupplyInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe dp.discovery.MediaSupportInfo* GetServiceRecord(dp.discovery.MediaSupportInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe dp.discovery.PrinterInfoBlock* GetStatusEntry(dp.discovery.PrinterInfoBlock* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe dp.discovery.PaperPathInfo* GetPaperEntry(dp.discovery.PaperPathInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe dp.discovery.PlatenInfo* GetFormatEntry(dp.discovery.PlatenInfo* _Ptr)
	{
		return _Ptr;
	}

	internal static unsafe dp.discovery.PowerSaveInfo* GetMarkerEntry(dp.discovery.PowerSaveInfo* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Forwards the element to jpn; the allocator argument is not read.
	/// </summary>
	internal static unsafe void DestroyMarkerInfo(nk* allocator, dp.discovery.MarkerInfo* _Ptr)
	{
		jpn(_Ptr);
	}

	/// <summary>
	/// Does nothing; the element is left as it is.
	/// </summary>
	internal static unsafe void DestroyServiceEntry(ok* allocator, dp.discovery.SupplyInfo* _Ptr)
	{
	}

	/// <summary>
	/// Reinterprets the record as NativeRecord050 and hands it to jpw, the same routine
	/// DestroyServiceRecordNode and DestroyPrintNode call.
	/// </summary>
	internal static unsafe void DestroyServiceRecord(om* allocator, dp.discovery.MediaSupportInfo* _Ptr)
	{
		jpw((NativeRecord050*)_Ptr);
	}

	internal static unsafe void DestroyServiceEntryNode(dp.discovery.SupplyInfo* self)
	{
	}

	internal static unsafe void DestroyServiceRecordNode(dp.discovery.MediaSupportInfo* self)
	{
		jpw((NativeRecord050*)self);
	}

	internal static unsafe void DestroyGeometryNode(Printing.geometry.LongPoint* self)
	{
	}

	internal static unsafe void DestroyPrintNode(NativeRecord050* self)
	{
		jpw(self);
	}

	/// <summary>
	/// Reinterprets the 24-byte block as po, the receiver type that AllocateColorModeIntents and
	/// FreeColorModeIntents take.
	/// </summary>
	internal static unsafe po* GetPrintNode(Block24Bytes38* self)
	{
		return (po*)self;
	}

	/// <summary>
	/// Frees with count times 4 bytes, matching AllocateColorModeIntents.
	/// </summary>
	internal static unsafe void FreeColorModeIntents(po* self, PrinterDriver.PrintColorModeIntent* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 4uL);
	}

	/// <summary>
	/// Returns the same 4-byte count bound that AllocateColorModeIntents checks.
	/// </summary>
	internal static unsafe ulong GetMaxColorModeIntentCount(NativeRecord050* self)
	{
		return 4611686018427387903uL;
	}

	/// <summary>
	/// Same scheme as AllocateRollMediaWidths for 4-byte color mode intents.
	/// </summary>
	internal static unsafe PrinterDriver.PrintColorModeIntent* AllocateColorModeIntents(po* self, ulong _Count)
	{
		ulong size = _Count * 4uL;
		void* memory;
		if (4611686018427387903uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (PrinterDriver.PrintColorModeIntent*)memory;
	}

	internal static unsafe void DestroyRetrySetting(dp.discovery.RetrySetting* self)
	{
	}

	/// <summary>
	/// Loads the library named by fileName into the caller's handle slot unless the slot already
	/// holds one. It returns OK both for a fresh load and for an existing handle.
	/// </summary>
	internal static unsafe PrinterDriver.Result LoadComLibrary(dp.discovery.ComLibWrapperBase* self, char* fileName, HINSTANCE__** hLibrary)
	{
		if (fileName == null)
		{
			// A null name is reported as MEMORY_ERROR, and the slot is not touched.
			return PrinterDriver.Result.MEMORY_ERROR;
		}
		// An existing handle is kept, so repeated calls load the library only once.
		if (*hLibrary == null)
		{
			// The result is stored before the null check, so after a failed load the slot is null
			// again and a later call will retry.
			HINSTANCE__* library = LoadLibraryW(fileName);
			*hLibrary = library;
			if (library == null)
			{
				return PrinterDriver.Result.NOT_FOUND_LIBRARY;
			}
		}
		return PrinterDriver.Result.OK;
	}

	/// <summary>
	/// Frees the library held in the slot, if any.
	/// </summary>
	internal static unsafe void UnloadComLibrary(dp.discovery.ComLibWrapperBase* self, HINSTANCE__** hLibrary)
	{
		HINSTANCE__* library = *hLibrary;
		if (library != null)
		{
			// Clearing the slot makes a second call a no-op and lets LoadComLibrary load again
			// afterwards.
			FreeLibrary(library);
			*hLibrary = null;
		}
	}

	/// <summary>
	/// Maps a raw status code onto PrinterDriver.Result.
	/// </summary>
	internal static PrinterDriver.Result ConvertPipsResult(uint pipsResult)
	{
		switch (pipsResult)
		{
		case 0u:
		case 2u:
		case 3u:
		case 4u:
		case 5u:
		case 6u:
		case 7u:
		case 8u:
		case 9u:
		case 10u:
		case 11u:
		case 12u:
		case 13u:
		case 14u:
		case 15u:
		case 16u:
		case 17u:
		case 18u:
		case 19u:
		case 20u:
		case 21u:
		case 22u:
		case 23u:
		case 28u:
		case 29u:
		case 30u:
		case 31u:
		case 32u:
		case 33u:
		case 34u:
		case 35u:
		case 3001u:
		case 3002u:
		case 3003u:
		case 3004u:
		case 3005u:
		case 3006u:
		case 3007u:
		case 3008u:
		case 3009u:
		case 3010u:
			// The codes listed above keep their numeric value.
			return (PrinterDriver.Result)pipsResult;
		case 25u:
		case 26u:
		case 27u:
			// These three codes shift down by one: 25 becomes 24, 26 becomes 25 and 27 becomes 26.
			return (PrinterDriver.Result)(pipsResult - 1u);
		default:
			// Every other code gives GENERAL_ERROR_UNKNOWN_ERROR. That includes 1, 24, 36 through
			// 3000 and anything above 3010.
			return PrinterDriver.Result.GENERAL_ERROR_UNKNOWN_ERROR;
		}
	}

	/// <summary>
	/// Forwards the record to jqw.
	/// </summary>
	internal static unsafe void DestroyPrintRecord(NativeRecord021* self)
	{
		jqw(self);
	}

	/// <summary>
	/// Frees with count times 24 bytes, matching AllocateOptionalRetrySettings.
	/// </summary>
	internal static unsafe void FreeOptionalRetrySettings(RetryAllocator* self, dp.discovery.OptionalRetrySetting* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 24uL);
	}

	internal static unsafe dp.discovery.OptionalRetrySetting* GetOptionalRetrySetting(dp.discovery.OptionalRetrySetting* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Same scheme for 24-byte entries; the limit is (2^64-1)/24 rounded down.
	/// </summary>
	internal static unsafe dp.discovery.OptionalRetrySetting* AllocateOptionalRetrySettings(RetryAllocator* self, ulong _Count)
	{
		ulong size = _Count * 24uL;
		void* memory;
		if (768614336404564650uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (dp.discovery.OptionalRetrySetting*)memory;
	}

	/// <summary>
	/// Zeroes the first 32-bit field, the same field InitCustomRollPaperWidth sets to a given
	/// width.
	/// </summary>
	internal static unsafe dp.discovery.CustomRollPaperInfo* InitCustomRollPaper(dp.discovery.CustomRollPaperInfo* self)
	{
		*(uint*)self = 0u;
		return self;
	}

	/// <summary>
	/// Stores width_100mm unchanged in the first 32-bit field and returns self for chaining.
	/// </summary>
	internal static unsafe dp.discovery.CustomRollPaperInfo* InitCustomRollPaperWidth(dp.discovery.CustomRollPaperInfo* self, uint width_100mm)
	{
		*(uint*)self = width_100mm;
		return self;
	}

	/// <summary>
	/// Resolves the base accessor through mhw, then passes it with iqj() and the arguments to iqm.
	/// The result code comes back unchanged.
	/// </summary>
	internal static unsafe PrinterDriver.Result GetDeviceMacAddresses(dp.discovery.DeviceServiceAccessor* self, dp.discovery.CommunicationOption* option, NativeRecord017* macAddressList)
	{
		return iqm(iqj(), mhw((dp.discovery.ServiceAccessorBase*)self), option, macAddressList);
	}

	/// <summary>
	/// Follows the same pattern as GetDeviceMacAddresses, with iqp filling isEnabled.
	/// </summary>
	internal static unsafe PrinterDriver.Result IsDeviceEnabled(dp.discovery.DeviceServiceAccessor* self, dp.discovery.CommunicationOption* option, bool* isEnabled)
	{
		return iqp(iqj(), mhw((dp.discovery.ServiceAccessorBase*)self), option, isEnabled);
	}

	/// <summary>
	/// Passes the handle held in the document's first 8 bytes to mjk, along with mjg().
	/// </summary>
	internal static unsafe void ReleaseDocument(dp.discovery.Document* self)
	{
		mjk(mjg(), *(long*)self);
	}

	/// <summary>
	/// The status from mju is cast to Result and written through errorCode rather than returned.
	/// </summary>
	internal static unsafe void SaveDocument(dp.discovery.Document* self, PrintPurposeIterator* filePath, PrinterDriver.Result* errorCode)
	{
		*errorCode = (PrinterDriver.Result)mju(mjg(), *(long*)self, filePath);
	}

	/// <summary>
	/// Copies the first 8 bytes of self into result and returns result.
	/// </summary>
	internal static unsafe Block8Bytes05* CopyItemAllocator(NativeRecord012* self, Block8Bytes05* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// Same scheme for 40-byte queue nodes; AllocateListNodes and AllocateNodeEntries below repeat
	/// it for their own 40-byte types.
	/// </summary>
	internal static unsafe Record40Victor* AllocateQueueNodes(QueueAllocator* self, ulong _Count)
	{
		ulong size = _Count * 40uL;
		void* memory;
		if (461168601842738790uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Record40Victor*)memory;
	}

	internal static unsafe Record40Uniform* AllocateListNodes(ListAllocator* self, ulong _Count)
	{
		ulong size = _Count * 40uL;
		void* memory;
		if (461168601842738790uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Record40Uniform*)memory;
	}

	internal static unsafe Record40Xray* AllocateNodeEntries(NodeAllocator* self, ulong _Count)
	{
		ulong size = _Count * 40uL;
		void* memory;
		if (461168601842738790uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Record40Xray*)memory;
	}

	/// <summary>
	/// Forwards the pointer pair to jzd with a forward_iterator_tag, which picks the
	/// forward-iterator overload.
	/// </summary>
	internal static unsafe void CopyRollMediaWidths(NativeRecord054* self, PrinterDriver.RollMediaWidth* _First, PrinterDriver.RollMediaWidth* _Last)
	{
		jzd(self, _First, _Last, default(forward_iterator_tag));
	}

	/// <summary>
	/// Reinterprets the media info as NativeRecord019 and hands it to kae together with newInfos;
	/// DestroyMediaInfos releases the same type through kai.
	/// </summary>
	internal static unsafe void AssignMediaInfos(dp.discovery.MediaInfo* self, NativeRecord019* newInfos)
	{
		kae((NativeRecord019*)self, newInfos);
	}

	internal static unsafe rb* GetMediaCategoryBase(Block24Bytes15* self)
	{
		return (rb*)self;
	}

	internal static unsafe void DestroyMediaInfos(NativeRecord019* self)
	{
		kai(self);
	}

	/// <summary>
	/// Same scheme for 64-byte media category entries; FreeMediaCategoryEntries must get the same
	/// count.
	/// </summary>
	internal static unsafe dp.discovery.MediaCategoryInfo* AllocateMediaCategoryEntries(rb* self, ulong _Count)
	{
		ulong size = _Count * 64uL;
		void* memory;
		if (288230376151711743uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (dp.discovery.MediaCategoryInfo*)memory;
	}

	internal static unsafe void FreeMediaCategoryEntries(rb* self, dp.discovery.MediaCategoryInfo* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 64uL);
	}

	internal static unsafe dp.discovery.MediaCategoryInfo* GetMediaCategoryInfo(dp.discovery.MediaCategoryInfo* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Same accessor pattern as GetDeviceMacAddresses, using iro() and irq.
	/// </summary>
	internal static unsafe PrinterDriver.Result GetCalibrationInfo(dp.discovery.MediaServiceAccessor* self, dp.discovery.CommunicationOption* option, NativeRecord003* calibInfo)
	{
		return irq(iro(), mhw((dp.discovery.ServiceAccessorBase*)self), option, calibInfo);
	}

	internal static unsafe void DestroyIpNode(NativeRecord020* self)
	{
		kbe(self);
	}

	/// <summary>
	/// Stores the raw node pointer as the handle that ReleaseXmlNode, TrySetAttribute and
	/// TrySetElementValue later read from the first 8 bytes.
	/// </summary>
	internal static unsafe dp.discovery.Node* SetXmlNodeHandle(dp.discovery.Node* self, void* pNode)
	{
		*(long*)self = (long)pNode;
		return self;
	}

	internal static unsafe void ReleaseXmlNode(dp.discovery.Node* self)
	{
		// Passes the stored handle to mjl along with mjg(); the handle field itself is left
		// unchanged.
		mjl(mjg(), *(long*)self);
	}

	internal static unsafe void DestroyRfNode(rf* self)
	{
		kcg((StrokeBufferBlock*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TrySetAttribute(dp.discovery.Node* self, PrintPurposeIterator* attributeName, PrintPurposeIterator* attirbuteValue)
	{
		// Only OK gives true. Every other result code collapses to false, so the caller cannot
		// tell which error occurred.
		return mjy(mjg(), *(long*)self, attributeName, attirbuteValue) == PrinterDriver.Result.OK;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TrySetElementValue(dp.discovery.Node* self, PrintPurposeIterator* elementValue, int valueIsCDATA)
	{
		// valueIsCDATA is passed through as an int flag to mka; the result is reduced to true only
		// on OK.
		return mka(mjg(), *(long*)self, elementValue, valueIsCDATA) == PrinterDriver.Result.OK;
	}

	internal static unsafe void DestroyRiNode(StrokeBufferBlock* self)
	{
		kcg(self);
	}

	internal static unsafe Record8Lima* AllocateNodeArray(AllocatorFw* self, ulong _Count)
	{
		ulong size = _Count * 8uL;
		void* memory;
		if (2305843009213693951uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Record8Lima*)memory;
	}

	/// <summary>
	/// Transfers the stored node pointer from _Right to self and leaves _Right null, so only self
	/// refers to the node.
	/// </summary>
	internal static unsafe Record8Lima* MoveNodeArray(Record8Lima* self, Record8Lima* _Right)
	{
		// The pointer is read before _Right is zeroed. If self and _Right are the same slot, the
		// final write restores it.
		dp.discovery.Node* node = (dp.discovery.Node*)*(long*)_Right;
		*(long*)_Right = 0L;
		*(long*)self = (long)node;
		return self;
	}

	/// <summary>
	/// Frees the 32-byte object only when _Dealloc is true; otherwise nothing happens.
	/// </summary>
	internal static unsafe void DestroyRoNode(PaletteRecord* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc)
	{
		if (_Dealloc)
		{
			delete(self, 32uL);
		}
	}

	/// <summary>
	/// Returns self untouched; tag and _This_arg are not read.
	/// </summary>
	internal static unsafe rh* ConstructRhNode(rh* self, _Exact_args_t tag, rn* _This_arg)
	{
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PaperInfosDiffer(dp.discovery.PaperInfo* self, dp.discovery.PaperInfo* other)
	{
		// Negates kda, so the result is true exactly when kda reports the two paper infos as not
		// matching.
		return !kda(self, other);
	}

	internal static unsafe Block8Bytes04* CopyNeNode(NativeRecord010* self, Block8Bytes04* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// Stores _Parg as the first 8 bytes; _Pvector is not stored.
	/// </summary>
	internal static unsafe Block8Bytes04* InitRzNode(Block8Bytes04* self, dp.discovery.PaperPathInfo* _Parg, _Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Builds a PaperInfo in place at _Ptr from paperData through kcz.
	/// </summary>
	internal static unsafe void ConstructPaperInfoSafely(CastableJa* allocator, dp.discovery.PaperInfo* _Ptr, paperData* paperData)
	{
		dp.discovery.PaperInfo* memory = _Ptr;
		bool constructed = false;
		try
		{
			kcz(_Ptr, paperData);
			// Set only after kcz returns, so the finally block can tell a completed construction
			// from one that threw.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				// Runs only when kcz threw; the exception keeps propagating after this call.
				delete(memory, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// This Destroy* method and the ones after it each reinterpret self as another type and forward
	/// it to a single k* routine.
	/// </summary>
	internal static unsafe void DestroyTaNode(ta* self)
	{
		kji((Block16Slot06*)self);
	}

	internal static unsafe void DestroyTcNode(tc* self)
	{
		kjh((ve*)self);
	}

	internal static unsafe void DestroyTeNode(te* self)
	{
		kjg((vd*)self);
	}

	internal static unsafe void DestroyTgNode(tg* self)
	{
		kjf((vc*)self);
	}

	internal static unsafe void DestroyTiNode(ti* self)
	{
		kje((Block16Slot01*)self);
	}

	internal static unsafe void DestroyTkNode(tk* self)
	{
		kjd((va*)self);
	}

	internal static unsafe void DestroyTnNode(tn* self)
	{
		kjc((uz*)self);
	}

	internal static unsafe void DestroyTqNode(tq* self)
	{
		kjb((Block16Slot04*)self);
	}

	internal static unsafe void DestroyTsNode(ts* self)
	{
		kja((Block16Slot05*)self);
	}

	internal static unsafe void DestroyTuNode(tu* self)
	{
		kiz((Block16Slot02*)self);
	}

	internal static unsafe void DestroyTwNode(tw* self)
	{
		kiy((uv*)self);
	}

	internal static unsafe void DestroyTyNode(ty* self)
	{
		kix((uu*)self);
	}

	internal static unsafe void DestroyUaNode(ua* self)
	{
		kiw((ut*)self);
	}

	internal static unsafe void DestroyUcNode(uc* self)
	{
		kiv((Block16Slot03*)self);
	}

	internal static unsafe void DestroyUeNode(ue* self)
	{
		kiu((ur*)self);
	}

	internal static unsafe void DestroyUgNode(ug* self)
	{
		kit((uq*)self);
	}

	internal static unsafe void DestroyUiNode(ui* self)
	{
		kis((up*)self);
	}

	internal static unsafe void DestroyUkNode(uk* self)
	{
		kir((uo*)self);
	}

	internal static unsafe void DestroyUmNode(um* self)
	{
		kiq((un*)self);
	}

	internal static unsafe void ClearToNode(NativeRecord056* self)
	{
		// Forwards the record to klc.
		klc(self);
	}

	internal static unsafe void FreeVgBuffer(Block16Slot42* self)
	{
		// Frees the pointer held in the first field as 72 bytes, the per-node size
		// AllocateTreeNodes uses. The same line repeats for each Block16Slot type below.
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVhBuffer(Block16Slot37* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeViBuffer(Block16Slot38* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVjBuffer(Block16Slot31* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVkBuffer(Block16Slot32* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVlBuffer(Block16Slot45* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVmBuffer(Block16Slot30* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVnBuffer(Block16Slot34* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVoBuffer(Block16Slot33* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVpBuffer(Block16Slot44* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVqBuffer(Block16Slot47* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVrBuffer(Block16Slot46* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVsBuffer(Block16Slot40* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVtBuffer(Block16Slot41* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVuBuffer(Block16Slot43* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVvBuffer(Block16Slot39* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVwBuffer(Block16Slot36* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVxBuffer(Block16Slot35* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe void FreeVyBuffer(Block16Slot48* self)
	{
		hvh(*(void**)self, 72uL);
	}

	internal static unsafe Block8Slot76* CopyUnIterator(un* self, Block8Slot76* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot71* CopyUoIterator(uo* self, Block8Slot71* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot72* CopyUpIterator(up* self, Block8Slot72* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot65* CopyUqIterator(uq* self, Block8Slot65* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot66* CopyUrIterator(ur* self, Block8Slot66* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot79* CopyUsIterator(Block16Slot03* self, Block8Slot79* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot64* CopyUtIterator(ut* self, Block8Slot64* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot68* CopyUuIterator(uu* self, Block8Slot68* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot67* CopyUvIterator(uv* self, Block8Slot67* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot78* CopyUwIterator(Block16Slot02* self, Block8Slot78* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot81* CopyUxIterator(Block16Slot05* self, Block8Slot81* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot80* CopyUyIterator(Block16Slot04* self, Block8Slot80* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe wy* GetWxIterator(Block24Bytes43* self)
	{
		// Reinterprets the 24-byte block as wy, the receiver type that FreeColorAdjustments takes.
		return (wy*)self;
	}

	internal static unsafe Block8Slot74* CopyUzIterator(uz* self, Block8Slot74* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot75* CopyVaIterator(va* self, Block8Slot75* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot77* CopyVbIterator(Block16Slot01* self, Block8Slot77* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot73* CopyVcIterator(vc* self, Block8Slot73* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot70* CopyVdIterator(vd* self, Block8Slot70* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot69* CopyVeIterator(ve* self, Block8Slot69* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe Block8Slot82* CopyVfIterator(Block16Slot06* self, Block8Slot82* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe void FreeColorAdjustments(wy* self, dp.discovery.ColorAdjustment* _Ptr, ulong _Count)
	{
		// Frees with count times 4 bytes for 4-byte color adjustments.
		hvh(_Ptr, _Count * 4uL);
	}

	/// <summary>
	/// Stores the node pointer in the first 8 bytes; _Plist is not recorded, and the other
	/// Init*List methods below follow the same pattern.
	/// </summary>
	internal static unsafe Block8_076* InitYzList(Block8_076* self, Block72_034* _Pnode, Block16_118* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal static unsafe Block72_034* AllocateTreeNodes(TreeNodeAllocator* self, ulong _Count)
	{
		ulong size = _Count * 72uL;
		void* memory;
		if (256204778801521550uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Block72_034*)memory;
	}

	/// <summary>
	/// Frees with count times 72 bytes, matching AllocateTreeNodes.
	/// </summary>
	internal static unsafe void FreeTreeNodes(TreeNodeAllocator* self, Block72_034* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 72uL);
	}

	internal static unsafe Block8_071* InitZaList(Block8_071* self, Block72_029* _Pnode, Block16_113* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Repeats the 72-byte scheme of AllocateTreeNodes for Block72_029 nodes.
	/// </summary>
	internal static unsafe Block72_029* AllocateTreeNodes2(TreeNodeAllocator2* self, ulong _Count)
	{
		ulong size = _Count * 72uL;
		void* memory;
		if (256204778801521550uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Block72_029*)memory;
	}

	/// <summary>
	/// Frees with count times 72 bytes, matching AllocateTreeNodes2.
	/// </summary>
	internal static unsafe void FreeTreeNodes2(TreeNodeAllocator2* self, Block72_029* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 72uL);
	}

	internal static unsafe Block8_072* InitZbList(Block8_072* self, Block72_030* _Pnode, Block16_114* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Repeats the 72-byte scheme for Block72_030 nodes.
	/// </summary>
	internal static unsafe Block72_030* AllocateTreeNodes3(TreeNodeAllocator3* self, ulong _Count)
	{
		ulong size = _Count * 72uL;
		void* memory;
		if (256204778801521550uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Block72_030*)memory;
	}

	internal static unsafe void FreeTreeNodes3(TreeNodeAllocator3* self, Block72_030* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 72uL);
	}

	internal static unsafe Block8_065* InitZcList(Block8_065* self, Block72_023* _Pnode, Block16_107* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Repeats the 72-byte scheme for Block72_023 nodes.
	/// </summary>
	internal static unsafe Block72_023* AllocateTreeNodes4(TreeNodeAllocator4* self, ulong _Count)
	{
		ulong size = _Count * 72uL;
		void* memory;
		if (256204778801521550uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Block72_023*)memory;
	}

	internal static unsafe void FreeTreeNodes4(TreeNodeAllocator4* self, Block72_023* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 72uL);
	}

	internal static unsafe Block8_066* InitZdList(Block8_066* self, Block72_024* _Pnode, Block16_108* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Repeats the 72-byte scheme for Block72_024 nodes.
	/// </summary>
	internal static unsafe Block72_024* AllocateTreeNodes5(TreeNodeAllocator5* self, ulong _Count)
	{
		ulong size = _Count * 72uL;
		void* memory;
		if (256204778801521550uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Block72_024*)memory;
	}

	internal static unsafe void FreeTreeNodes5(TreeNodeAllocator5* self, Block72_024* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 72uL);
	}

	internal static unsafe Block8_079* InitZeList(Block8_079* self, Block72_037* _Pnode, Block16_121* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Repeats the 72-byte scheme for Block72_037 nodes.
	/// </summary>
	internal static unsafe Block72_037* AllocateTreeNodes6(TreeNodeAllocator6* self, ulong _Count)
	{
		ulong size = _Count * 72uL;
		void* memory;
		if (256204778801521550uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Block72_037*)memory;
	}

	internal static unsafe void FreeTreeNodes6(TreeNodeAllocator6* self, Block72_037* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 72uL);
	}

	internal static unsafe Block8_064* InitZfList(Block8_064* self, Block72_022* _Pnode, Block16_106* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Repeats the 72-byte scheme for Block72_022 nodes.
	/// </summary>
	internal static unsafe Block72_022* AllocateTreeNodes7(TreeNodeAllocator7* self, ulong _Count)
	{
		ulong size = _Count * 72uL;
		void* memory;
		if (256204778801521550uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Block72_022*)memory;
	}

	internal static unsafe void FreeTreeNodes7(TreeNodeAllocator7* self, Block72_022* _Ptr, ulong _Count)
	{
		hvh(_Ptr, _Count * 72uL);
	}

	internal static unsafe Block8_068* InitZgList(Block8_068* self, Block72_026* _Pnode, Block16_110* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Repeats the 72-byte scheme for Block72_026 nodes; freeing them must use the same count times
	/// 72 bytes.
	/// </summary>
	internal static unsafe Block72_026* AllocateTreeNodes8(TreeNodeAllocator8* self, ulong _Count)
	{
		ulong size = _Count * 72uL;
		void* memory;
		if (256204778801521550uL < _Count)
		{
			memory = hvk(ulong.MaxValue);
		}
		else if (size < 4096uL)
		{
			memory = (size != 0uL) ? @new(size) : null;
		}
		else
		{
			memory = hvk(size);
		}
		return (Block72_026*)memory;
	}
}
