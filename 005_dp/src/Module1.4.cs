/*
 * Moves and releases the driver's capability and status records, which are laid out as raw bytes
 * at fixed offsets and hold many 12-byte lists. Each list is three 32-bit address words: the start
 * of the elements, the end of the used elements and the end of the reserved buffer. huv, hux, huy
 * and hvf fill a whole record member by member. They hand each list to its own move routine and
 * copy plain bytes and ints directly. Each move routine releases the target's buffer, takes the
 * source's three words and zeroes the source, so the source record is left with empty lists. The
 * release routines clean up the used elements and then free the buffer, while the reserve routines
 * create an empty list with room for a given count.
 */
using System.Runtime.InteropServices;
using dp.discovery;
using std;

internal partial class Module1
{
	/// <summary>
	/// Fills target from source member by member and returns target. Lists handled by the move
	/// routines shown here (hxz, hxn, hxh, hxe, hxb, ryn, hxk, the status-reason lists and hvu) are
	/// moved rather than copied. After the call those members of source are empty, and target's
	/// earlier buffers have been released.
	/// </summary>
	internal unsafe static PrintCapabilityInfo* huv(PrintCapabilityInfo* target, PrintCapabilityInfo* source)
	{
		// The first 36 bytes are handled as an InputBinCapabilityInfo by hux before the members
		// that follow it.
		Module1.hux((InputBinCapabilityInfo*)target, (InputBinCapabilityInfo*)source);
		byte* to = (byte*)target;
		byte* from = (byte*)source;
		Module1.hki((PaperSource*)(to + 36), (PaperSource*)(from + 36));
		Module1.hxz((DeviceXYZList*)(to + 48), (DeviceXYZList*)(from + 48));
		// Only one byte is copied at 60 and at each of the other single-byte offsets below, so
		// each of these slots is carried as a one-byte value and the bytes up to the next member
		// are not copied.
		to[60] = from[60];
		Module1.huy((PaperSizeCapabilityInfo*)(to + 64), (PaperSizeCapabilityInfo*)(from + 64));
		Module1.hxn((PaperTrayRegistration*)(to + 212), (PaperTrayRegistration*)(from + 212));
		Module1.hxh((DdmMapList*)(to + 224), (DdmMapList*)(from + 224));
		to[236] = from[236];
		Module1.hxe((DdmMap*)(to + 240), (DdmMap*)(from + 240));
		// The byte at 252 is copied alone, while the bytes from 260 to 267 and from 276 to 283 are
		// copied as two 4-byte ints each.
		to[252] = from[252];
		*(int*)(to + 260) = *(int*)(from + 260);
		*(int*)(to + 264) = *(int*)(from + 264);
		to[268] = from[268];
		*(int*)(to + 276) = *(int*)(from + 276);
		*(int*)(to + 280) = *(int*)(from + 280);
		to[284] = from[284];
		to[288] = from[288];
		Module1.hxb((StringCustomAssoc*)(to + 292), (StringCustomAssoc*)(from + 292));
		to[304] = from[304];
		Module1.ryn((DefaultedStringList*)(to + 308), (DefaultedStringList*)(from + 308));
		to[320] = from[320];
		Module1.hxk((ColorimetricColor*)(to + 324), (ColorimetricColor*)(from + 324));
		// The status-reason lists from 336 to 491 keep a fixed stride: a 12-byte list, then one
		// byte 12 past it. For example, the list at 336 has its byte at 348, and the list at 352
		// has its byte at 364.
		Module1.hwy((SupportedMessageStatusReasonReasonList*)(to + 336), (SupportedMessageStatusReasonReasonList*)(from + 336));
		to[348] = from[348];
		Module1.hwv((SupportedPrinterStatusReasonStateList*)(to + 352), (SupportedPrinterStatusReasonStateList*)(from + 352));
		to[364] = from[364];
		Module1.hws((SupportedPrinterStatusReasonAndStateList*)(to + 368), (SupportedPrinterStatusReasonAndStateList*)(from + 368));
		to[380] = from[380];
		Module1.hwp((SupportedPrinterStatusReasonReasonList*)(to + 384), (SupportedPrinterStatusReasonReasonList*)(from + 384));
		to[396] = from[396];
		Module1.hwm((SupportedPrintStatusReasonStateList*)(to + 400), (SupportedPrintStatusReasonStateList*)(from + 400));
		to[412] = from[412];
		Module1.hwj((SupportedPrintStatusReasonAndStateList*)(to + 416), (SupportedPrintStatusReasonAndStateList*)(from + 416));
		to[428] = from[428];
		Module1.hwg((SupportedPrintStatusReasonReasonList*)(to + 432), (SupportedPrintStatusReasonReasonList*)(from + 432));
		to[444] = from[444];
		Module1.hwd((SupportedJobStatusReasonStateList*)(to + 448), (SupportedJobStatusReasonStateList*)(from + 448));
		to[460] = from[460];
		Module1.hwa((SupportedJobStatusReasonAndStateList*)(to + 464), (SupportedJobStatusReasonAndStateList*)(from + 464));
		to[476] = from[476];
		Module1.hvx((SupportedJobStatusReasonReasonList*)(to + 480), (SupportedJobStatusReasonReasonList*)(from + 480));
		to[492] = from[492];
		// Three adjacent single bytes at 496, 497 and 498 are copied one by one.
		to[496] = from[496];
		to[497] = from[497];
		to[498] = from[498];
		// iak is given the 32 bytes from 500 up to the SupportDataFormatList at 532.
		Module1.iak((PrintingTimedOut*)(to + 500), (PrintingTimedOut*)(from + 500));
		Module1.hvu((SupportDataFormatList*)(to + 532), (SupportDataFormatList*)(from + 532));
		to[544] = from[544];
		to[548] = from[548];
		// A second PaperSource member at 552 goes through the same hki call used at 36, and target
		// is returned so the call can be chained.
		Module1.hki((PaperSource*)(to + 552), (PaperSource*)(from + 552));
		return target;
	}

	/// <summary>
	/// Passes the same address, reinterpreted as PrintingTimedOut, to gzq; no field of info is
	/// touched here.
	/// </summary>
	internal unsafe static void huw(AvailableInputBinInfo* info)
	{
		Module1.gzq((PrintingTimedOut*)info);
	}

	/// <summary>
	/// Treats an InputBinCapabilityInfo as three 12-byte members: a PaperSource at 0 handled by
	/// hki, then two CompObjectIntBaseList lists at 12 and 24 moved by hyc, which leaves those two
	/// lists in source empty.
	/// </summary>
	internal unsafe static InputBinCapabilityInfo* hux(InputBinCapabilityInfo* target, InputBinCapabilityInfo* source)
	{
		byte* to = (byte*)target;
		byte* from = (byte*)source;
		Module1.hki((PaperSource*)to, (PaperSource*)from);
		Module1.hyc((CompObjectIntBaseList*)(to + 12), (CompObjectIntBaseList*)(from + 12));
		Module1.hyc((CompObjectIntBaseList*)(to + 24), (CompObjectIntBaseList*)(from + 24));
		return target;
	}

	/// <summary>
	/// Fills a PaperSizeCapabilityInfo of at least 145 bytes, since the last byte written is at
	/// 144, and returns target.
	/// </summary>
	internal unsafe static PaperSizeCapabilityInfo* huy(PaperSizeCapabilityInfo* target, PaperSizeCapabilityInfo* source)
	{
		byte* to = (byte*)target;
		byte* from = (byte*)source;
		Module1.hxw((DeviceXYZ*)to, (DeviceXYZ*)from);
		Module1.hki((PaperSource*)(to + 12), (PaperSource*)(from + 12));
		to[24] = from[24];
		Module1.hki((PaperSource*)(to + 28), (PaperSource*)(from + 28));
		to[40] = from[40];
		// Four CorrelatedStatusReasonList lists sit 16 bytes apart, each followed by a flag byte
		// 12 bytes later: list 44 with byte 56, list 60 with byte 72, list 76 with byte 88, list
		// 92 with byte 104.
		Module1.hxq((CorrelatedStatusReasonList*)(to + 44), (CorrelatedStatusReasonList*)(from + 44));
		to[56] = from[56];
		Module1.hxq((CorrelatedStatusReasonList*)(to + 60), (CorrelatedStatusReasonList*)(from + 60));
		to[72] = from[72];
		Module1.hxq((CorrelatedStatusReasonList*)(to + 76), (CorrelatedStatusReasonList*)(from + 76));
		to[88] = from[88];
		Module1.hxq((CorrelatedStatusReasonList*)(to + 92), (CorrelatedStatusReasonList*)(from + 92));
		to[104] = from[104];
		// The three ColorimetricColorList lists are packed back to back at 108, 120 and 132, with
		// one byte after them at 144.
		Module1.hxt((ColorimetricColorList*)(to + 108), (ColorimetricColorList*)(from + 108));
		Module1.hxt((ColorimetricColorList*)(to + 120), (ColorimetricColorList*)(from + 120));
		Module1.hxt((ColorimetricColorList*)(to + 132), (ColorimetricColorList*)(from + 132));
		to[144] = from[144];
		return target;
	}

	/// <summary>
	/// Releases the list at the start of a SupportDataFormatCapabilityInfo with iai, the same
	/// routine hxm and hxn use, so its first 12 bytes are handled with the PaperTrayRegistration
	/// list layout.
	/// </summary>
	internal unsafe static void hva(SupportDataFormatCapabilityInfo* info)
	{
		Module1.iai((PaperTrayRegistration*)info);
	}

	/// <summary>
	/// Fills a PrintStatusInfo. The int at 0 is copied directly, the lists at 4, 16, 28, 40, 56,
	/// 68, 84, 96 and 108 are moved, and single bytes at 52 and 80 are copied between them.
	/// </summary>
	internal unsafe static PrintStatusInfo* hvf(PrintStatusInfo* target, PrintStatusInfo* source)
	{
		byte* to = (byte*)target;
		byte* from = (byte*)source;
		*(int*)to = *(int*)from;
		Module1.hvr((SolutionList*)(to + 4), (SolutionList*)(from + 4));
		Module1.hyc((CompObjectIntBaseList*)(to + 16), (CompObjectIntBaseList*)(from + 16));
		Module1.hyc((CompObjectIntBaseList*)(to + 28), (CompObjectIntBaseList*)(from + 28));
		// The lists at 4, 40, 84 and 96 hold elements of 52, 36, 88 and 32 bytes, going by the
		// reserve routines hyp, hyi, hyn and hyl for the same list types.
		Module1.hvi((AvailableOutputInfo*)(to + 40), (AvailableOutputInfo*)(from + 40));
		to[52] = from[52];
		Module1.hyc((CompObjectIntBaseList*)(to + 56), (CompObjectIntBaseList*)(from + 56));
		Module1.hyc((CompObjectIntBaseList*)(to + 68), (CompObjectIntBaseList*)(from + 68));
		to[80] = from[80];
		Module1.hvo((AvailablePaperSupplyInfo*)(to + 84), (AvailablePaperSupplyInfo*)(from + 84));
		Module1.hvl((AvailableStackerInfo*)(to + 96), (AvailableStackerInfo*)(from + 96));
		Module1.hyc((CompObjectIntBaseList*)(to + 108), (CompObjectIntBaseList*)(from + 108));
		return target;
	}

	/// <summary>
	/// Releases an AvailableOutputInfo list through hyh, the same routine hvi calls on target
	/// before taking over source's buffer.
	/// </summary>
	internal unsafe static void hvh(AvailableOutputInfo* list)
	{
		Module1.hyh(list);
	}

	/// <summary>
	/// Move-assigns one list into another. Target's current buffer is released with hyh, source's
	/// three words are copied, and source is zeroed so only target owns the buffer. For example,
	/// target {A, A+36, A+72} and source {B, B+72, B+144} end as target {B, B+72, B+144} and source
	/// {0, 0, 0}.
	/// </summary>
	internal unsafe static AvailableOutputInfo* hvi(AvailableOutputInfo* target, AvailableOutputInfo* source)
	{
		// When both point to the same list, releasing target would also release source's buffer
		// and the final zeroing would empty it; this check turns a self-move into a no-op.
		if (target != source)
		{
			Module1.hyh(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hvk(AvailableStackerInfo* list)
	{
		Module1.hyk(list);
	}

	/// <summary>
	/// Same move as hvi, with target released by hyk; hyl reserves these lists with 32-byte
	/// elements.
	/// </summary>
	internal unsafe static AvailableStackerInfo* hvl(AvailableStackerInfo* target, AvailableStackerInfo* source)
	{
		if (target != source)
		{
			Module1.hyk(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hvn(AvailablePaperSupplyInfo* list)
	{
		Module1.hym(list);
	}

	/// <summary>
	/// Same move as hvi; target's old buffer goes through hym, which passes each used 88-byte
	/// MarkerInfo to ihj before freeing.
	/// </summary>
	internal unsafe static AvailablePaperSupplyInfo* hvo(AvailablePaperSupplyInfo* target, AvailablePaperSupplyInfo* source)
	{
		if (target != source)
		{
			Module1.hym(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hvq(SolutionList* list)
	{
		Module1.hyo(list);
	}

	/// <summary>
	/// Same move pattern; hyo first passes target's used range to iew, then frees its 52-byte
	/// element buffer.
	/// </summary>
	internal unsafe static SolutionList* hvr(SolutionList* target, SolutionList* source)
	{
		if (target != source)
		{
			Module1.hyo(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hvt(SupportDataFormatList* list)
	{
		Module1.hyr(list);
	}

	/// <summary>
	/// Same move pattern; hyr frees target's buffer of 4-byte elements without any call per
	/// element.
	/// </summary>
	internal unsafe static SupportDataFormatList* hvu(SupportDataFormatList* target, SupportDataFormatList* source)
	{
		if (target != source)
		{
			Module1.hyr(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	/// <summary>
	/// Each status-reason list type from here to hwy has a release wrapper and a move routine of
	/// the same form as hvh and hvi, differing only in the routine that releases the buffer.
	/// </summary>
	internal unsafe static void hvw(SupportedJobStatusReasonReasonList* list)
	{
		Module1.hyu(list);
	}

	/// <summary>
	/// huv moves the list at 480 through this routine, with hyu releasing target first.
	/// </summary>
	internal unsafe static SupportedJobStatusReasonReasonList* hvx(SupportedJobStatusReasonReasonList* target, SupportedJobStatusReasonReasonList* source)
	{
		if (target != source)
		{
			Module1.hyu(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hvz(SupportedJobStatusReasonAndStateList* list)
	{
		Module1.hyx(list);
	}

	/// <summary>
	/// huv moves the list at 464 through this routine, with hyx releasing target first.
	/// </summary>
	internal unsafe static SupportedJobStatusReasonAndStateList* hwa(SupportedJobStatusReasonAndStateList* target, SupportedJobStatusReasonAndStateList* source)
	{
		if (target != source)
		{
			Module1.hyx(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hwc(SupportedJobStatusReasonStateList* list)
	{
		Module1.hza(list);
	}

	internal unsafe static SupportedJobStatusReasonStateList* hwd(SupportedJobStatusReasonStateList* target, SupportedJobStatusReasonStateList* source)
	{
		if (target != source)
		{
			Module1.hza(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hwf(SupportedPrintStatusReasonReasonList* list)
	{
		Module1.hzd(list);
	}

	/// <summary>
	/// huv moves the list at 432 through this routine; target's old buffer goes through hzd.
	/// </summary>
	internal unsafe static SupportedPrintStatusReasonReasonList* hwg(SupportedPrintStatusReasonReasonList* target, SupportedPrintStatusReasonReasonList* source)
	{
		if (target != source)
		{
			Module1.hzd(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hwi(SupportedPrintStatusReasonAndStateList* list)
	{
		Module1.hzg(list);
	}

	internal unsafe static SupportedPrintStatusReasonAndStateList* hwj(SupportedPrintStatusReasonAndStateList* target, SupportedPrintStatusReasonAndStateList* source)
	{
		if (target != source)
		{
			Module1.hzg(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hwl(SupportedPrintStatusReasonStateList* list)
	{
		Module1.hzj(list);
	}

	internal unsafe static SupportedPrintStatusReasonStateList* hwm(SupportedPrintStatusReasonStateList* target, SupportedPrintStatusReasonStateList* source)
	{
		if (target != source)
		{
			Module1.hzj(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hwo(SupportedPrinterStatusReasonReasonList* list)
	{
		Module1.hzm(list);
	}

	internal unsafe static SupportedPrinterStatusReasonReasonList* hwp(SupportedPrinterStatusReasonReasonList* target, SupportedPrinterStatusReasonReasonList* source)
	{
		if (target != source)
		{
			Module1.hzm(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hwr(SupportedPrinterStatusReasonAndStateList* list)
	{
		Module1.hzp(list);
	}

	/// <summary>
	/// huv moves the list at 368 through this routine; target's old buffer goes through hzs's
	/// neighbour hzp.
	/// </summary>
	internal unsafe static SupportedPrinterStatusReasonAndStateList* hws(SupportedPrinterStatusReasonAndStateList* target, SupportedPrinterStatusReasonAndStateList* source)
	{
		if (target != source)
		{
			Module1.hzp(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hwu(SupportedPrinterStatusReasonStateList* list)
	{
		Module1.hzs(list);
	}

	internal unsafe static SupportedPrinterStatusReasonStateList* hwv(SupportedPrinterStatusReasonStateList* target, SupportedPrinterStatusReasonStateList* source)
	{
		if (target != source)
		{
			Module1.hzs(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hwx(SupportedMessageStatusReasonReasonList* list)
	{
		Module1.hzu(list);
	}

	/// <summary>
	/// huv moves the list at 336 through this routine; hzu releases target first.
	/// </summary>
	internal unsafe static SupportedMessageStatusReasonReasonList* hwy(SupportedMessageStatusReasonReasonList* target, SupportedMessageStatusReasonReasonList* source)
	{
		if (target != source)
		{
			Module1.hzu(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	/// <summary>
	/// Same move pattern, with target's old buffer released by hcv; huv uses it for the member at
	/// 308.
	/// </summary>
	internal unsafe static DefaultedStringList* ryn(DefaultedStringList* target, DefaultedStringList* source)
	{
		if (target != source)
		{
			Module1.hcv(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hxa(StringCustomAssoc* list)
	{
		Module1.hzx(list);
	}

	/// <summary>
	/// Same move pattern with hzx releasing target; huv uses it for the member at 292.
	/// </summary>
	internal unsafe static StringCustomAssoc* hxb(StringCustomAssoc* target, StringCustomAssoc* source)
	{
		if (target != source)
		{
			Module1.hzx(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hxd(DdmMap* list)
	{
		Module1.iaa(list);
	}

	/// <summary>
	/// Same move pattern with iaa releasing target; huv uses it at 240.
	/// </summary>
	internal unsafe static DdmMap* hxe(DdmMap* target, DdmMap* source)
	{
		if (target != source)
		{
			Module1.iaa(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hxg(DdmMapList* list)
	{
		Module1.iad(list);
	}

	/// <summary>
	/// Same move pattern with iad releasing target; huv uses it at 224.
	/// </summary>
	internal unsafe static DdmMapList* hxh(DdmMapList* target, DdmMapList* source)
	{
		if (target != source)
		{
			Module1.iad(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hxj(ColorimetricColor* list)
	{
		Module1.iag(list);
	}

	/// <summary>
	/// Same move pattern with iag releasing target; huv uses it at 324.
	/// </summary>
	internal unsafe static ColorimetricColor* hxk(ColorimetricColor* target, ColorimetricColor* source)
	{
		if (target != source)
		{
			Module1.iag(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hxm(PaperTrayRegistration* list)
	{
		Module1.iai(list);
	}

	/// <summary>
	/// Same move pattern with iai releasing target; huv uses it at 212.
	/// </summary>
	internal unsafe static PaperTrayRegistration* hxn(PaperTrayRegistration* target, PaperTrayRegistration* source)
	{
		if (target != source)
		{
			Module1.iai(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hxp(CorrelatedStatusReasonList* list)
	{
		Module1.iam(list);
	}

	/// <summary>
	/// Same move pattern with iam releasing target; huy calls it four times, at 44, 60, 76 and 92.
	/// </summary>
	internal unsafe static CorrelatedStatusReasonList* hxq(CorrelatedStatusReasonList* target, CorrelatedStatusReasonList* source)
	{
		if (target != source)
		{
			Module1.iam(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hxs(ColorimetricColorList* list)
	{
		Module1.iap(list);
	}

	/// <summary>
	/// Same move pattern with iap releasing target; huy calls it at 108, 120 and 132.
	/// </summary>
	internal unsafe static ColorimetricColorList* hxt(ColorimetricColorList* target, ColorimetricColorList* source)
	{
		if (target != source)
		{
			Module1.iap(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hxv(DeviceXYZ* list)
	{
		Module1.iar(list);
	}

	/// <summary>
	/// Same move pattern with iar releasing target; huy uses it for its first member at 0.
	/// </summary>
	internal unsafe static DeviceXYZ* hxw(DeviceXYZ* target, DeviceXYZ* source)
	{
		if (target != source)
		{
			Module1.iar(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hxy(DeviceXYZList* list)
	{
		Module1.iau(list);
	}

	/// <summary>
	/// Same move pattern with iau releasing target; huv uses it at 48.
	/// </summary>
	internal unsafe static DeviceXYZList* hxz(DeviceXYZList* target, DeviceXYZList* source)
	{
		if (target != source)
		{
			Module1.iau(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	internal unsafe static void hyb(CompObjectIntBaseList* list)
	{
		Module1.iax(list);
	}

	/// <summary>
	/// Same move pattern with iax releasing target; it serves seven members, two in hux and five in
	/// hvf.
	/// </summary>
	internal unsafe static CompObjectIntBaseList* hyc(CompObjectIntBaseList* target, CompObjectIntBaseList* source)
	{
		if (target != source)
		{
			Module1.iax(target);
			*(int*)target = *(int*)source;
			*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
			*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
			*(int*)source = 0;
			*(int*)((byte*)source + 4) = 0;
			*(int*)((byte*)source + 8) = 0;
		}
		return target;
	}

	/// <summary>
	/// Returns the same address typed as WasteInkListBase, so the list header is taken to sit at
	/// offset 0; nothing is read or written.
	/// </summary>
	internal unsafe static WasteInkListBase* hyf(WasteInkListVal* list)
	{
		return (WasteInkListBase*)list;
	}

	/// <summary>
	/// Returns the same address typed as MarkerInfoListBase; nothing is read or written.
	/// </summary>
	internal unsafe static MarkerInfoListBase* hyg(MarkerInfoListVal* list)
	{
		return (MarkerInfoListBase*)list;
	}

	/// <summary>
	/// Sets up an empty AvailableOutputInfo list with room for _Newcapacity elements of 36 bytes
	/// and returns true. A count of 0 returns false with all three words zero. The words are zeroed
	/// first without releasing anything, so the list must not already own a buffer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hyi(AvailableOutputInfo* list, uint _Newcapacity)
	{
		*(int*)list = 0;
		*(int*)((byte*)list + 4) = 0;
		*(int*)((byte*)list + 8) = 0;
		if (_Newcapacity == 0u)
		{
			return false;
		}
		// 119304647 is the largest count whose byte size still fits in 32 bits: 119304647 × 36 =
		// 4,294,967,292. Larger counts make iba run before the allocation.
		if (_Newcapacity > 119304647u)
		{
			Module1.iba();
		}
		// The list starts with nothing used: the start and the used end both point at the buffer,
		// and the reserved end is the buffer plus capacity × 36. For example, 4 elements put it
		// 144 bytes past the start.
		InputBinStatusInfo* buffer = Module1.ibc((InputBinList*)list, _Newcapacity);
		*(int*)list = (int)buffer;
		*(int*)((byte*)list + 4) = (int)buffer;
		*(int*)((byte*)list + 8) = (int)_Newcapacity * 36 + (int)buffer;
		return true;
	}

	internal unsafe static StatusDetailList* hyj(StatusDetailListVal* list)
	{
		return (StatusDetailList*)list;
	}

	/// <summary>
	/// Same setup as hyi for an AvailableStackerInfo list of 32-byte WasteInkInfo elements; a count
	/// of 0 returns false with the words zeroed.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hyl(AvailableStackerInfo* list, uint _Newcapacity)
	{
		*(int*)list = 0;
		*(int*)((byte*)list + 4) = 0;
		*(int*)((byte*)list + 8) = 0;
		if (_Newcapacity == 0u)
		{
			return false;
		}
		// 134217727 × 32 = 4,294,967,264, the largest 32-byte span that fits in 32 bits; above it
		// ibe runs first.
		if (_Newcapacity > 134217727u)
		{
			Module1.ibe();
		}
		WasteInkInfo* buffer = Module1.ibg((WasteInkListBase*)list, _Newcapacity);
		*(int*)list = (int)buffer;
		*(int*)((byte*)list + 4) = (int)buffer;
		*(int*)((byte*)list + 8) = (int)_Newcapacity * 32 + (int)buffer;
		return true;
	}

	/// <summary>
	/// Releases an AvailablePaperSupplyInfo list. If the list has a buffer, each used 88-byte
	/// MarkerInfo is passed to ihj, then the buffer is freed with gnc and the three words are
	/// zeroed. A list whose start is 0 is skipped, so a list that was never reserved or was already
	/// released is left as it is.
	/// </summary>
	internal unsafe static void hym(AvailablePaperSupplyInfo* list)
	{
		uint begin = (uint)(*(int*)list);
		if (begin != 0u)
		{
			MarkerInfo* last = (MarkerInfo*)(*(int*)((byte*)list + 4));
			MarkerInfo* current = (MarkerInfo*)begin;
			// Only the used part is walked, because the slots between the used end and the
			// reserved end hold no elements.
			while (current != last)
			{
				Module1.ihj(current);
				current = (MarkerInfo*)((byte*)current + 88);
			}
			begin = (uint)(*(int*)list);
			// The size given to gnc is the reserved span rounded down to a multiple of 88. For
			// example, a list reserved for 3 elements spans 264 bytes, and 264 / 88 × 88 = 264.
			Module1.gnc(begin, (uint)((*(int*)((byte*)list + 8) - (int)begin) / 88 * 88));
			*(int*)list = 0;
			*(int*)((byte*)list + 4) = 0;
			*(int*)((byte*)list + 8) = 0;
		}
	}

	/// <summary>
	/// Same setup as hyi for 88-byte MarkerInfo elements, returning false with zeroed words when
	/// the count is 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hyn(AvailablePaperSupplyInfo* list, uint _Newcapacity)
	{
		*(int*)list = 0;
		*(int*)((byte*)list + 4) = 0;
		*(int*)((byte*)list + 8) = 0;
		if (_Newcapacity == 0u)
		{
			return false;
		}
		// 48806446 × 88 = 4,294,967,248, the largest 88-byte span that fits in 32 bits; above it
		// ibi runs first.
		if (_Newcapacity > 48806446u)
		{
			Module1.ibi();
		}
		MarkerInfo* buffer = Module1.ibk((MarkerInfoListBase*)list, _Newcapacity);
		*(int*)list = (int)buffer;
		*(int*)((byte*)list + 4) = (int)buffer;
		*(int*)((byte*)list + 8) = (int)_Newcapacity * 88 + (int)buffer;
		return true;
	}

	/// <summary>
	/// Releases a SolutionList. iew is given the start, the used end and the list to clean up the
	/// used elements, then the buffer is freed and the words are zeroed. A list with a zero start
	/// is skipped.
	/// </summary>
	internal unsafe static void hyo(SolutionList* list)
	{
		uint begin = (uint)(*(int*)list);
		if (begin != 0u)
		{
			Module1.iew(begin, *(int*)((byte*)list + 4), (StatusDetailList*)list);
			begin = (uint)(*(int*)list);
			// The freed size is the reserved span rounded down to a multiple of 52; for example, 5
			// reserved elements give 260 bytes.
			Module1.gnc(begin, (uint)((*(int*)((byte*)list + 8) - (int)begin) / 52 * 52));
			*(int*)list = 0;
			*(int*)((byte*)list + 4) = 0;
			*(int*)((byte*)list + 8) = 0;
		}
	}

	/// <summary>
	/// Same setup as hyi for 52-byte StatusDetailInfo elements, returning false with zeroed words
	/// when the count is 0.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool hyp(SolutionList* list, uint _Newcapacity)
	{
		*(int*)list = 0;
		*(int*)((byte*)list + 4) = 0;
		*(int*)((byte*)list + 8) = 0;
		if (_Newcapacity == 0u)
		{
			return false;
		}
		// 82595524 × 52 = 4,294,967,248, the largest 52-byte span that fits in 32 bits; above it
		// ibm runs first.
		if (_Newcapacity > 82595524u)
		{
			Module1.ibm();
		}
		StatusDetailInfo* buffer = Module1.ibo((StatusDetailList*)list, _Newcapacity);
		*(int*)list = (int)buffer;
		*(int*)((byte*)list + 4) = (int)buffer;
		*(int*)((byte*)list + 8) = (int)_Newcapacity * 52 + (int)buffer;
		return true;
	}

	/// <summary>
	/// Returns the same address typed as DataFormatListBase; nothing is read or written.
	/// </summary>
	internal unsafe static DataFormatListBase* hyq(DataFormatListVal* list)
	{
		return (DataFormatListBase*)list;
	}

	/// <summary>
	/// Frees a SupportDataFormatList with no call per element, then zeroes its words, skipping a
	/// list whose start is 0.
	/// </summary>
	internal unsafe static void hyr(SupportDataFormatList* list)
	{
		uint begin = (uint)(*(int*)list);
		if (begin != 0u)
		{
			// The byte count is the reserved span with its low two bits cleared by >> 2 << 2,
			// matching 4-byte elements; for example, a 40-byte span stays 40, which is 10
			// elements.
			Module1.gnc(begin, (uint)((int)((uint)(*(int*)((byte*)list + 8)) - begin) >> 2 << 2));
			*(int*)list = 0;
			*(int*)((byte*)list + 4) = 0;
			*(int*)((byte*)list + 8) = 0;
		}
	}
}
