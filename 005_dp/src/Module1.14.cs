/*
 * Fills a JobDataCreator with default job settings in two passes, nsb and nsc. Each pass calls
 * per-setting helpers in a fixed order and writes constants from small getters into fixed byte
 * offsets, ORing bits into the flag words at offsets 480, 484, 488, 492 and 624. Many release
 * helpers read a 32-bit slot from a setting object and pass it to lgh when it is nonzero, or hand
 * a 44-byte node to gnc. The rest manages three-word vectors (begin, last, capacity end) of
 * 12-byte JobOutputOrderInfo entries and 4-byte MarginBorderlessLevel values, with all addresses
 * held in 32-bit int fields.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Writes the node address into the iterator's single word and returns the same iterator; only
    /// _Pnode is stored, _Plist is not read.
    /// </summary>
    internal unsafe static std.bat* npy(std.bat* t, std.bbh* _Pnode, std.bbi* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }

    /// <summary>
    /// Reinterprets the container as its allocator view at the same address, with no offset
    /// applied.
    /// </summary>
    internal unsafe static std.bbl* nqa(std.bbj* t)
    {
        return (std.bbl*)t;
    }

    /// <summary>
    /// Hands the block to gnc with its size at 4 bytes per element (_Count &lt;&lt; 2); for
    /// example, 5 elements give 20 bytes.
    /// </summary>
    internal unsafe static void nqb(std.bbl* t, std.bbk* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count << 2);
    }

    internal unsafe static void nqi(std.bbf* _First, std.bbf* _Last, std.bbg* _Al)
    {
    }

    internal unsafe static void nqj(std.bbk* _First, std.bbk* _Last, std.bbl* _Al)
    {
    }

    internal unsafe static void nqk(dp.geometry.SizeRange* t)
    {
    }

    internal unsafe static void gvn(std.dv* t, std._Not_a_node_tag A_0)
    {
    }

    /// <summary>
    /// Chooses between two copy paths: nrp when nrr returns true for this object, otherwise nrq;
    /// both receive prevData unchanged.
    /// </summary>
    internal unsafe static void nro(dp.print.JobCopiesSettingData* t, dp.print.JobCopiesSettingData* prevData)
    {
        if (nrr(t))
        {
            nrp(t, prevData);
        }
        else
        {
            nrq(t, prevData);
        }
    }

    /// <summary>
    /// Releases the buffer whose address sits at offset 580 with free, then zeroes the slot so a
    /// second call finds 0 and does nothing.
    /// </summary>
    internal unsafe static void nsa(dp.print.JobDataCreator* t)
    {
        uint num = (uint)(*(int*)((nint)t + 580));
        if (num != 0)
        {
            free((void*)(long)num);
            *(int*)((nint)t + 580) = 0;
        }
    }

    /// <summary>
    /// First pass of default filling. It writes ocx() (0) at offset 0 and runs the setting helpers
    /// in order. Between helpers it ORs bit 2 and later bit 512 into the flag word at 480, and
    /// stores ocz() (false) at 496 and odd() at 568. It also ORs bit 2 into 488, stores odf() (6)
    /// at 574, clears 576 and 580, and ORs bit 2 into 492.
    /// </summary>
    internal unsafe static void nsb(dp.print.JobDataCreator* t)
    {
        *(ushort*)t = ocx();
        nsd(t);
        nsf(t);
        nsk(t);
        nsl(t);
        nsm(t);
        nsn(t);
        nsr(t);
        *(int*)((nint)t + 480) = (int)((uint)(*(int*)((nint)t + 480)) | 2u);
        *(bool*)((nint)t + 496) = ocz();
        nsu(t);
        ntb(t);
        nti(t);
        *(int*)((nint)t + 480) = (int)(*(int*)((nint)t + 480) | 512u);
        *(int*)((nint)t + 568) = (int)odd();
        ntj(t);
        *(int*)((nint)t + 488) = (int)(*(int*)((nint)t + 488) | 2u);
        *(short*)((nint)t + 574) = (short)odf();
        *(short*)((nint)t + 576) = 0;
        *(int*)((nint)t + 580) = 0;
        ntm(t);
        *(int*)((nint)t + 492) = (int)(*(int*)((nint)t + 492) | 2u);
        ntn(t);
        nyl(t);
    }

    /// <summary>
    /// Second pass of default filling: after nto, it stores odh() (true) at 620 and ORs 36 (bits 4
    /// and 32) into the flag word at 488. After nty it stores odg() (1) at 644, then runs the
    /// remaining helpers in sequence.
    /// </summary>
    internal unsafe static void nsc(dp.print.JobDataCreator* t)
    {
        nto(t);
        *(bool*)((nint)t + 620) = odh();
        *(int*)((nint)t + 488) = (int)((uint)(*(int*)((nint)t + 488)) | 36u);
        ntr(t);
        nty(t);
        *(ushort*)((nint)t + 644) = odg();
        ntz(t);
        nue(t);
        nuj(t);
        nul(t);
        nuq(t);
        nur(t);
        nus(t);
        nuu(t);
        nvb(t);
        nvc(t);
        nvi(t);
        nvo(t);
        nvu(t);
        nwa(t);
        nwb(t);
        nwc(t);
        nwi(t);
        nwo(t);
        nwv(t);
        nxb(t);
        nxh(t);
        nxo(t);
        nxv(t);
        nyc(t);
        nyd(t);
        nye(t);
    }

    /// <summary>
    /// Sets bit 1 in each flag word: 480, 484, 488, 492 and the 64-bit word at 624. It then stores
    /// ocy() (2) as a 32-bit value at offset 4.
    /// </summary>
    internal unsafe static void nsd(dp.print.JobDataCreator* t)
    {
        *(int*)((nint)t + 480) = (int)(*(int*)((nint)t + 480) | 1u);
        *(int*)((nint)t + 484) = (int)(*(int*)((nint)t + 484) | 1u);
        *(long*)((nint)t + 624) |= 1L;
        *(int*)((nint)t + 488) = (int)(*(int*)((nint)t + 488) | 1u);
        *(int*)((nint)t + 492) = (int)(*(int*)((nint)t + 492) | 1u);
        *(int*)((nint)t + 4) = (int)ocy();
    }

    /// <summary>
    /// Repeats only the nsf step on its own, without the rest of the nsb sequence.
    /// </summary>
    internal unsafe static void nse(dp.print.JobDataCreator* t)
    {
        nsf(t);
    }

    internal unsafe static void nsi(dp.print.bch* t)
    {
        nsj((dp.print.ajz*)t);
    }

    /// <summary>
    /// Release pattern used by most helpers below: the 32-bit value at offset 16 (12 + 4) goes to
    /// lgh only when nonzero, so an object whose slot is 0 needs no call.
    /// </summary>
    internal unsafe static void nso(dp.print.JobBoxNumberSettingData* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nsp(dp.print.bbt* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nsq(dp.print.bbu* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nss(dp.print.JobCopiesSettingData* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nst(dp.print.bbw* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nsv(dp.print.JobExecutionModeSettingData* t)
    {
        nsw((dp.print.bcj*)t);
    }

    internal unsafe static void nsy(std.bcl* t)
    {
        nyw((std.bfh*)t);
    }

    internal unsafe static void nta(dp.print.bcn* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void ntc(dp.print.JobExecutionTimmingSettingData* t)
    {
        ntd((dp.print.bco*)t);
    }

    internal unsafe static void ntf(std.bcq* t)
    {
        nyv((std.bfg*)t);
    }

    internal unsafe static void nth(dp.print.bcs* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void ntk(dp.print.PaperSizeDetectionSettingData* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void ntl(dp.print.bct* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void ntp(dp.print.PrintSettingBitDepthSettingData* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void ntq(dp.print.bcu* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nts(dp.print.PrintQualitySettingData* t)
    {
        ntt((dp.print.bcv*)t);
    }

    internal unsafe static void ntv(std.bcx* t)
    {
        nyr((std.bfc*)t);
    }

    internal unsafe static void ntx(dp.print.akb* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nua(dp.print.PaperSizeSettingData* t)
    {
        nub((dp.print.bbr*)t);
    }

    /// <summary>
    /// Same release pattern, but the slot sits at offset 28 (24 + 4).
    /// </summary>
    internal unsafe static void nuf(dp.print.PrintAreaSettingData* t)
    {
        uint num = (uint)(*(int*)((nint)t + 24 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    /// <summary>
    /// Same release pattern with the slot at offset 20 (16 + 4).
    /// </summary>
    internal unsafe static void nug(dp.print.PaperSizeSizeSettingData* t)
    {
        uint num = (uint)(*(int*)((nint)t + 16 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    /// <summary>
    /// Slot at offset 28 (24 + 4), as in nuf.
    /// </summary>
    internal unsafe static void nuh(dp.print.bdb* t)
    {
        uint num = (uint)(*(int*)((nint)t + 24 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    /// <summary>
    /// Slot at offset 20 (16 + 4), as in nug.
    /// </summary>
    internal unsafe static void nui(dp.print.bdc* t)
    {
        uint num = (uint)(*(int*)((nint)t + 16 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nuk(dp.print.InputBinSettingData* t)
    {
        nub((dp.print.bbr*)t);
    }

    internal unsafe static void nup(dp.print.ajx* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nuv(dp.print.PrintColorModeIntentSettingData* t)
    {
        nuw((dp.print.bde*)t);
    }

    internal unsafe static void nuy(std.bdg* t)
    {
        nyq((std.bfb*)t);
    }

    internal unsafe static void nva(dp.print.bdi* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nvd(dp.print.CalibrationSettingData* t)
    {
        nve((dp.print.aky*)t);
    }

    internal unsafe static void nvh(dp.print.akx* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nvj(dp.print.ClearCoatSettingData* t)
    {
        nvk((dp.print.ann*)t);
    }

    internal unsafe static void nvn(dp.print.anm* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nvp(dp.print.GrayscaleThroughModeSettingData* t)
    {
        nvq((dp.print.bak*)t);
    }

    internal unsafe static void nvt(dp.print.bal* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nvv(dp.print.ColorModeSettingData* t)
    {
        nvw((dp.print.aof*)t);
    }

    internal unsafe static void nvz(dp.print.ajy* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nwd(dp.print.DryingtimeBetweenPagesSettingData* t)
    {
        nwe((dp.print.ayr*)t);
    }

    internal unsafe static void nwh(dp.print.ays* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nwj(dp.print.DryingtimeBetweenScansSettingData* t)
    {
        nwk((dp.print.azg*)t);
    }

    internal unsafe static void nwn(dp.print.azh* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nwp(dp.print.RollPaperTopMarginSettingData* t)
    {
        nwq((dp.print.bdv*)t);
    }

    internal unsafe static void nws(std.bdx* t)
    {
        nyp((std.bfa*)t);
    }

    internal unsafe static void nwu(dp.print.bdz* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nww(dp.print.CuttingTypeSettingData* t)
    {
        nwx((dp.print.aul*)t);
    }

    internal unsafe static void nxa(dp.print.aum* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nxc(dp.print.CutSpeedSettingData* t)
    {
        nxd((dp.print.ata*)t);
    }

    internal unsafe static void nxg(dp.print.asz* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nxi(dp.print.PaperSaveSettingData* t)
    {
        nxj((dp.print.bee*)t);
    }

    internal unsafe static void nxl(std.beg* t)
    {
        nyo((std.bez*)t);
    }

    internal unsafe static void nxn(dp.print.bei* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nxp(dp.print.MediaCenterSettingData* t)
    {
        nxq((dp.print.bej*)t);
    }

    internal unsafe static void nxs(std.bel* t)
    {
        nyn((std.bey*)t);
    }

    internal unsafe static void nxu(dp.print.ben* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nxw(dp.print.PrintPurposeSettingData* t)
    {
        nxx((dp.print.beo*)t);
    }

    internal unsafe static void nxz(std.beq* t)
    {
        nys((std.bfd*)t);
    }

    internal unsafe static void nyb(dp.print.aka* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nyf(dp.print.PrintHeadWaySettingData* t)
    {
        nyg((dp.print.bes*)t);
    }

    internal unsafe static void nyi(std.beu* t)
    {
        nym((std.bex*)t);
    }

    internal unsafe static void nyk(dp.print.bew* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    /// <summary>
    /// For these std objects the slot is at offset 4 rather than 16; zero still means nothing to
    /// pass to lgh.
    /// </summary>
    internal unsafe static void nyt(std.bfe* t)
    {
        uint num = (uint)(*(int*)((nint)t + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nyu(std.bff* t)
    {
        uint num = (uint)(*(int*)((nint)t + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    internal unsafe static void nyx(std.bci* t)
    {
        uint num = (uint)(*(int*)((nint)t + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    /// <summary>
    /// Passes the node address held in the first word to gnc with 44, the node byte size used by
    /// every node helper in this group.
    /// </summary>
    internal unsafe static void nyy(std.bfi* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    internal unsafe static void nza(std.bfj* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    internal unsafe static void nzc(std.bfk* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    internal unsafe static void nze(std.bfl* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    internal unsafe static void nzg(std.bfm* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    internal unsafe static void nzi(std.bfn* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    internal unsafe static void nzk(std.bfo* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    internal unsafe static void nzm(std.bfp* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    internal unsafe static void nzo(std.bfq* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    /// <summary>
    /// Same iterator setup as npy: only the node address is stored in the first word and the same
    /// pointer is returned.
    /// </summary>
    internal unsafe static std.bhc* obb(std.bhc* t, std.bfs* _Pnode, std.bgk* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }

    internal unsafe static std.bhd* obf(std.bhd* t, std.bfu* _Pnode, std.bgm* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }

    internal unsafe static std.bhe* obj(std.bhe* t, std.bfw* _Pnode, std.bgo* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }

    internal unsafe static std.bhf* obn(std.bhf* t, std.bfy* _Pnode, std.bgq* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }

    internal unsafe static std.bhg* obr(std.bhg* t, std.bga* _Pnode, std.bgs* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }

    internal unsafe static std.bhh* obv(std.bhh* t, std.bgc* _Pnode, std.bgu* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }

    internal unsafe static std.bhi* obz(std.bhi* t, std.bge* _Pnode, std.bgw* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }

    internal unsafe static std.bhj* ocd(std.bhj* t, std.bgg* _Pnode, std.bgy* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }

    internal unsafe static std.bhk* och(std.bhk* t, std.bgi* _Pnode, std.bha* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }

    /// <summary>
    /// Hands one 44-byte node to gnc; the allocator argument _Al is not read.
    /// </summary>
    internal unsafe static void ock(std.bgl* _Al, std.bfs* _Ptr)
    {
        gnc((void*)_Ptr, 44u);
    }

    internal unsafe static void ocl(std.bgn* _Al, std.bfu* _Ptr)
    {
        gnc((void*)_Ptr, 44u);
    }

    internal unsafe static void ocm(std.bgp* _Al, std.bfw* _Ptr)
    {
        gnc((void*)_Ptr, 44u);
    }

    internal unsafe static void ocn(std.bgr* _Al, std.bfy* _Ptr)
    {
        gnc((void*)_Ptr, 44u);
    }

    internal unsafe static void oco(std.bgt* _Al, std.bga* _Ptr)
    {
        gnc((void*)_Ptr, 44u);
    }

    internal unsafe static void ocp(std.bgv* _Al, std.bgc* _Ptr)
    {
        gnc((void*)_Ptr, 44u);
    }

    internal unsafe static void ocq(std.bgx* _Al, std.bge* _Ptr)
    {
        gnc((void*)_Ptr, 44u);
    }

    internal unsafe static void ocr(std.bgz* _Al, std.bgg* _Ptr)
    {
        gnc((void*)_Ptr, 44u);
    }

    internal unsafe static void ocs(std.bhb* _Al, std.bgi* _Ptr)
    {
        gnc((void*)_Ptr, 44u);
    }

    /// <summary>
    /// Default getters used by nsb and nsc: each returns a fixed value that the callers write into
    /// the creator, e.g. ocy's 2 lands at offset 4 and odf's 6 at offset 574.
    /// </summary>
    internal static ushort ocx()
    {
        return 0;
    }

    internal static uint ocy()
    {
        return 2u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ocz()
    {
        return false;
    }

    internal static uint odd()
    {
        uint result = 104965416u;
        return result;
    }

    internal static short odf()
    {
        short result = 6;
        return result;
    }

    internal static ushort odg()
    {
        ushort result = 1;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool odh()
    {
        return true;
    }

    internal static ushort odj()
    {
        return 0;
    }

    /// <summary>
    /// Sets up the container with both words cleared, then stores odv's result as the first word;
    /// the second word stays 0.
    /// </summary>
    internal unsafe static std.bfq* odu(std.bfq* t, std.bhx* _Parg)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)t = (int)odv(t);
        return t;
    }

    internal unsafe static std.bgi* odw(std.bhb* t, uint _Count)
    {
        uint num = _Count * 44u;
        void* result;
        // The check is on the count, not on num, because num has already wrapped if the product
        // overflowed. 97612893 is the largest count whose size fits in 32 bits (97612893 × 44 =
        // 4,294,967,292); above it the size is forced to uint.MaxValue instead of wrapping.
        if (97612893u < _Count)
        {
            num = uint.MaxValue;
            result = (void*)gnf(num);
        }
        else if (num < 4096u)
        {
            result = ((num == 0) ? null : ((void*)@new(num)));
        }
        else
        {
            result = (void*)gnf(num);
        }
        return (std.bgi*)result;
    }

    /// <summary>
    /// The byte count handed to gnc is _Count × 44, matching the size odw computed for the same
    /// count.
    /// </summary>
    internal unsafe static void odx(std.bhb* t, std.bgi* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 44u);
    }

    internal unsafe static void oea(std.bfq* t, std.bgi* _Pnode)
    {
        gnc((void*)_Pnode, 44u);
    }

    /// <summary>
    /// Same setup as odu, with oeq supplying the first word.
    /// </summary>
    internal unsafe static std.bfp* oep(std.bfp* t, std.bia* _Parg)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)t = (int)oeq(t);
        return t;
    }

    /// <summary>
    /// Same allocation rules as odw, applied to bgg nodes.
    /// </summary>
    internal unsafe static std.bgg* oer(std.bgz* t, uint _Count)
    {
        uint num = _Count * 44u;
        void* result;
        if (97612893u < _Count)
        {
            num = uint.MaxValue;
            result = (void*)gnf(num);
        }
        else if (num < 4096u)
        {
            result = ((num == 0) ? null : ((void*)@new(num)));
        }
        else
        {
            result = (void*)gnf(num);
        }
        return (std.bgg*)result;
    }

    internal unsafe static void oes(std.bgz* t, std.bgg* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 44u);
    }

    internal unsafe static void oev(std.bfp* t, std.bgg* _Pnode)
    {
        gnc((void*)_Pnode, 44u);
    }

    /// <summary>
    /// Stores the four inputs at offsets 0, 1, 4 and 8 and returns the same pointer; nothing is
    /// derived at construction.
    /// </summary>
    internal unsafe static dp.print.JobOutputOrderCalculator* ofb(dp.print.JobOutputOrderCalculator* t, [MarshalAs(UnmanagedType.U1)] bool isJobCreatePerPage, [MarshalAs(UnmanagedType.U1)] bool isJobCollate, uint jobCopies, uint pageCount)
    {
        *(bool*)t = isJobCreatePerPage;
        *(bool*)((nint)t + 1) = isJobCollate;
        *(int*)((nint)t + 4) = (int)jobCopies;
        *(int*)((nint)t + 8) = (int)pageCount;
        return t;
    }

    internal unsafe static void off(dp.print.JobOutputOrderInfo* t)
    {
        hdb((std.ho*)t);
    }

    internal unsafe static std.bie* ofg(std.bid* t)
    {
        return (std.bie*)t;
    }

    /// <summary>
    /// Swaps in a new buffer for a vector of 12-byte entries whose words are begin (0), last (4)
    /// and capacity end (8). Entries from begin up to last are destroyed with hdb, the old block
    /// goes to gnc with its full capacity in bytes, then the words are rebuilt from _Newvec.
    /// Example: _Newvec at 0x1000, size 3, capacity 5 gives last 0x1024 and capacity end 0x103C.
    /// </summary>
    internal unsafe static void ofi(std.bic* t, dp.print.JobOutputOrderInfo* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        dp.print.JobOutputOrderInfo* ptr = (dp.print.JobOutputOrderInfo*)(*(int*)t);
        if (ptr != null)
        {
            dp.print.JobOutputOrderInfo* ptr2 = (dp.print.JobOutputOrderInfo*)(*(int*)((nint)t + 4));
            dp.print.JobOutputOrderInfo* ptr3 = ptr;
            // When begin equals last there are no entries, so the loop, which always runs its body
            // at least once, is skipped.
            if (ptr3 != ptr2)
            {
                while (true)
                {
                    hdb((std.ho*)ptr3);
                    ptr3 = (dp.print.JobOutputOrderInfo*)((nint)ptr3 + 12);
                    if (ptr3 == ptr2)
                    {
                        break;
                    }
                }
            }
            ptr = (dp.print.JobOutputOrderInfo*)(*(int*)t);
            // The byte count is (capacity end − begin) rounded down to whole 12-byte entries, so
            // it covers the whole capacity, not just the used part.
            gnc((void*)ptr, (uint)((*(int*)((nint)t + 8) - (int)ptr) / 12 * 12));
        }
        *(int*)t = (int)_Newvec;
        *(int*)((nint)t + 4) = (int)((int)_Newsize * 12 + (nint)_Newvec);
        *(int*)((nint)t + 8) = (int)((int)_Newcapacity * 12 + (nint)_Newvec);
    }

    /// <summary>
    /// Computes the next capacity for 12-byte entries: the current capacity plus half of it, raised
    /// to _Newsize if smaller. If that growth would pass 357913941, the largest count whose bytes
    /// fit in 32 bits, _Newsize is returned as is. Example: capacity 10 and request 11 give 15;
    /// capacity 0 and request 1 give 1; capacity 10 and request 20 give 20.
    /// </summary>
    internal unsafe static uint ofj(std.bic* t, uint _Newsize)
    {
        uint num = (uint)((*(int*)((nint)t + 8) - *(int*)t) / 12);
        uint num2;
        uint num3 = num >> 1;
        // Comparing against the limit minus the half avoids computing old + half, which could
        // itself overflow.
        if (num > 357913941u - num3)
        {
            num2 = _Newsize;
        }
        else
        {
            num2 = num3 + num;
            uint num4;
            if (num2 >= _Newsize)
            {
                num4 = num2;
            }
            else
            {
                num4 = _Newsize;
            }
            num2 = num4;
        }
        return num2;
    }

    /// <summary>
    /// Grows only when _Newcapacity exceeds the current capacity; an equal or smaller request
    /// changes nothing. ofh is called for requests past the 12-byte entry limit, before ofp
    /// reallocates.
    /// </summary>
    internal unsafe static void ofk(std.bic* t, uint _Newcapacity)
    {
        if (_Newcapacity > (uint)((*(int*)((nint)t + 8) - *(int*)t) / 12))
        {
            if (_Newcapacity > 357913941)
            {
                ofh();
            }
            ofp(t, _Newcapacity);
        }
    }

    internal unsafe static void ofl(std.bic* t)
    {
        ofo(t);
    }

    internal unsafe static dp.print.JobOutputOrderInfo* ofm(std.bie* t, uint _Count)
    {
        uint num = _Count * 12u;
        void* result;
        if (357913941u < _Count)
        {
            num = uint.MaxValue;
            result = (void*)gnf(num);
        }
        else if (num < 4096u)
        {
            result = ((num == 0) ? null : ((void*)@new(num)));
        }
        else
        {
            result = (void*)gnf(num);
        }
        return (dp.print.JobOutputOrderInfo*)result;
    }

    internal unsafe static void ofn(std.bie* t, dp.print.JobOutputOrderInfo* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count * 12u);
    }

    /// <summary>
    /// Destroys every entry, hands the block to gnc and clears all three words, so the vector reads
    /// as empty and a repeat call does nothing.
    /// </summary>
    internal unsafe static void ofo(std.bic* t)
    {
        dp.print.JobOutputOrderInfo* ptr = (dp.print.JobOutputOrderInfo*)(*(int*)t);
        if (ptr != null)
        {
            dp.print.JobOutputOrderInfo* ptr2 = (dp.print.JobOutputOrderInfo*)(*(int*)((nint)t + 4));
            dp.print.JobOutputOrderInfo* ptr3 = ptr;
            if (ptr3 != ptr2)
            {
                while (true)
                {
                    hdb((std.ho*)ptr3);
                    ptr3 = (dp.print.JobOutputOrderInfo*)((nint)ptr3 + 12);
                    if (ptr3 == ptr2)
                    {
                        break;
                    }
                }
            }
            ptr = (dp.print.JobOutputOrderInfo*)(*(int*)t);
            gnc((void*)ptr, (uint)((*(int*)((nint)t + 8) - (int)ptr) / 12 * 12));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal unsafe static dp.print.JobOutputOrderInfo* ofq(dp.print.JobOutputOrderInfo* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void ofr(std.bie* _Al, dp.print.JobOutputOrderInfo* _Ptr)
    {
        hdb((std.ho*)_Ptr);
    }

    /// <summary>
    /// Calls hdb on each 12-byte entry from _First up to but not including _Last; equal pointers
    /// mean there is nothing to destroy.
    /// </summary>
    internal unsafe static void ofs(dp.print.JobOutputOrderInfo* _First, dp.print.JobOutputOrderInfo* _Last, std.bie* _Al)
    {
        dp.print.JobOutputOrderInfo* ptr = _First;
        if (_First != _Last)
        {
            while (true)
            {
                hdb((std.ho*)ptr);
                ptr = (dp.print.JobOutputOrderInfo*)((nint)ptr + 12);
                if (ptr == _Last)
                {
                    break;
                }
            }
        }
    }

    internal unsafe static void ofz(dp.print.MarginBorderlessLevelSettingData* t)
    {
        ogb((dp.print.bip*)t);
    }

    internal unsafe static void ogd(std.bis* t)
    {
        ogr((std.bja*)t);
    }

    internal unsafe static void ogm(dp.print.bix* t)
    {
        uint num = (uint)(*(int*)((nint)t + 12 + 4));
        if (num != 0)
        {
            lgh(num);
        }
    }

    /// <summary>
    /// Reads the stored level at offset 8 and maps the value 4 to 1; every other value passes
    /// through, e.g. 4 gives 1, 2 gives 2, 0 gives 0.
    /// </summary>
    internal unsafe static dp.MarginBorderlessLevel ogn(dp.print.MarginBorderlessLevelSettingData* t)
    {
        int level = *(int*)((nint)t + 8);
        int result;
        if (level != 4)
        {
            result = level;
        }
        else
        {
            result = 1;
        }
        return (dp.MarginBorderlessLevel)result;
    }

    internal unsafe static void ogo(std.biy* t)
    {
        ohd(t);
    }

    internal unsafe static std.bjc* ogs(std.bjb* t)
    {
        return (std.bjc*)t;
    }

    /// <summary>
    /// Growth rule for the 4-byte vector: capacity is (capacity end − begin) &gt;&gt; 2, grown by
    /// half and raised to _Newsize, with 1073741823 as the cap. Example: capacity 4 and request 5
    /// give 6; capacity 4 and request 9 give 9.
    /// </summary>
    internal unsafe static uint ogu(std.bio* t, uint _Newsize)
    {
        uint num = (uint)((*(int*)((nint)t + 8) - *(int*)t) >> 2);
        uint num2;
        uint num3 = num >> 1;
        if (num > 1073741823u - num3)
        {
            num2 = _Newsize;
        }
        else
        {
            num2 = num3 + num;
            uint num4;
            if (num2 >= _Newsize)
            {
                num4 = num2;
            }
            else
            {
                num4 = _Newsize;
            }
            num2 = num4;
        }
        return num2;
    }

    /// <summary>
    /// Copies the range to _Dest with a byte count of _Last − _First; memmove allows the source and
    /// destination to overlap.
    /// </summary>
    internal unsafe static void ogv(std.bio* t, dp.MarginBorderlessLevel* _First, dp.MarginBorderlessLevel* _Last, dp.MarginBorderlessLevel* _Dest)
    {
        memmove((void*)_Dest, (void*)_First, (uint)(int)((nint)_Last - (nint)_First));
    }

    /// <summary>
    /// Element limit for 4-byte values: 1073741823 × 4 = 4,294,967,292, the largest byte size that
    /// still fits in 32 bits.
    /// </summary>
    internal unsafe static uint ogw(std.bio* t)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Grows only when the request exceeds the current capacity; ogt is called for requests past
    /// 1073741823, before ohi reallocates.
    /// </summary>
    internal unsafe static void ogx(std.bio* t, uint _Newcapacity)
    {
        if (_Newcapacity > (uint)((*(int*)((nint)t + 8) - *(int*)t) >> 2))
        {
            if (_Newcapacity > 1073741823)
            {
                ogt();
            }
            ohi(t, _Newcapacity);
        }
    }

    internal unsafe static void ogy(std.bio* t)
    {
        ohh(t);
    }

    internal unsafe static dp.MarginBorderlessLevel* ogz(std.bjc* t, uint _Count)
    {
        uint num = _Count << 2;
        void* result;
        if (1073741823u < _Count)
        {
            num = uint.MaxValue;
            result = (void*)gnf(num);
        }
        else if (num < 4096u)
        {
            result = ((num == 0) ? null : ((void*)@new(num)));
        }
        else
        {
            result = (void*)gnf(num);
        }
        return (dp.MarginBorderlessLevel*)result;
    }

    internal unsafe static void oha(std.bjc* t, dp.MarginBorderlessLevel* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count << 2);
    }

    /// <summary>
    /// Moves both words from _Right into t and zeroes _Right, so only t refers to the block
    /// afterwards.
    /// </summary>
    internal unsafe static std.ajv* ohb(std.ajv* t, std.ajv* _Right)
    {
        *(int*)t = *(int*)_Right;
        *(int*)((nint)t + 4) = *(int*)((nint)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        return t;
    }

    /// <summary>
    /// Hands the node held in the first word to gnc with a 36-byte size, unlike the 44-byte nodes
    /// elsewhere.
    /// </summary>
    internal unsafe static void ohc(std.bjd* t)
    {
        gnc((void*)*(int*)t, 36u);
    }

    /// <summary>
    /// Releases the 4-byte element buffer without any per-element step. The size is capacity end −
    /// begin with the low two bits cleared (&gt;&gt; 2 &lt;&lt; 2); then all three words are
    /// zeroed.
    /// </summary>
    internal unsafe static void ohd(std.biy* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, (uint)((int)((uint)(*(int*)((nint)t + 8)) - num) >> 2 << 2));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal unsafe static void ohf(std.bjh* t)
    {
        gnc((void*)*(int*)t, 44u);
    }

    internal unsafe static void ohh(std.bio* t)
    {
        uint num = (uint)(*(int*)t);
        if (num != 0)
        {
            gnc((void*)num, (uint)((int)((uint)(*(int*)((nint)t + 8)) - num) >> 2 << 2));
            *(int*)t = 0;
            *(int*)((nint)t + 4) = 0;
            *(int*)((nint)t + 8) = 0;
        }
    }

    internal unsafe static std.bjk* ohj(std.bjj* t)
    {
        return (std.bjk*)t;
    }

    internal unsafe static void ohk(std.bjk* t, std.bil* _Ptr, uint _Count)
    {
        gnc((void*)_Ptr, _Count << 2);
    }

    /// <summary>
    /// Same setup as odu, with oia supplying the first word.
    /// </summary>
    internal unsafe static std.bjh* ohp(std.bjh* t, std.bji* _Parg)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)t = (int)oia(t);
        return t;
    }

    /// <summary>
    /// Grows the 4-byte vector only when the request exceeds its capacity; ohv is called past
    /// 1073741823, and ohy does the reallocation.
    /// </summary>
    internal unsafe static void ohr(std.biy* t, uint _Newcapacity)
    {
        if (_Newcapacity > (uint)((*(int*)((nint)t + 8) - *(int*)t) >> 2))
        {
            if (_Newcapacity > 1073741823)
            {
                ohv();
            }
            ohy(t, _Newcapacity);
        }
    }

    /// <summary>
    /// Sets up storage for _Newcapacity 4-byte elements. The words are cleared first, so a zero
    /// request leaves a valid empty vector and returns false. Otherwise ohv is called past the
    /// limit and oie allocates. Begin and last both point at the block, and capacity end lies
    /// _Newcapacity × 4 bytes on. Example: 3 at 0x2000 gives capacity end 0x200C and returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ohw(std.biy* t, uint _Newcapacity)
    {
        *(int*)t = 0;
        *(int*)((nint)t + 4) = 0;
        *(int*)((nint)t + 8) = 0;
        if (_Newcapacity == 0)
        {
            return false;
        }
        if (_Newcapacity > 1073741823)
        {
            ohv();
        }
        std.bil* ptr = oie((std.bjk*)t, _Newcapacity);
        *(int*)t = (int)ptr;
        *(int*)((nint)t + 4) = (int)ptr;
        *(int*)((nint)t + 8) = (int)((int)_Newcapacity * 4 + (nint)ptr);
        return true;
    }

    internal unsafe static uint ohx(std.biy* t)
    {
        return 1073741823u;
    }

    internal unsafe static std.bij* ohz(std.bij* t, std.bjl* _Pnode, std.bjo* _Plist)
    {
        *(int*)t = (int)_Pnode;
        return t;
    }

    /// <summary>
    /// Forwards the range and destination to oiu with default tag values and the vector viewed as
    /// its allocator.
    /// </summary>
    internal unsafe static void oid(std.biy* t, std.bil* _First, std.bil* _Last, std.bil* _Dest)
    {
        std._General_ptr_iterator_tag tag = default(std._General_ptr_iterator_tag);
        std._Unused_parameter unused = default(std._Unused_parameter);
        oiu(_First, _Last, _Dest, (std.bjk*)t, tag, unused);
    }
}
