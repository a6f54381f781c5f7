internal partial class Module1
{
    /// <summary>
    /// Returns the pointer it was given, unchanged. Nothing is read or written through it, so a
    /// null pointer comes back as null.
    /// </summary>
    internal static unsafe dp.JobExecutionTiming * jvb(dp.JobExecutionTiming * _Ptr)
    {
        return _Ptr;
    }
    
    /// <summary>
    /// The body is empty. Neither the first argument nor the JobExecutionTiming pointer is touched,
    /// so a call has no effect on the object.
    /// </summary>
    internal static unsafe void jvc(std.os * __formal, dp.JobExecutionTiming * _Ptr)
    {
    }
    
    /// <summary>
    /// Returns its argument unchanged, as jvb does, here for PaperSizeDetection pointers.
    /// </summary>
    internal static unsafe dp.PaperSizeDetection * jvd(dp.PaperSizeDetection * _Ptr)
    {
        return _Ptr;
    }
    
    /// <summary>
    /// Empty like jvc, so no member of the PaperSizeDetection changes.
    /// </summary>
    internal static unsafe void jve(std.op * __formal, dp.PaperSizeDetection * _Ptr)
    {
    }
    
    /// <summary>
    /// Identity for PrintPurpose pointers; a null argument comes back as null.
    /// </summary>
    internal static unsafe dp.PrintPurpose * jvf(dp.PrintPurpose * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jvg(std.hr * __formal, dp.PrintPurpose * _Ptr)
    {
    }
    
    /// <summary>
    /// Identity for PrintColorModeIntent pointers, with no access through the pointer.
    /// </summary>
    internal static unsafe dp.PrintColorModeIntent * jvh(dp.PrintColorModeIntent * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jvi(std.po * __formal, dp.PrintColorModeIntent * _Ptr)
    {
    }
    
    internal static unsafe dp.PrintColorMode * jvj(dp.PrintColorMode * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jvk(std.iy * __formal, dp.PrintColorMode * _Ptr)
    {
    }
    
    /// <summary>
    /// Identity for ColorAdjustment pointers. Every jv* method with a return value in this group
    /// hands back exactly the address it received.
    /// </summary>
    internal static unsafe dp.discovery.ColorAdjustment * jvl(dp.discovery.ColorAdjustment * _Ptr)
    {
        return _Ptr;
    }
    
    /// <summary>
    /// Empty body: the ColorAdjustment at _Ptr keeps all its values.
    /// </summary>
    internal static unsafe void jvm(std.xs * __formal, dp.discovery.ColorAdjustment * _Ptr)
    {
    }
    
    internal static unsafe dp.discovery.RollFit * jvn(dp.discovery.RollFit * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jvo(std.oi * __formal, dp.discovery.RollFit * _Ptr)
    {
    }
    
    internal static unsafe dp.RollMediaWidth * jvp(dp.RollMediaWidth * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jvq(std.pg * __formal, dp.RollMediaWidth * _Ptr)
    {
    }
    
    internal static unsafe dp.DryingtimeBetweenPages * jvr(dp.DryingtimeBetweenPages * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jvs(std.og * __formal, dp.DryingtimeBetweenPages * _Ptr)
    {
    }
    
    internal static unsafe dp.DryingtimeBetweenScans * jvt(dp.DryingtimeBetweenScans * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jvu(std.oe * __formal, dp.DryingtimeBetweenScans * _Ptr)
    {
    }
    
    internal static unsafe dp.Calibration * jvv(dp.Calibration * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jvw(std.oc * __formal, dp.Calibration * _Ptr)
    {
    }
    
    internal static unsafe dp.RollPaperTopMargin * jvx(dp.RollPaperTopMargin * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jvy(std.oa * __formal, dp.RollPaperTopMargin * _Ptr)
    {
    }
    
    /// <summary>
    /// Identity for CuttingType pointers, following the same pattern as the methods above.
    /// </summary>
    internal static unsafe dp.CuttingType * jvz(dp.CuttingType * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jwa(std.ny * __formal, dp.CuttingType * _Ptr)
    {
    }
    
    internal static unsafe dp.CutSpeed * jwb(dp.CutSpeed * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jwc(std.nw * __formal, dp.CutSpeed * _Ptr)
    {
    }
    
    internal static unsafe dp.PaperSave * jwd(dp.PaperSave * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jwe(std.nu * __formal, dp.PaperSave * _Ptr)
    {
    }
    
    internal static unsafe dp.MediaCenter * jwf(dp.MediaCenter * _Ptr)
    {
        return _Ptr;
    }
    
    internal static unsafe void jwg(std.ns * __formal, dp.MediaCenter * _Ptr)
    {
    }
    
    internal static unsafe dp.PrintHeadWay * jwh(dp.PrintHeadWay * _Ptr)
    {
        return _Ptr;
    }
    
    /// <summary>
    /// The last of the empty jv* pairs. PrintHeadWay data at _Ptr stays untouched.
    /// </summary>
    internal static unsafe void jwi(std.nq * __formal, dp.PrintHeadWay * _Ptr)
    {
    }
    
    /// <summary>
    /// Hands the node pointer to gnc together with the fixed byte count 44. t is never used, so the
    /// count does not depend on which container the node belonged to.
    /// </summary>
    internal static unsafe void kaa(std.wa * t, std.wt * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    /// <summary>
    /// Same fixed count of 44 as kaa. Every node type from wt through yf in this group is passed
    /// with that size.
    /// </summary>
    internal static unsafe void kad(std.wb * t, std.wv * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kag(std.wc * t, std.wx * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kaj(std.wd * t, std.wz * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kam(std.we * t, std.xb * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kap(std.wf * t, std.xd * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kas(std.wg * t, std.xf * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kav(std.wh * t, std.xh * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kay(std.wi * t, std.xj * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kbb(std.wj * t, std.xl * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kbe(std.wk * t, std.xn * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kbh(std.wl * t, std.xp * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kbk(std.wm * t, std.xt * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kbn(std.wn * t, std.xv * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kbq(std.wo * t, std.xx * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kbt(std.wp * t, std.xz * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kbw(std.wq * t, std.yb * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    internal static unsafe void kbz(std.wr * t, std.yd * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    /// <summary>
    /// The last of the 44-byte node handoffs: the yf node goes to gnc exactly as the wt node does
    /// in kaa.
    /// </summary>
    internal static unsafe void kcc(std.ws * t, std.yf * _Pnode)
    {
        Module1.gnc(_Pnode, 44u);
    }
    
    /// <summary>
    /// Reinterprets t as adc and forwards it to kio. Only the pointer type changes; no data is
    /// converted or copied.
    /// </summary>
    internal static unsafe void kgt(std.acb * t)
    {
        Module1.kio((std.adc *)t);
    }
    
    internal static unsafe void kgu(std.acc * t)
    {
        Module1.kin((std.adb *)t);
    }
    
    internal static unsafe void kgv(std.acd * t)
    {
        Module1.kim((std.ada *)t);
    }
    
    internal static unsafe void kgw(std.ace * t)
    {
        Module1.kil((std.acz *)t);
    }
    
    internal static unsafe void kgx(std.acf * t)
    {
        Module1.kik((std.acy *)t);
    }
    
    internal static unsafe void kgy(std.acg * t)
    {
        Module1.kij((std.acx *)t);
    }
    
    internal static unsafe void kgz(std.ach * t)
    {
        Module1.kii((std.acw *)t);
    }
    
    /// <summary>
    /// The cast pairs run in reverse: aci maps to acv and kih, in the same way that acb maps to adc
    /// and kio.
    /// </summary>
    internal static unsafe void kha(std.aci * t)
    {
        Module1.kih((std.acv *)t);
    }
    
    internal static unsafe void khb(std.acj * t)
    {
        Module1.kig((std.acu *)t);
    }
    
    internal static unsafe void khc(std.ack * t)
    {
        Module1.kif((std.act *)t);
    }
    
    internal static unsafe void khd(std.acl * t)
    {
        Module1.kie((std.acs *)t);
    }
    
    internal static unsafe void khe(std.acm * t)
    {
        Module1.kid((std.acr *)t);
    }
    
    internal static unsafe void khf(std.acn * t)
    {
        Module1.kic((std.acq *)t);
    }
    
    /// <summary>
    /// The last casting forwarder. aco is viewed as acp and sent to kib, which khl also reaches
    /// directly, so khg and khl end in the same call.
    /// </summary>
    internal static unsafe void khg(std.aco * t)
    {
        Module1.kib((std.acp *)t);
    }
    
    /// <summary>
    /// A direct forwarder: t already has type acp, so no cast is needed before kib.
    /// </summary>
    internal static unsafe void khl(std.acp * t)
    {
        Module1.kib(t);
    }
    
    internal static unsafe void khm(std.acq * t)
    {
        Module1.kic(t);
    }
    
    internal static unsafe void khn(std.acr * t)
    {
        Module1.kid(t);
    }
    
    internal static unsafe void kho(std.acs * t)
    {
        Module1.kie(t);
    }
    
    internal static unsafe void khp(std.act * t)
    {
        Module1.kif(t);
    }
    
    internal static unsafe void khq(std.acu * t)
    {
        Module1.kig(t);
    }
    
    internal static unsafe void khr(std.acv * t)
    {
        Module1.kih(t);
    }
    
    internal static unsafe void khs(std.acw * t)
    {
        Module1.kii(t);
    }
    
    internal static unsafe void kht(std.acx * t)
    {
        Module1.kij(t);
    }
    
    internal static unsafe void khu(std.acy * t)
    {
        Module1.kik(t);
    }
    
    internal static unsafe void khv(std.acz * t)
    {
        Module1.kil(t);
    }
    
    internal static unsafe void khw(std.ada * t)
    {
        Module1.kim(t);
    }
    
    internal static unsafe void khx(std.adb * t)
    {
        Module1.kin(t);
    }
    
    /// <summary>
    /// khy and kgt both end in kio, one with a cast and one without.
    /// </summary>
    internal static unsafe void khy(std.adc * t)
    {
        Module1.kio(t);
    }
    
    /// <summary>
    /// Replaces the buffer of the three-word record at t (first, last, end of storage) with
    /// _Newvec. Each old 16-byte element is passed to ihs, the old block goes to gnc, and only then
    /// are the three words rewritten. Example: _Newvec 1000, _Newsize 3 and _Newcapacity 5 give
    /// last 1048 and end 1080.
    /// </summary>
    internal static unsafe void khz(std.nb * t, dp.discovery.oo * _Newvec, uint _Newsize, uint _Newcapacity)
    {
        dp.discovery.oo * _Ptr;
        uint _Osize;
        _Osize = ((uint)(*(int *)t));
        // A zero first word means no block is attached, so nothing is walked or handed to gnc and
        // the new pointers are stored straight away.
        if ((_Osize != 0u))
        {
            dp.discovery.oo * _Oend = ((dp.discovery.oo *)(*(int *)(((int)(t)) + 4)));
            // _Osize holds the old first pointer here, not a count, so _Ptr starts at the first
            // old element.
            _Ptr = ((dp.discovery.oo *)(_Osize));
            // When the old range is empty (first equals last) the loop is skipped, but the old
            // block is still handed to gnc below.
            if ((_Ptr != _Oend))
            {
                do
                {
                    Module1.ihs((std.pm *)_Ptr);
                    // Advances by 16 bytes, the element size. The loop ends exactly at _Oend
                    // because the pointers stored below always lie a multiple of 16 bytes from
                    // first.
                    _Ptr = ((dp.discovery.oo *)(((int)(_Ptr)) + 16));
                }
                while ((_Ptr != _Oend));
            }
            // Reloads the first word rather than reusing _Ptr, which by now equals the old last
            // pointer.
            _Osize = ((uint)(*(int *)t));
            // The byte count is end minus first, shifted right by 4 and multiplied by 16, that is
            // the old capacity in whole elements times 16. For first 2000 and end 2080 it is 80.
            Module1.gnc((void *)_Osize, ((uint)((((*(int *)(((int)(t)) + 8)) - ((int)(_Osize))) >> 4) * 16)));
        }
        *(int *)t = ((int)(_Newvec));
        *(int *)(((int)(t)) + 4) = (((((int)(_Newsize)) * 16) + ((int)(_Newvec))));
        *(int *)(((int)(t)) + 8) = (((((int)(_Newcapacity)) * 16) + ((int)(_Newvec))));
    }
    
    /// <summary>
    /// Chooses the element count for growing to _Newsize. The current capacity in 16-byte elements
    /// comes from end minus first, and the proposal adds half of it. Example: 160 bytes gives 10,
    /// half is 5, candidate 15. _Newsize 12 yields 15 and _Newsize 20 yields 20.
    /// </summary>
    internal static unsafe uint kia(std.nb * t, uint _Newsize)
    {
        uint _Oldsize = ((uint)(((*(int *)(((int)(t)) + 8)) - (*(int *)t)) >> 4));
        uint _Oldcapacity = ((_Oldsize >> 1));
        // Testing against 268435455 minus the half, instead of summing first, keeps the sum from
        // wrapping. If adding the half would exceed the limit, _Newsize is returned unchanged.
        if (((_Oldsize > (268435455u - _Oldcapacity))))
        {
            return _Newsize;
        }
        else
        {
            uint _Newcapacity = ((_Oldcapacity + _Oldsize));
            // The result is never below _Newsize, so a request larger than one and a half times
            // the capacity is granted exactly.
            return ((_Newcapacity < _Newsize) ? _Newsize : _Newcapacity);
        }
    }
    
    /// <summary>
    /// Same buffer swap as khz for 16-byte ol elements, except that no per-element call is made
    /// before the old block and its byte count go to gnc.
    /// </summary>
    internal static unsafe void kiq(std.mx * t, dp.discovery.ol * _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint _Osize;
        _Osize = ((uint)(*(int *)t));
        if ((_Osize != 0u))
        {
            Module1.gnc((void *)_Osize, ((uint)((((*(int *)(((int)(t)) + 8)) - ((int)(_Osize))) >> 4) * 16)));
        }
        *(int *)t = ((int)(_Newvec));
        *(int *)(((int)(t)) + 4) = (((((int)(_Newsize)) * 16) + ((int)(_Newvec))));
        *(int *)(((int)(t)) + 8) = (((((int)(_Newcapacity)) * 16) + ((int)(_Newvec))));
    }
    
    /// <summary>
    /// Same growth rule as kia for the mx record. An empty record (capacity 0) gives candidate 0,
    /// so the result is _Newsize.
    /// </summary>
    internal static unsafe uint kir(std.mx * t, uint _Newsize)
    {
        uint _Oldsize = ((uint)(((*(int *)(((int)(t)) + 8)) - (*(int *)t)) >> 4));
        uint _Oldcapacity = ((_Oldsize >> 1));
        if (((_Oldsize > (268435455u - _Oldcapacity))))
        {
            return _Newsize;
        }
        else
        {
            uint _Newcapacity = ((_Oldcapacity + _Oldsize));
            return ((_Newcapacity < _Newsize) ? _Newsize : _Newcapacity);
        }
    }
    
    /// <summary>
    /// Assignment. It passes _Right's first and last words to kob with a forward_iterator_tag. When
    /// t and _Right are the same object, t is returned without calling kob.
    /// </summary>
    internal static unsafe std.mn * rza(std.mn * t, std.mn * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.kob(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    /// <summary>
    /// rzc through rzy repeat rza's pattern, each pairing one record type with its own helper, koc
    /// through kon in order.
    /// </summary>
    internal static unsafe std.mo * rzc(std.mo * t, std.mo * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.koc(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    internal static unsafe std.mp * rze(std.mp * t, std.mp * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.kod(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    internal static unsafe std.mq * rzg(std.mq * t, std.mq * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.koe(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    internal static unsafe std.mr * rzi(std.mr * t, std.mr * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.kof(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    internal static unsafe std.ms * rzk(std.ms * t, std.ms * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.kog(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    internal static unsafe std.mt * rzm(std.mt * t, std.mt * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.koh(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    internal static unsafe std.mu * rzo(std.mu * t, std.mu * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.koi(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    internal static unsafe std.mv * rzq(std.mv * t, std.mv * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.koj(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    internal static unsafe std.mw * rzs(std.mw * t, std.mw * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.kok(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    internal static unsafe std.my * rzu(std.my * t, std.my * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.kol(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    internal static unsafe std.mz * rzw(std.mz * t, std.mz * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.kom(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    /// <summary>
    /// Only the first and last words of _Right are passed to kon; its end-of-storage word plays no
    /// part in the assignment.
    /// </summary>
    internal static unsafe std.na * rzy(std.na * t, std.na * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.kon(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    /// <summary>
    /// Acts only when _Dealloc is true, then hands t and the size 8 to delete. With false the call
    /// does nothing, and the object stays with the caller.
    /// </summary>
    internal static unsafe void kku(std.ads * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    /// <summary>
    /// Returns the address 4 bytes past t, the second word of the 8-byte object; nothing is read.
    /// </summary>
    internal static unsafe void * kkv(std.ads * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    internal static unsafe void kkz(std.adt * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * kla(std.adt * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    internal static unsafe void kle(std.adu * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * klf(std.adu * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    internal static unsafe void klj(std.adv * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * klk(std.adv * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    internal static unsafe void klo(std.adw * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * klp(std.adw * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    internal static unsafe void klt(std.adx * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * klu(std.adx * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    /// <summary>
    /// The same flag-controlled release with size 8 as kku, here for ady.
    /// </summary>
    internal static unsafe void kly(std.ady * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * klz(std.ady * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    internal static unsafe void kmd(std.adz * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * kme(std.adz * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    internal static unsafe void kmi(std.aea * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * kmj(std.aea * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    internal static unsafe void kmn(std.aeb * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * kmo(std.aeb * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    internal static unsafe void kms(std.aec * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * kmt(std.aec * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    internal static unsafe void kmx(std.aed * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * kmy(std.aed * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    internal static unsafe void knc(std.aee * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * knd(std.aee * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    /// <summary>
    /// The last of the kku-style pairs. Each one uses size 8 and offset 4, so each of these types
    /// is handled as two 4-byte words.
    /// </summary>
    internal static unsafe void knh(std.aef * t, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool _Dealloc)
    {
        if (_Dealloc)
        {
            Module1.delete(t, 8u);
        }
    }
    
    internal static unsafe void * kni(std.aef * t)
    {
        return (void *)(((int)(t)) + 4);
    }
    
    /// <summary>
    /// Default setup for a PrintColorModeInfo: mode word -1, flag byte 0, then hey prepares the
    /// BorderlessPrintSet at offset 8. With the flag clear and -1 stored, kph only matches a type
    /// whose value is -1.
    /// </summary>
    internal static unsafe dp.discovery.PrintColorModeInfo * hmq(dp.discovery.PrintColorModeInfo * t)
    {
        *(int *)t = -1;
        *(sbyte *)(((int)(t)) + 4) = 0;
        Module1.hey((dp.discovery.BorderlessPrintSet *)(((int)(t)) + 8));
        return t;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool kpg(dp.discovery.PrintColorModeInfo * t, dp.BorderlessPrint type, dp.discovery.BorderlessPrintInfo * pBorderlessPrintInfo)
    {
        // Forwards to hfa on the BorderlessPrintSet at offset 8. Both the bool result and what
        // lands in pBorderlessPrintInfo come from hfa.
        return Module1.hfa((dp.discovery.BorderlessPrintSet *)(((int)(t)) + 8), type, pBorderlessPrintInfo);
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool kph(dp.discovery.PrintColorModeInfo * t, dp.PrintColorMode type)
    {
        int matches;
        // A nonzero byte at offset 4 makes every type match; otherwise the int at offset 0 must
        // equal type. Example: stored 2 with flag 0 gives true for type 2 and false for type 3;
        // with flag 1 both are true.
        if (((*(byte *)(((int)(t)) + 4)) == 0) 
                    && ((*(int *)t) != ((int)(type))))
        {
            matches = 0;
        }
        else
        {
            matches = 1;
        }
        return (((byte)(matches)) != 0);
    }
    
    /// <summary>
    /// Member-wise copy of a 36-byte PrintColorModeInfo: the int at 0, the byte at 4, then the set
    /// at 8. That set consists of a three-word record at 8 (copied by kpp), an int at 20, and a
    /// three-word record at 24 (copied by kpo). 8+12+4+12 = 36, the element size kpl and kpv step
    /// by.
    /// </summary>
    internal static unsafe dp.discovery.PrintColorModeInfo * kpk(dp.discovery.PrintColorModeInfo * t, dp.discovery.PrintColorModeInfo * A_0)
    {
        dp.discovery.BorderlessPrintSet * _Right;
        dp.discovery.BorderlessPrintSet * _Left;
        *(int *)t = *(int *)A_0;
        *(byte *)(((int)(t)) + 4) = *(byte *)(((int)(A_0)) + 4);
        _Right = (dp.discovery.BorderlessPrintSet *)(((int)(A_0)) + 8);
        _Left = (dp.discovery.BorderlessPrintSet *)(((int)(t)) + 8);
        Module1.kpp((std.ib *)_Left, (std.ib *)_Right);
        *(int *)(((int)(_Left)) + 12) = *(int *)(((int)(_Right)) + 12);
        Module1.kpo((std.hz *)(((int)(_Left)) + 16), (std.hz *)(((int)(_Right)) + 16));
        return t;
    }
    
    /// <summary>
    /// Same buffer swap as khz for 36-byte PrintColorModeInfo elements. hlz receives the old first
    /// and last pointers and t before the old block is handed to gnc.
    /// </summary>
    internal static unsafe void kpl(std.iu * t, dp.discovery.PrintColorModeInfo * _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint _Osize;
        _Osize = ((uint)(*(int *)t));
        if ((_Osize != 0u))
        {
            Module1.hlz((dp.discovery.PrintColorModeInfo *)_Osize, (dp.discovery.PrintColorModeInfo *)(*(int *)(((int)(t)) + 4)), (std.ix *)t);
            _Osize = ((uint)(*(int *)t));
            // Dividing by 36 and multiplying back yields whole elements. Example: first 0x100 and
            // end 0x148 give 72 bytes.
            Module1.gnc((void *)_Osize, ((uint)((((*(int *)(((int)(t)) + 8)) - ((int)(_Osize))) / 36) * 36)));
        }
        *(int *)t = ((int)(_Newvec));
        *(int *)(((int)(t)) + 4) = (((((int)(_Newsize)) * 36) + ((int)(_Newvec))));
        *(int *)(((int)(t)) + 8) = (((((int)(_Newcapacity)) * 36) + ((int)(_Newvec))));
    }
    
    /// <summary>
    /// Growth rule as in kia, but capacity is end minus first divided by 36 and the limit is
    /// 119304647. Example: 360 bytes gives 10, half is 5, candidate 15.
    /// </summary>
    internal static unsafe uint kpm(std.iu * t, uint _Newsize)
    {
        uint _Oldsize = ((uint)(((*(int *)(((int)(t)) + 8)) - (*(int *)t)) / 36));
        uint _Oldcapacity = ((_Oldsize >> 1));
        if (((_Oldsize > (119304647u - _Oldcapacity))))
        {
            return _Newsize;
        }
        else
        {
            uint _Newcapacity = ((_Oldcapacity + _Oldsize));
            return ((_Newcapacity < _Newsize) ? _Newsize : _Newcapacity);
        }
    }
    
    /// <summary>
    /// Same self-check assignment as rza, forwarding to kps. kpk uses it for the record at offset
    /// 24 of a BorderlessPrintSet.
    /// </summary>
    internal static unsafe std.hz * kpo(std.hz * t, std.hz * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.kps(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    /// <summary>
    /// Same pattern forwarding to kpt. kpk uses it for the record at the start of the
    /// BorderlessPrintSet.
    /// </summary>
    internal static unsafe std.ib * kpp(std.ib * t, std.ib * _Right)
    {
        if ((t != _Right))
        {
            std.forward_iterator_tag _Cat = default(std.forward_iterator_tag);
            Module1.kpt(t, *(int *)_Right, *(int *)(((int)(_Right)) + 4), _Cat);
        }
        return t;
    }
    
    /// <summary>
    /// Builds a PrintColorModeInfo in place at _Ptr from a _tagPRINT_COLOR_MODE_EX via hmq.
    /// _Complete is set only after hmq returns, so the step in the finally block runs only when hmq
    /// throws.
    /// </summary>
    internal static unsafe void kpq(std.ix * __formal, dp.discovery.PrintColorModeInfo * _Ptr, _tagPRINT_COLOR_MODE_EX * t)
    {
        dp.discovery.PrintColorModeInfo * _First = _Ptr;
        bool _Complete = false;
        try {
            Module1.hmq(_Ptr, t);
            _Complete = true;
        }
        finally 
        {
            if ((_Complete == false))
            {
                Module1.delete(_First, _Ptr);
            }
        }
    }
    
    /// <summary>
    /// Copies [_First, _Last) to _Dest one 36-byte element at a time through hfb and returns the
    /// position after the last copy. An empty range returns _Dest. Example: three elements copied
    /// to 0x400 fill up to 0x46C, which is returned.
    /// </summary>
    internal static unsafe dp.discovery.BorderlessPrintInfo * kpv(dp.discovery.BorderlessPrintInfo * _First, dp.discovery.BorderlessPrintInfo * _Last, dp.discovery.BorderlessPrintInfo * _Dest)
    {
        dp.discovery.BorderlessPrintInfo * _Next;
        dp.discovery.BorderlessPrintInfo * _Ptr;
        _Ptr = _Dest;
        _Next = _First;
        if ((_First != _Last))
        {
            do
            {
                Module1.hfb(_Ptr, _Next);
                _Ptr = ((dp.discovery.BorderlessPrintInfo *)(((int)(_Ptr)) + 36));
                _Next = ((dp.discovery.BorderlessPrintInfo *)(((int)(_Next)) + 36));
            }
            while ((_Next != _Last));
        }
        return _Ptr;
    }
    
    /// <summary>
    /// Takes over _Right's three words and zeroes them in _Right, so afterward only t refers to the
    /// buffer and _Right reads as empty. Whatever t held before is overwritten without any call.
    /// </summary>
    internal static unsafe std.hz * ryl(std.hz * t, std.hz * _Right)
    {
        *(int *)t = *(int *)_Right;
        *(int *)(((int)(t)) + 4) = *(int *)(((int)(_Right)) + 4);
        *(int *)(((int)(t)) + 8) = *(int *)(((int)(_Right)) + 8);
        *(int *)_Right = 0;
        *(int *)(((int)(_Right)) + 4) = 0;
        *(int *)(((int)(_Right)) + 8) = 0;
        return t;
    }
    
    /// <summary>
    /// The same three-word takeover as ryl for the ib record, leaving _Right with all words zero.
    /// </summary>
    internal static unsafe std.ib * rym(std.ib * t, std.ib * _Right)
    {
        *(int *)t = *(int *)_Right;
        *(int *)(((int)(t)) + 4) = *(int *)(((int)(_Right)) + 4);
        *(int *)(((int)(t)) + 8) = *(int *)(((int)(_Right)) + 8);
        *(int *)_Right = 0;
        *(int *)(((int)(_Right)) + 4) = 0;
        *(int *)(((int)(_Right)) + 8) = 0;
        return t;
    }
    
    /// <summary>
    /// Only the int at offset 36 is set to zero; every other byte of the PrinterAddProgress keeps
    /// its previous value.
    /// </summary>
    internal static unsafe dp.discovery.PrinterAddProgress * kpw(dp.discovery.PrinterAddProgress * t)
    {
        *(int *)(((int)(t)) + 36) = 0;
        return t;
    }
    
    /// <summary>
    /// Casts afe to aff and forwards to kqa, the target kpz also reaches without a cast.
    /// </summary>
    internal static unsafe void kpx(std.afe * t)
    {
        Module1.kqa((std.aff *)t);
    }
    
    internal static unsafe void kpz(std.aff * t)
    {
        Module1.kqa(t);
    }
    
    /// <summary>
    /// Stores itemID, severity and errorCode as 32-bit words at offsets 0, 4 and 8. kqf, kqg and
    /// kqh return them unchanged.
    /// </summary>
    internal static unsafe dp.discovery.PrinterDetailStatus * kqe(dp.discovery.PrinterDetailStatus * t, uint itemID, uint severity, uint errorCode)
    {
        *(int *)t = ((int)(itemID));
        *(int *)(((int)(t)) + 4) = ((int)(severity));
        *(int *)(((int)(t)) + 8) = ((int)(errorCode));
        return t;
    }
    
    /// <summary>
    /// Returns the word at offset 0, which kqe fills with itemID.
    /// </summary>
    internal static unsafe uint kqf(dp.discovery.PrinterDetailStatus * t)
    {
        return ((uint)(*(int *)t));
    }
    
    /// <summary>
    /// Returns the word at offset 4, the severity stored by kqe.
    /// </summary>
    internal static unsafe uint kqg(dp.discovery.PrinterDetailStatus * t)
    {
        return ((uint)(*(int *)(((int)(t)) + 4)));
    }
    
    /// <summary>
    /// Returns the word at offset 8, the errorCode stored by kqe.
    /// </summary>
    internal static unsafe uint kqh(dp.discovery.PrinterDetailStatus * t)
    {
        return ((uint)(*(int *)(((int)(t)) + 8)));
    }
    
    /// <summary>
    /// kqn through kqs each return one 32-bit word of a PrinterInfo at offsets 120 to 140, spaced 4
    /// bytes apart. They differ only in the return type that word is given.
    /// </summary>
    internal static unsafe uint kqn(dp.discovery.PrinterInfo * t)
    {
        return ((uint)(*(int *)(((int)(t)) + 120)));
    }
    
    internal static unsafe int kqo(dp.discovery.PrinterInfo * t)
    {
        return *(int *)(((int)(t)) + 124);
    }
    
    internal static unsafe int kqp(dp.discovery.PrinterInfo * t)
    {
        return *(int *)(((int)(t)) + 128);
    }
    
    /// <summary>
    /// Casts the word at offset 132 to PrinterPortType without checking its range, so a value that
    /// matches no named member is returned as it is.
    /// </summary>
    internal static unsafe dp.discovery.PrinterPortType kqq(dp.discovery.PrinterInfo * t)
    {
        return ((dp.discovery.PrinterPortType)(*(int *)(((int)(t)) + 132)));
    }
    
    internal static unsafe uint kqr(dp.discovery.PrinterInfo * t)
    {
        return ((uint)(*(int *)(((int)(t)) + 136)));
    }
    
    internal static unsafe int kqs(dp.discovery.PrinterInfo * t)
    {
        return *(int *)(((int)(t)) + 140);
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool kqx(dp.discovery.PrintPurposeInfo * t, dp.PrintQuality type, dp.discovery.PrintQualityInfo * pPrintQualityInfo)
    {
        // Forwards to krz on the PrintQualitySet at offset 8, in the same way kpg uses offset 8 in
        // a PrintColorModeInfo.
        return Module1.krz((dp.discovery.PrintQualitySet *)(((int)(t)) + 8), type, pPrintQualityInfo);
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool kqy(dp.discovery.PrintPurposeInfo * t, dp.PrintPurpose type)
    {
        // Uses the same match rule as kph. A nonzero flag at offset 4 accepts any purpose;
        // otherwise the int at 0 must equal type. Example: flag 0, stored 1, type 1 gives true.
        if (((*(byte *)(((int)(t)) + 4)) == 0) 
                    && ((*(int *)t) != ((int)(type))))
        {
            return false;
        }
        return true;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool kqz(dp.discovery.PrintPurposeInfo * t)
    {
        // Reads the 64-bit value at offset 40, keeps its lowest byte and tests bit 0. A value
        // ending in 0x3 gives true and one ending in 0x2 gives false; higher bits never matter.
        return ((((byte)((uint)(*(long *)(((int)(t)) + 40)))) & 1) 
                    != 0);
    }
    
    /// <summary>
    /// Buffer swap for 48-byte PrintPurposeInfo elements: hef receives the old range before the old
    /// block goes to gnc. Example: _Newsize 2 and _Newcapacity 4 set last to _Newvec+96 and end to
    /// _Newvec+192.
    /// </summary>
    internal static unsafe void krd(std.hk * t, dp.discovery.PrintPurposeInfo * _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint _Osize;
        _Osize = ((uint)(*(int *)t));
        if ((_Osize != 0u))
        {
            Module1.hef((dp.discovery.PrintPurposeInfo *)_Osize, (dp.discovery.PrintPurposeInfo *)(*(int *)(((int)(t)) + 4)), (std.hq *)t);
            _Osize = ((uint)(*(int *)t));
            Module1.gnc((void *)_Osize, ((uint)((((*(int *)(((int)(t)) + 8)) - ((int)(_Osize))) / 48) * 48)));
        }
        *(int *)t = ((int)(_Newvec));
        *(int *)(((int)(t)) + 4) = (((((int)(_Newsize)) * 48) + ((int)(_Newvec))));
        *(int *)(((int)(t)) + 8) = (((((int)(_Newcapacity)) * 48) + ((int)(_Newvec))));
    }
    
    /// <summary>
    /// Works like kpq, except that hew builds a PrintPurposeInfo from a _tagPRINT_PURPOSE_EX.
    /// _Complete decides whether the finally step runs.
    /// </summary>
    internal static unsafe void krf(std.hq * __formal, dp.discovery.PrintPurposeInfo * _Ptr, _tagPRINT_PURPOSE_EX * t)
    {
        dp.discovery.PrintPurposeInfo * _First = _Ptr;
        bool _Complete = false;
        try {
            Module1.hew(_Ptr, t);
            _Complete = true;
        }
        finally 
        {
            if ((_Complete == false))
            {
                Module1.delete(_First, _Ptr);
            }
        }
    }
    
    /// <summary>
    /// The three-word takeover of ryl for the hm record; _Right is left with all words zero.
    /// </summary>
    internal static unsafe std.hm * ryf(std.hm * t, std.hm * _Right)
    {
        *(int *)t = *(int *)_Right;
        *(int *)(((int)(t)) + 4) = *(int *)(((int)(_Right)) + 4);
        *(int *)(((int)(t)) + 8) = *(int *)(((int)(_Right)) + 8);
        *(int *)_Right = 0;
        *(int *)(((int)(_Right)) + 4) = 0;
        *(int *)(((int)(_Right)) + 8) = 0;
        return t;
    }
    
    /// <summary>
    /// The same takeover for hn; t gets _Right's first, last and end words.
    /// </summary>
    internal static unsafe std.hn * ryg(std.hn * t, std.hn * _Right)
    {
        *(int *)t = *(int *)_Right;
        *(int *)(((int)(t)) + 4) = *(int *)(((int)(_Right)) + 4);
        *(int *)(((int)(t)) + 8) = *(int *)(((int)(_Right)) + 8);
        *(int *)_Right = 0;
        *(int *)(((int)(_Right)) + 4) = 0;
        *(int *)(((int)(_Right)) + 8) = 0;
        return t;
    }
    
    /// <summary>
    /// Exact comparison only. Unlike kph and kqy there is no flag byte, so the quality at offset 0
    /// must equal type; a stored 4 matches only 4.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool krl(dp.discovery.PrintQualityInfo * t, dp.PrintQuality type)
    {
        int matches;
        if (((*(int *)t) == ((int)(type))))
        {
            matches = 1;
        }
        else
        {
            matches = 0;
        }
        return (((byte)(matches)) != 0);
    }
}
