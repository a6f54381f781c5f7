partial class Module1
{
    /// <summary>
    /// Accepts a string value only if two checks both pass: first pyu, run on the base part of t,
    /// and then rjs, which compares it against the StringSetableValue list held 40 bytes into t. If
    /// pyu returns false, rjs is never called, so a value the base part rejects is refused even
    /// when it is in the list.
    /// </summary>
    internal static unsafe bool qib(dp.print.bch* t, std.bq* currentValue)
    {
        if (pyu((dp.print.ajz*)t, currentValue) == false)
        {
            return false;
        }
        return rjs(currentValue, (dp.StringSetableValue*)((byte*)t + 40));
    }
    /// <summary>
    /// Checks that a Calibration value is allowed. The base part of t must accept it first (pzg).
    /// Then the value must occur in the list of allowed values held 20 bytes into t. It returns
    /// true at the first match and false if the list ends without one.
    /// </summary>
    internal static unsafe bool qie(dp.print.bdk* t, dp.Calibration* currentValue)
    {
        if (pzg((dp.print.akx*)t, currentValue) == false)
        {
            return false;
        }
        // The allowed list uses the same three-pointer layout that qkp sets up: first element at
        // offset 20, one-past-last at offset 24. The loop only needs those two pointers, never the
        // capacity pointer after them.
        dp.Calibration* _First = *(dp.Calibration**)((byte*)t + 20);
        dp.Calibration* _Last = *(dp.Calibration**)((byte*)t + 24);
        // The candidate is copied into a local once, so the loop compares against a fixed value
        // instead of reading through the caller's pointer on every step.
        dp.Calibration currentValue2 = *currentValue;
        // An empty list (first equal to last) skips the loop entirely, so no value is accepted.
        // For a list {A, B, C} and candidate B, the loop fails on A and returns true on its second
        // step.
        for (; _First != _Last; _First++)
        {
            // Duplicates in the list do no harm, because the first equal entry ends the search.
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Stores a Calibration option in two steps. pzh writes the status and current value into the
    /// base part. rzm then assigns the caller's list into the vector 20 bytes into t. The base part
    /// is written first, and the list sits after it, so the two writes touch separate fields.
    /// </summary>
    internal static unsafe void qif(dp.print.bdk* t, dp.PrintSettingStatus status, dp.Calibration* currentValue, std.mt* values)
    {
        pzh((dp.print.akx*)t, status, currentValue);
        rzm((std.mt*)((byte*)t + 20), values);
    }
    /// <summary>
    /// Same two-stage check as qie, for ClearCoat: pzm on the base part must pass before the linear
    /// search of the list at offset 20.
    /// </summary>
    internal static unsafe bool qih(dp.print.bdm* t, dp.ClearCoat* currentValue)
    {
        if (pzm((dp.print.anm*)t, currentValue) == false)
        {
            return false;
        }
        // Bounds of the allowed ClearCoat values; equal pointers mean no value can be accepted.
        dp.ClearCoat* _First = *(dp.ClearCoat**)((byte*)t + 20);
        dp.ClearCoat* _Last = *(dp.ClearCoat**)((byte*)t + 24);
        dp.ClearCoat currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Stores status and current ClearCoat through pzn, then assigns the list at offset 20 through
    /// hgy.
    /// </summary>
    internal static unsafe void qii(dp.print.bdm* t, dp.PrintSettingStatus status, dp.ClearCoat* currentValue, std.hp* values)
    {
        pzn((dp.print.anm*)t, status, currentValue);
        hgy((std.hp*)((byte*)t + 20), values);
    }
    /// <summary>
    /// Accepts a colour mode only when pzs approves it and it also appears in the list at offset
    /// 20. A mode that pzs accepts but the list lacks still returns false.
    /// </summary>
    internal static unsafe bool qik(dp.print.bdq* t, dp.PrintColorMode* currentValue)
    {
        if (pzs((dp.print.ajy*)t, currentValue) == false)
        {
            return false;
        }
        dp.PrintColorMode* _First = *(dp.PrintColorMode**)((byte*)t + 20);
        dp.PrintColorMode* _Last = *(dp.PrintColorMode**)((byte*)t + 24);
        dp.PrintColorMode currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Writes status and current colour mode into the base part via pzt, then hands the list vector
    /// at offset 20 and the caller's list to ryq. ryq's self-assignment guard turns this into a
    /// no-op if both pointers are the same object.
    /// </summary>
    internal static unsafe void qil(dp.print.bdq* t, dp.PrintSettingStatus status, dp.PrintColorMode* currentValue, std.iv* values)
    {
        pzt((dp.print.ajy*)t, status, currentValue);
        ryq((std.iv*)((byte*)t + 20), values);
    }
    /// <summary>
    /// CutSpeed check: pzy on the base part, then a search of the list bounded by the pointers at
    /// offsets 20 and 24.
    /// </summary>
    internal static unsafe bool qin(dp.print.bed* t, dp.CutSpeed* currentValue)
    {
        if (pzy((dp.print.asz*)t, currentValue) == false)
        {
            return false;
        }
        dp.CutSpeed* _First = *(dp.CutSpeed**)((byte*)t + 20);
        dp.CutSpeed* _Last = *(dp.CutSpeed**)((byte*)t + 24);
        dp.CutSpeed currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Sets status and current CutSpeed through pzz, then replaces the allowed list at offset 20
    /// through rzg.
    /// </summary>
    internal static unsafe void qio(dp.print.bed* t, dp.PrintSettingStatus status, dp.CutSpeed* currentValue, std.mq* values)
    {
        pzz((dp.print.asz*)t, status, currentValue);
        rzg((std.mq*)((byte*)t + 20), values);
    }
    /// <summary>
    /// CuttingType check: qae must approve the value before the list at offset 20 is searched. An
    /// empty list rejects everything.
    /// </summary>
    internal static unsafe bool qiq(dp.print.beb* t, dp.CuttingType* currentValue)
    {
        if (qae((dp.print.aum*)t, currentValue) == false)
        {
            return false;
        }
        dp.CuttingType* _First = *(dp.CuttingType**)((byte*)t + 20);
        dp.CuttingType* _Last = *(dp.CuttingType**)((byte*)t + 24);
        dp.CuttingType currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Writes the CuttingType base part with qaf, then assigns the list at offset 20 with rzi.
    /// </summary>
    internal static unsafe void qir(dp.print.beb* t, dp.PrintSettingStatus status, dp.CuttingType* currentValue, std.mr* values)
    {
        qaf((dp.print.aum*)t, status, currentValue);
        rzi((std.mr*)((byte*)t + 20), values);
    }
    /// <summary>
    /// Page drying time is accepted only if qak passes and the value equals some entry between the
    /// first and last pointers at offsets 20 and 24.
    /// </summary>
    internal static unsafe bool qit(dp.print.bds* t, dp.DryingtimeBetweenPages* currentValue)
    {
        if (qak((dp.print.ays*)t, currentValue) == false)
        {
            return false;
        }
        dp.DryingtimeBetweenPages* _First = *(dp.DryingtimeBetweenPages**)((byte*)t + 20);
        dp.DryingtimeBetweenPages* _Last = *(dp.DryingtimeBetweenPages**)((byte*)t + 24);
        dp.DryingtimeBetweenPages currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Stores status and current page drying time via qal, then the allowed list at offset 20 via
    /// rzq.
    /// </summary>
    internal static unsafe void qiu(dp.print.bds* t, dp.PrintSettingStatus status, dp.DryingtimeBetweenPages* currentValue, std.mv* values)
    {
        qal((dp.print.ays*)t, status, currentValue);
        rzq((std.mv*)((byte*)t + 20), values);
    }
    /// <summary>
    /// Scan drying time check: qaq on the base part first, then the same first-match linear search.
    /// </summary>
    internal static unsafe bool qiw(dp.print.bdu* t, dp.DryingtimeBetweenScans* currentValue)
    {
        if (qaq((dp.print.azh*)t, currentValue) == false)
        {
            return false;
        }
        dp.DryingtimeBetweenScans* _First = *(dp.DryingtimeBetweenScans**)((byte*)t + 20);
        dp.DryingtimeBetweenScans* _Last = *(dp.DryingtimeBetweenScans**)((byte*)t + 24);
        dp.DryingtimeBetweenScans currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Writes the scan drying time base part via qar, then assigns the list at offset 20 via rzo.
    /// </summary>
    internal static unsafe void qix(dp.print.bdu* t, dp.PrintSettingStatus status, dp.DryingtimeBetweenScans* currentValue, std.mu* values)
    {
        qar((dp.print.azh*)t, status, currentValue);
        rzo((std.mu*)((byte*)t + 20), values);
    }
    /// <summary>
    /// GrayscaleThroughMode check: qaw must pass, then the value must be in the list at offset 20.
    /// </summary>
    internal static unsafe bool qiz(dp.print.bdo* t, dp.GrayscaleThroughMode* currentValue)
    {
        if (qaw((dp.print.bal*)t, currentValue) == false)
        {
            return false;
        }
        dp.GrayscaleThroughMode* _First = *(dp.GrayscaleThroughMode**)((byte*)t + 20);
        dp.GrayscaleThroughMode* _Last = *(dp.GrayscaleThroughMode**)((byte*)t + 24);
        dp.GrayscaleThroughMode currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Sets status and current grayscale mode through qax. It then copies the list into offset 20
    /// through qkm, which is shown below and forwards the source's first and last pointers to qla.
    /// </summary>
    internal static unsafe void qja(dp.print.bdo* t, dp.PrintSettingStatus status, dp.GrayscaleThroughMode* currentValue, std.azx* values)
    {
        qax((dp.print.bal*)t, status, currentValue);
        qkm((std.azx*)((byte*)t + 20), values);
    }
    /// <summary>
    /// Second string-valued option. It shares pyu and the ajz base cast with qib, but checks list
    /// membership with qhb against an std.fh list 40 bytes into t.
    /// </summary>
    internal static unsafe bool qjc(dp.print.bda* t, std.bq* currentValue)
    {
        if (pyu((dp.print.ajz*)t, currentValue) == false)
        {
            return false;
        }
        return qhb(currentValue, (std.fh*)((byte*)t + 40));
    }
    /// <summary>
    /// Writes the string base part with pyv, then assigns the std.fh list at offset 40 with ryr.
    /// The list starts at 40 here, not at 20, because the string base part is larger.
    /// </summary>
    internal static unsafe void qjd(dp.print.bda* t, dp.PrintSettingStatus status, std.bq* currentValue, std.fh* values)
    {
        pyv((dp.print.ajz*)t, status, currentValue);
        ryr((std.fh*)((byte*)t + 40), values);
    }
    /// <summary>
    /// JobExecutionMode check: qbi on the base part, then a first-match search of the list at
    /// offset 20.
    /// </summary>
    internal static unsafe bool qjf(dp.print.bcm* t, dp.JobExecutionMode* currentValue)
    {
        if (qbi((dp.print.bcn*)t, currentValue) == false)
        {
            return false;
        }
        dp.JobExecutionMode* _First = *(dp.JobExecutionMode**)((byte*)t + 20);
        dp.JobExecutionMode* _Last = *(dp.JobExecutionMode**)((byte*)t + 24);
        dp.JobExecutionMode currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Stores status and current job execution mode via qbj, then the list at offset 20 via rzy.
    /// </summary>
    internal static unsafe void qjg(dp.print.bcm* t, dp.PrintSettingStatus status, dp.JobExecutionMode* currentValue, std.na* values)
    {
        qbj((dp.print.bcn*)t, status, currentValue);
        rzy((std.na*)((byte*)t + 20), values);
    }
    /// <summary>
    /// JobExecutionTiming check: qbo first; a failure there returns false before the list is read.
    /// </summary>
    internal static unsafe bool qji(dp.print.bcr* t, dp.JobExecutionTiming* currentValue)
    {
        if (qbo((dp.print.bcs*)t, currentValue) == false)
        {
            return false;
        }
        dp.JobExecutionTiming* _First = *(dp.JobExecutionTiming**)((byte*)t + 20);
        dp.JobExecutionTiming* _Last = *(dp.JobExecutionTiming**)((byte*)t + 24);
        dp.JobExecutionTiming currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Sets the timing base part through qbp, then assigns the list at offset 20 through rzw.
    /// </summary>
    internal static unsafe void qjj(dp.print.bcr* t, dp.PrintSettingStatus status, dp.JobExecutionTiming* currentValue, std.mz* values)
    {
        qbp((dp.print.bcs*)t, status, currentValue);
        rzw((std.mz*)((byte*)t + 20), values);
    }
    /// <summary>
    /// Borderless margin level check: qbt must pass, then the value must match an entry of the list
    /// at offset 20.
    /// </summary>
    internal static unsafe bool qjl(dp.print.biw* t, dp.MarginBorderlessLevel* currentValue)
    {
        if (qbt((dp.print.bix*)t, currentValue) == false)
        {
            return false;
        }
        dp.MarginBorderlessLevel* _First = *(dp.MarginBorderlessLevel**)((byte*)t + 20);
        dp.MarginBorderlessLevel* _Last = *(dp.MarginBorderlessLevel**)((byte*)t + 24);
        dp.MarginBorderlessLevel currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Writes status and current margin level with qbu. It then copies the list with qkl, which
    /// skips the copy when source and destination are the same vector.
    /// </summary>
    internal static unsafe void qjm(dp.print.biw* t, dp.PrintSettingStatus status, dp.MarginBorderlessLevel* currentValue, std.bio* values)
    {
        qbu((dp.print.bix*)t, status, currentValue);
        qkl((std.bio*)((byte*)t + 20), values);
    }
    /// <summary>
    /// MediaCenter check: qbz on the base part, then a linear search; an empty list rejects every
    /// value.
    /// </summary>
    internal static unsafe bool qjo(dp.print.bem* t, dp.MediaCenter* currentValue)
    {
        if (qbz((dp.print.ben*)t, currentValue) == false)
        {
            return false;
        }
        dp.MediaCenter* _First = *(dp.MediaCenter**)((byte*)t + 20);
        dp.MediaCenter* _Last = *(dp.MediaCenter**)((byte*)t + 24);
        dp.MediaCenter currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Stores the MediaCenter base part via qca and the allowed list at offset 20 via rzc.
    /// </summary>
    internal static unsafe void qjp(dp.print.bem* t, dp.PrintSettingStatus status, dp.MediaCenter* currentValue, std.mo* values)
    {
        qca((dp.print.ben*)t, status, currentValue);
        rzc((std.mo*)((byte*)t + 20), values);
    }
    /// <summary>
    /// PaperSave check: qcf must approve before the list bounded by offsets 20 and 24 is walked.
    /// </summary>
    internal static unsafe bool qjr(dp.print.beh* t, dp.PaperSave* currentValue)
    {
        if (qcf((dp.print.bei*)t, currentValue) == false)
        {
            return false;
        }
        dp.PaperSave* _First = *(dp.PaperSave**)((byte*)t + 20);
        dp.PaperSave* _Last = *(dp.PaperSave**)((byte*)t + 24);
        dp.PaperSave currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Sets status and current PaperSave via qcg, then the list at offset 20 via rze.
    /// </summary>
    internal static unsafe void qjs(dp.print.beh* t, dp.PrintSettingStatus status, dp.PaperSave* currentValue, std.mp* values)
    {
        qcg((dp.print.bei*)t, status, currentValue);
        rze((std.mp*)((byte*)t + 20), values);
    }
    /// <summary>
    /// Colour mode intent check: qdd on the base part, then a first-match search of the list at
    /// offset 20.
    /// </summary>
    internal static unsafe bool qju(dp.print.bdh* t, dp.PrintColorModeIntent* currentValue)
    {
        if (qdd((dp.print.bdi*)t, currentValue) == false)
        {
            return false;
        }
        dp.PrintColorModeIntent* _First = *(dp.PrintColorModeIntent**)((byte*)t + 20);
        dp.PrintColorModeIntent* _Last = *(dp.PrintColorModeIntent**)((byte*)t + 24);
        dp.PrintColorModeIntent currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Writes the intent base part with qde, then assigns the list with sas, shown below, which
    /// passes the source range to qky.
    /// </summary>
    internal static unsafe void qjv(dp.print.bdh* t, dp.PrintSettingStatus status, dp.PrintColorModeIntent* currentValue, std.pm* values)
    {
        qde((dp.print.bdi*)t, status, currentValue);
        sas((std.pm*)((byte*)t + 20), values);
    }
    /// <summary>
    /// PrintQuality check: qdp must pass, and the quality must equal one of the entries at offset
    /// 20.
    /// </summary>
    internal static unsafe bool qjx(dp.print.bcy* t, dp.PrintQuality* currentValue)
    {
        if (qdp((dp.print.akb*)t, currentValue) == false)
        {
            return false;
        }
        dp.PrintQuality* _First = *(dp.PrintQuality**)((byte*)t + 20);
        dp.PrintQuality* _Last = *(dp.PrintQuality**)((byte*)t + 24);
        dp.PrintQuality currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Stores status and current quality through qdq, then the list at offset 20 through hgs.
    /// </summary>
    internal static unsafe void qjy(dp.print.bcy* t, dp.PrintSettingStatus status, dp.PrintQuality* currentValue, std.hn* values)
    {
        qdq((dp.print.akb*)t, status, currentValue);
        hgs((std.hn*)((byte*)t + 20), values);
    }
    /// <summary>
    /// RollMediaWidth check: qdv on the base part first, then the list search. Matching uses the
    /// type's == operator, so equality is whatever that operator defines for widths.
    /// </summary>
    internal static unsafe bool qka(dp.print.btb* t, dp.RollMediaWidth* currentValue)
    {
        if (qdv((dp.print.bso*)t, currentValue) == false)
        {
            return false;
        }
        dp.RollMediaWidth* _First = *(dp.RollMediaWidth**)((byte*)t + 20);
        dp.RollMediaWidth* _Last = *(dp.RollMediaWidth**)((byte*)t + 24);
        dp.RollMediaWidth currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Sets the roll width base part with qdw, then assigns the list at offset 20 with sac.
    /// </summary>
    internal static unsafe void qkb(dp.print.btb* t, dp.PrintSettingStatus status, dp.RollMediaWidth* currentValue, std.ng* values)
    {
        qdw((dp.print.bso*)t, status, currentValue);
        sac((std.ng*)((byte*)t + 20), values);
    }
    /// <summary>
    /// Roll paper top margin check: qeh must pass, then the value must appear in the list at offset
    /// 20.
    /// </summary>
    internal static unsafe bool qkd(dp.print.bdy* t, dp.RollPaperTopMargin* currentValue)
    {
        if (qeh((dp.print.bdz*)t, currentValue) == false)
        {
            return false;
        }
        dp.RollPaperTopMargin* _First = *(dp.RollPaperTopMargin**)((byte*)t + 20);
        dp.RollPaperTopMargin* _Last = *(dp.RollPaperTopMargin**)((byte*)t + 24);
        dp.RollPaperTopMargin currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Writes the top margin base part through qei and the allowed list through rzk.
    /// </summary>
    internal static unsafe void qke(dp.print.bdy* t, dp.PrintSettingStatus status, dp.RollPaperTopMargin* currentValue, std.ms* values)
    {
        qei((dp.print.bdz*)t, status, currentValue);
        rzk((std.ms*)((byte*)t + 20), values);
    }
    /// <summary>
    /// PrintHeadWay check: qes approves the value first, then the direction must be among the
    /// entries at offset 20.
    /// </summary>
    internal static unsafe bool qkg(dp.print.bev* t, dp.PrintHeadWay* currentValue)
    {
        if (qes((dp.print.bew*)t, currentValue) == false)
        {
            return false;
        }
        dp.PrintHeadWay* _First = *(dp.PrintHeadWay**)((byte*)t + 20);
        dp.PrintHeadWay* _Last = *(dp.PrintHeadWay**)((byte*)t + 24);
        dp.PrintHeadWay currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Stores the print head base part with qet, then assigns the list at offset 20 with rza.
    /// </summary>
    internal static unsafe void qkh(dp.print.bev* t, dp.PrintSettingStatus status, dp.PrintHeadWay* currentValue, std.mn* values)
    {
        qet((dp.print.bew*)t, status, currentValue);
        rza((std.mn*)((byte*)t + 20), values);
    }
    /// <summary>
    /// PrintPurpose check: qdj on the base part, then a first-match search of the list at offset
    /// 20.
    /// </summary>
    internal static unsafe bool qkj(dp.print.ber* t, dp.PrintPurpose* currentValue)
    {
        if (qdj((dp.print.aka*)t, currentValue) == false)
        {
            return false;
        }
        dp.PrintPurpose* _First = *(dp.PrintPurpose**)((byte*)t + 20);
        dp.PrintPurpose* _Last = *(dp.PrintPurpose**)((byte*)t + 24);
        dp.PrintPurpose currentValue2 = *currentValue;
        for (; _First != _Last; _First++)
        {
            if (*_First == currentValue2)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Sets status and current purpose via qdk, then assigns the list at offset 20 via hfo.
    /// </summary>
    internal static unsafe void qkk(dp.print.ber* t, dp.PrintSettingStatus status, dp.PrintPurpose* currentValue, std.hl* values)
    {
        qdk((dp.print.aka*)t, status, currentValue);
        hfo((std.hl*)((byte*)t + 20), values);
    }
    /// <summary>
    /// Works like a vector copy-assignment. The source's first pointer (offset 0) and one-past-last
    /// pointer (offset 4) are passed as a forward-iterator range to qky. It returns t so calls can
    /// be chained.
    /// </summary>
    internal static unsafe std.pm* sas(std.pm* t, std.pm* _Right)
    {
        // When t and _Right are the same object, nothing is copied and t comes back unchanged.
        if (t != _Right)
        {
            std.forward_iterator_tag _Ycat = new std.forward_iterator_tag();
            qky(t, *(dp.PrintColorModeIntent**)_Right, *(dp.PrintColorModeIntent**)((byte*)_Right + 4), _Ycat);
        }
        return t;
    }
    /// <summary>
    /// Same assignment pattern for margin levels: qkz receives the source's range plus a
    /// forward_iterator_tag, unless both pointers name the same vector.
    /// </summary>
    internal static unsafe std.bio* qkl(std.bio* t, std.bio* _Right)
    {
        if (t != _Right)
        {
            std.forward_iterator_tag _Ycat = new std.forward_iterator_tag();
            qkz(t, *(dp.MarginBorderlessLevel**)_Right, *(dp.MarginBorderlessLevel**)((byte*)_Right + 4), _Ycat);
        }
        return t;
    }
    /// <summary>
    /// Grayscale list assignment: when the vectors differ, the source range [first, last) goes to
    /// qla together with a forward-iterator tag.
    /// </summary>
    internal static unsafe std.azx* qkm(std.azx* t, std.azx* _Right)
    {
        if (t != _Right)
        {
            std.forward_iterator_tag _Ycat = new std.forward_iterator_tag();
            qla(t, *(dp.GrayscaleThroughMode**)_Right, *(dp.GrayscaleThroughMode**)((byte*)_Right + 4), _Ycat);
        }
        return t;
    }
    /// <summary>
    /// Colour mode list assignment: the range of _Right is forwarded to qlc only when _Right is a
    /// different object than t.
    /// </summary>
    internal static unsafe std.iv* ryq(std.iv* t, std.iv* _Right)
    {
        if (t != _Right)
        {
            std.forward_iterator_tag _Ycat = new std.forward_iterator_tag();
            qlc(t, *(dp.PrintColorMode**)_Right, *(dp.PrintColorMode**)((byte*)_Right + 4), _Ycat);
        }
        return t;
    }
    /// <summary>
    /// Prepares an empty grayscale vector to hold _Newcapacity elements. All three pointers (first,
    /// last, end of capacity) are set to null first, so the vector stays empty if no allocation
    /// follows. The function returns whether storage was allocated.
    /// </summary>
    internal static unsafe bool qkp(std.azx* t, uint _Newcapacity)
    {
        *(dp.GrayscaleThroughMode**)t = null;
        *(dp.GrayscaleThroughMode**)((byte*)t + 4) = null;
        *(dp.GrayscaleThroughMode**)((byte*)t + 8) = null;
        // A zero capacity allocates nothing and returns false, leaving all three pointers null.
        if (_Newcapacity == 0)
        {
            return false;
        }
        else if (_Newcapacity > 1073741823U)
        {
            // Capacities above 1073741823 call nmu before any allocation is tried.
            nmu();
        }
        // After allocation, first and last both point at the new block, so the size is zero. The
        // capacity pointer is _Newcapacity elements further on; for a capacity of 3 it is _Newvec
        // + 3.
        dp.GrayscaleThroughMode* _Newvec = nmz((std.bad*)t, _Newcapacity);
        *(dp.GrayscaleThroughMode**)t = _Newvec;
        *(dp.GrayscaleThroughMode**)((byte*)t + 4) = _Newvec;
        *(dp.GrayscaleThroughMode**)((byte*)t + 8) = _Newvec + _Newcapacity;
        return true;
    }
    /// <summary>
    /// Removes one element from the front of a counted range. The count at offset 16 drops by one
    /// and the start offset at 12 advances by one. Callers must hold at least one element.
    /// </summary>
    internal static unsafe void qkr(std.azi* t)
    {
        // The count is at offset 16 and the start offset at 12. Both are updated in place through
        // these pointers.
        int* size = (int*)((byte*)t + 16);
        int* offset = (int*)((byte*)t + 12);
        *size = *size - 1;
        // When the last element leaves, the start offset returns to zero instead of advancing. For
        // example, count 3 and offset 5 become count 2 and offset 6, while count 1 and offset 5
        // become count 0 and offset 0.
        if (*size == 0)
        {
            *offset = 0;
        }
        else
        {
            *offset = *offset + 1;
        }
    }
    /// <summary>
    /// Moves the elements in [_First, _Last) to _Dest and returns the position just past the last
    /// moved element.
    /// </summary>
    internal static unsafe dp.GrayscaleThroughMode* qlb(dp.GrayscaleThroughMode* _First, dp.GrayscaleThroughMode* _Last, dp.GrayscaleThroughMode* _Dest, std.bad* _Al)
    {
        // The span is measured in bytes, so it works for any element size. memmove accepts
        // overlapping source and destination, so the range can shift within the same buffer.
        uint num = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, num);
        // For a span of 12 bytes the result is _Dest plus 12 bytes, which is where the next
        // element would be written.
        return (dp.GrayscaleThroughMode*)((byte*)_Dest + num);
    }
    /// <summary>
    /// Reads the default BorderlessPrint value. It is kept at offset 32, after the base part and
    /// its allowed list.
    /// </summary>
    internal static unsafe dp.BorderlessPrint qlr(dp.print.akj* t)
    {
        return *(dp.BorderlessPrint*)((byte*)t + 32);
    }
    /// <summary>
    /// Initialises a borderless option. qhw first writes status, current value and allowed list
    /// into the inner part. Then the default is copied to offset 32, outside the region qhw writes.
    /// </summary>
    internal static unsafe void qls(dp.print.akj* t, dp.PrintSettingStatus status, dp.BorderlessPrint* currentValue, std.ib* values, dp.BorderlessPrint* defaultValue)
    {
        qhw((dp.print.bdd*)t, status, currentValue, values);
        *(dp.BorderlessPrint*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// The default for this ushort option sits at offset 28, earlier than the enum options' offset
    /// 32.
    /// </summary>
    internal static unsafe ushort qlt(dp.print.bbw* t)
    {
        return *(ushort*)((byte*)t + 28);
    }
    /// <summary>
    /// qhz stores status, current value and the geometry values first. Then the ushort default is
    /// written to offset 28.
    /// </summary>
    internal static unsafe void qlu(dp.print.bbw* t, dp.PrintSettingStatus status, ushort* currentValue, dp.geometry.ahl* values, ushort* defaultValue)
    {
        qhz((dp.print.bbt*)t, status, currentValue, values);
        *(ushort*)((byte*)t + 28) = *defaultValue;
    }
    /// <summary>
    /// Sets up a string option with a default. qic handles status, current value and the
    /// StringSetableValue list; gqq then assigns the default string at offset 44.
    /// </summary>
    internal static unsafe void qlw(dp.print.bcg* t, dp.PrintSettingStatus status, std.bq* currentValue, dp.StringSetableValue* values, std.bq* defaultValue)
    {
        qic((dp.print.bch*)t, status, currentValue, values);
        gqq((std.bq*)((byte*)t + 44), defaultValue);
    }
    /// <summary>
    /// Calibration default, stored at offset 32 by qly.
    /// </summary>
    internal static unsafe dp.Calibration qlx(dp.print.bdj* t)
    {
        return *(dp.Calibration*)((byte*)t + 32);
    }
    /// <summary>
    /// qif writes status, current value and the list at offset 20. The Calibration default then
    /// goes to offset 32, just past that list.
    /// </summary>
    internal static unsafe void qly(dp.print.bdj* t, dp.PrintSettingStatus status, dp.Calibration* currentValue, std.mt* values, dp.Calibration* defaultValue)
    {
        qif((dp.print.bdk*)t, status, currentValue, values);
        *(dp.Calibration*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// ClearCoat default, read from offset 32.
    /// </summary>
    internal static unsafe dp.ClearCoat qlz(dp.print.bdl* t)
    {
        return *(dp.ClearCoat*)((byte*)t + 32);
    }
    /// <summary>
    /// Runs qii for status, current value and list, then records the ClearCoat default at offset
    /// 32.
    /// </summary>
    internal static unsafe void qma(dp.print.bdl* t, dp.PrintSettingStatus status, dp.ClearCoat* currentValue, std.hp* values, dp.ClearCoat* defaultValue)
    {
        qii((dp.print.bdm*)t, status, currentValue, values);
        *(dp.ClearCoat*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Default colour mode, read from offset 32.
    /// </summary>
    internal static unsafe dp.PrintColorMode qmb(dp.print.bdp* t)
    {
        return *(dp.PrintColorMode*)((byte*)t + 32);
    }
    /// <summary>
    /// qil stores status, current value and allowed modes. The default mode is then copied to
    /// offset 32.
    /// </summary>
    internal static unsafe void qmc(dp.print.bdp* t, dp.PrintSettingStatus status, dp.PrintColorMode* currentValue, std.iv* values, dp.PrintColorMode* defaultValue)
    {
        qil((dp.print.bdq*)t, status, currentValue, values);
        *(dp.PrintColorMode*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Default cut speed, read from offset 32.
    /// </summary>
    internal static unsafe dp.CutSpeed qmd(dp.print.bec* t)
    {
        return *(dp.CutSpeed*)((byte*)t + 32);
    }
    /// <summary>
    /// qio sets status, current value and list, then the CutSpeed default is copied to offset 32.
    /// </summary>
    internal static unsafe void qme(dp.print.bec* t, dp.PrintSettingStatus status, dp.CutSpeed* currentValue, std.mq* values, dp.CutSpeed* defaultValue)
    {
        qio((dp.print.bed*)t, status, currentValue, values);
        *(dp.CutSpeed*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Default cutting type, read from offset 32.
    /// </summary>
    internal static unsafe dp.CuttingType qmf(dp.print.bea* t)
    {
        return *(dp.CuttingType*)((byte*)t + 32);
    }
    /// <summary>
    /// qir populates status, current value and list before the CuttingType default is written at
    /// offset 32.
    /// </summary>
    internal static unsafe void qmg(dp.print.bea* t, dp.PrintSettingStatus status, dp.CuttingType* currentValue, std.mr* values, dp.CuttingType* defaultValue)
    {
        qir((dp.print.beb*)t, status, currentValue, values);
        *(dp.CuttingType*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Default page drying time, stored at offset 32.
    /// </summary>
    internal static unsafe dp.DryingtimeBetweenPages qmh(dp.print.bdr* t)
    {
        return *(dp.DryingtimeBetweenPages*)((byte*)t + 32);
    }
    /// <summary>
    /// qiu writes status, current value and the list; afterwards the page drying default lands at
    /// offset 32.
    /// </summary>
    internal static unsafe void qmi(dp.print.bdr* t, dp.PrintSettingStatus status, dp.DryingtimeBetweenPages* currentValue, std.mv* values, dp.DryingtimeBetweenPages* defaultValue)
    {
        qiu((dp.print.bds*)t, status, currentValue, values);
        *(dp.DryingtimeBetweenPages*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Default scan drying time, read from offset 32.
    /// </summary>
    internal static unsafe dp.DryingtimeBetweenScans qmj(dp.print.bdt* t)
    {
        return *(dp.DryingtimeBetweenScans*)((byte*)t + 32);
    }
    /// <summary>
    /// qix handles status, current value and list, then the scan drying default is copied to offset
    /// 32.
    /// </summary>
    internal static unsafe void qmk(dp.print.bdt* t, dp.PrintSettingStatus status, dp.DryingtimeBetweenScans* currentValue, std.mu* values, dp.DryingtimeBetweenScans* defaultValue)
    {
        qix((dp.print.bdu*)t, status, currentValue, values);
        *(dp.DryingtimeBetweenScans*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Default grayscale mode, read from offset 32.
    /// </summary>
    internal static unsafe dp.GrayscaleThroughMode qml(dp.print.bdn* t)
    {
        return *(dp.GrayscaleThroughMode*)((byte*)t + 32);
    }
    /// <summary>
    /// qja stores status, current value and list (through qkm), then the grayscale default is
    /// written to offset 32.
    /// </summary>
    internal static unsafe void qmm(dp.print.bdn* t, dp.PrintSettingStatus status, dp.GrayscaleThroughMode* currentValue, std.azx* values, dp.GrayscaleThroughMode* defaultValue)
    {
        qja((dp.print.bdo*)t, status, currentValue, values);
        *(dp.GrayscaleThroughMode*)((byte*)t + 32) = *defaultValue;
    }
    /// <summary>
    /// Sets up the second string option. qjd writes status, current value and the std.fh list at
    /// offset 40, and gqq then assigns the default string at offset 52.
    /// </summary>
    internal static unsafe void qmo(dp.print.bcz* t, dp.PrintSettingStatus status, std.bq* currentValue, std.fh* values, std.bq* defaultValue)
    {
        qjd((dp.print.bda*)t, status, currentValue, values);
        gqq((std.bq*)((byte*)t + 52), defaultValue);
    }
    /// <summary>
    /// Default job execution mode, read from offset 32 like the other enum options' defaults.
    /// </summary>
    internal static unsafe dp.JobExecutionMode qmp(dp.print.bck* t)
    {
        return *(dp.JobExecutionMode*)((byte*)t + 32);
    }
}
