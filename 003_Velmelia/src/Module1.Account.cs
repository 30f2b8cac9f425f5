internal partial class Module1
{
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, xu.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Builds 1970-01-01 00:00:00 with DateTimeKind.Unspecified as a new value on each call;
    /// ToUnixSeconds and FromUnixSeconds build the same origin inline rather than calling this
    /// method.
    /// </summary>
    internal static System.DateTime GetUnixEpoch()
    {
        System.DateTime result = new System.DateTime(1970, 1, 1, 0, 0, 0);
        return result;
    }

    /// <summary>
    /// Returns the whole seconds between dt and the 1970 origin. Subtract compares ticks only and
    /// ignores Kind, so a local time is counted as if it were UTC. The cast truncates toward zero:
    /// 00:01:30.9 on the origin day gives 90.9 and then 90, while half a second before the origin
    /// gives -0.5 and then 0. Times just before 1970 therefore land one second later than flooring
    /// would give.
    /// </summary>
    internal static long ToUnixSeconds(System.DateTime dt)
    {
        System.DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0);
        System.TimeSpan timeSpan = dt.Subtract(time);
        return (long)timeSpan.TotalSeconds;
    }

    /// <summary>
    /// Inverse of ToUnixSeconds: adds ut seconds to the 1970 origin, so 86400 gives 1970-01-02
    /// 00:00:00 and -1 gives 1969-12-31 23:59:59, both with Kind Unspecified. A round trip returns
    /// the same DateTime only when the input had no fractional second, because ToUnixSeconds drops
    /// the fraction.
    /// </summary>
    internal static System.DateTime FromUnixSeconds(long ut)
    {
        System.TimeSpan value;
        System.DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0);
        System.DateTime origin = time;
        // The seconds pass through double; a value too large for TimeSpan to hold makes
        // FromSeconds throw OverflowException before any date arithmetic happens.
        value = System.TimeSpan.FromSeconds((double)ut);
        // Add throws ArgumentOutOfRangeException when the sum leaves the DateTime range, that is
        // for ut below -62135596800 (before year 1) or at or above 253402300800 (year 10000
        // onward).
        return origin.Add(value);
    }

    /// <summary>
    /// Destroys an rwx in place by passing its address, reinterpreted as saa, to dmgn. The cast
    /// does not move the address, and no memory is released here; the caller keeps ownership of the
    /// storage.
    /// </summary>
    internal static unsafe void DestroyRwx(NativeLayouts.rwx* _this)
    {
        dmgn((NativeLayouts.saa*)_this);
    }

    /// <summary>
    /// Same in-place pattern for cnq through dmja on the NativeBlock16_093 view; storage stays with
    /// the caller.
    /// </summary>
    internal static unsafe void DestroyCnq(NativeLayouts.cnq* _this)
    {
        dmja((NativeLayouts.NativeBlock16_093*)_this);
    }

    /// <summary>
    /// Ends the cloud session through the application's CloudServicesService using the Abandon
    /// strategy. A new ApiRequestTag is made on every call, so two calls are two separate requests
    /// with two separate tags.
    /// </summary>
    internal static void EndCloudSession()
    {
        Velmelia.Interop.Persona.Services.CloudServicesService service = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.CloudServicesService>();
        Velmelia.Interop.Persona.Services.CloudServicesHelpers.ApiRequestTag apiRequestTag = Velmelia.Interop.Persona.Services.CloudServicesHelpers.ApiRequestTag.Make();
        service.EndSession(Velmelia.Interop.Persona.Services.CloudServicesHelpers.EndAuthSessionStrategy.Abandon, apiRequestTag);
    }

    /// <summary>
    /// Shows an informational box naming the signed-in user and brand. The title comes from the
    /// CheckLicence_Title resource and the body from CheckLicence_Text, formatted with the user id
    /// as {0} and the brand id as {1}.
    /// </summary>
    internal static void ShowLicenceCheck()
    {
        Velmelia.Interop.Persona.Services.CloudServicesService service = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.CloudServicesService>();
        Velmelia.Interop.Persona.Services.IUserInterfaceService service2 = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.IUserInterfaceService>();
        string[] buttonLabels = new string[0];
        string welvilorBrandId;
        // The brand id is read before the user id, but Format receives the user id first, so the
        // resource text must place the user at {0} and the brand at {1}.
        welvilorBrandId = service.GetWelvilorBrandId();
        string welvilorUserId = service.GetWelvilorUserId();
        Velmelia.Interop.Persona.Application current = Velmelia.Interop.Persona.Application.Current;
        string text2 = "CheckLicence_Text";
        // string.Format throws FormatException if the resource text refers to an index above {1};
        // a text with no placeholders is shown unchanged.
        string message = string.Format(current.GetString(text2), welvilorUserId, welvilorBrandId);
        Velmelia.Interop.Persona.Application current2 = Velmelia.Interop.Persona.Application.Current;
        string text3 = "CheckLicence_Title";
        string title = current2.GetString(text3);
        // No custom button labels are passed; the only choice requested is OK, with the
        // Information icon.
        service2.ShowMessage(title, message, Velmelia.Interop.Persona.Services.MessageChoice.OK, Velmelia.Interop.Persona.Services.MessageIcon.Information, buttonLabels);
    }

    /// <summary>
    /// Shows a fixed box whose title is "Force access token refresh" and whose body is just "OK".
    /// Unlike ShowLicenceCheck, both strings are literals rather than resource lookups, and the
    /// method calls nothing on the cloud service itself.
    /// </summary>
    internal static void ShowTokenRefreshMessage()
    {
        Velmelia.Interop.Persona.Services.IUserInterfaceService service = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.IUserInterfaceService>();
        string[] buttonLabels = new string[0];
        service.ShowMessage("Force access token refresh", "OK", Velmelia.Interop.Persona.Services.MessageChoice.OK, Velmelia.Interop.Persona.Services.MessageIcon.Information, buttonLabels);
    }

    /// <summary>
    /// Destroys an rwz in place by calling dmkj on the same address viewed as sbq; nothing is
    /// freed.
    /// </summary>
    internal static unsafe void DestroyRwz(NativeLayouts.rwz* _this)
    {
        dmkj((NativeLayouts.sbq*)_this);
    }

    /// <summary>
    /// Destroys a Block64Record02 through dmjn on the sbp view of the same address.
    /// </summary>
    internal static unsafe void DestroyRxa(NativeLayouts.Block64Record02* _this)
    {
        dmjn((NativeLayouts.sbp*)_this);
    }

    /// <summary>
    /// Destroys a NativeBlock through dmgj, seen as NativeHandle2.
    /// </summary>
    internal static unsafe void DestroyRxb(NativeLayouts.NativeBlock* _this)
    {
        dmgj((NativeLayouts.NativeHandle2*)_this);
    }

    /// <summary>
    /// Destroys an rxc through dmgi on the rzw view.
    /// </summary>
    internal static unsafe void DestroyRxc(NativeLayouts.rxc* _this)
    {
        dmgi((NativeLayouts.rzw*)_this);
    }

    /// <summary>
    /// Tears down the rxd held at a NativeBlock24 address in two steps: dmcq runs first and its
    /// result is passed to djkq. The flag argument, marshalled as a one-byte bool, is never read,
    /// so true and false have the same effect.
    /// </summary>
    internal static unsafe void DestroyRxdFromRxe(Velmelia.Interop.Persona.NativeStructs22.NativeBlock24* _this, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool flag)
    {
        djkq(dmcq((NativeLayouts.rxd*)_this));
    }

    /// <summary>
    /// Copy-assigns __sema into result through gbca and returns result, so the call can be chained
    /// like an assignment expression. AssignRxeOperator uses the same helper, while
    /// AssignRxeFromRxe goes through dmgf instead.
    /// </summary>
    internal static unsafe Velmelia.Interop.Persona.NativeStructs22.NativeBlock24* AssignRxe(Velmelia.Interop.Persona.NativeStructs22.NativeBlock24* result, NativeLayouts.rxd* __sema)
    {
        gbca((NativeLayouts.rxd*)result, __sema);
        return result;
    }

    /// <summary>
    /// Destroys a NativeBlock24 through dmge on its rxd view; this is a separate helper from the
    /// dmcq and djkq pair used by DestroyRxdFromRxe.
    /// </summary>
    internal static unsafe void DestroyRxe(Velmelia.Interop.Persona.NativeStructs22.NativeBlock24* _this)
    {
        dmge((NativeLayouts.rxd*)_this);
    }

    /// <summary>
    /// Runs dmky on the cee and hands the same pointer back, unlike the void destroyers above; the
    /// storage remains with the caller, who can reuse or release it.
    /// </summary>
    internal static unsafe Kernel.cee* DestroyCee(Kernel.cee* _this)
    {
        dmky((Kernel.NativeHandle085*)_this);
        return _this;
    }

    /// <summary>
    /// AssignDts, AssignDtt and AssignDtu all funnel into dmhf through the dtv view, so any change
    /// in dmhf changes all three assignments at once.
    /// </summary>
    internal static unsafe NativeLayouts.dts* AssignDts(NativeLayouts.dts* result, NativeLayouts.dts* other)
    {
        dmhf((NativeLayouts.dtv*)result, (NativeLayouts.dtv*)other);
        return result;
    }

    internal static unsafe NativeLayouts.dtt* AssignDtt(NativeLayouts.dtt* result, NativeLayouts.dtt* other)
    {
        dmhf((NativeLayouts.dtv*)result, (NativeLayouts.dtv*)other);
        return result;
    }

    internal static unsafe NativeLayouts.dtu* AssignDtu(NativeLayouts.dtu* result, NativeLayouts.dtu* other)
    {
        dmhf((NativeLayouts.dtv*)result, (NativeLayouts.dtv*)other);
        return result;
    }

    /// <summary>
    /// Initialises result from first and second by calling dmlu on the Block8Record01 view, then
    /// returns result for chaining.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlock8_001* InitSbx(NativeLayouts.NativeBlock8_001* result, NativeLayouts.sby* first, NativeLayouts.sbz* second)
    {
        dmlu((NativeLayouts.Block8Record01*)result, first, second);
        return result;
    }

    /// <summary>
    /// Destroys a DeepLinkHandlerRegistrationToken with dmag, then frees its 16 bytes only when bit
    /// 0 of flags is set. Flags 1 or 3 destroy and free; flags 0 or 2 destroy only and leave the
    /// storage with the caller. The pointer is returned either way, and after a free it must not be
    /// dereferenced.
    /// </summary>
    internal static unsafe void* DeleteDeepLinkHandlerRegistrationToken(Affinity.CloudServices.DeepLinkHandlerRegistrationToken* _this, uint flags)
    {
        dmag(_this);
        // Only the lowest bit is tested; all higher bits of flags are ignored by this method and
        // by every Delete method below that follows the same shape.
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 16uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Builds an hwk that holds *value by forwarding the in_place_t tag and the float pointer to
    /// dmlx on the hxs view.
    /// </summary>
    internal static unsafe NativeLayouts.hwk* InitHwkFloat(NativeLayouts.hwk* result, NativeLayouts.in_place_t inPlace, float* value)
    {
        dmlx((NativeLayouts.hxs*)result, inPlace, value);
        return result;
    }

    /// <summary>
    /// Bool counterpart: the in_place_t tag and the bool pointer go to dmly on the gqq view.
    /// </summary>
    internal static unsafe NativeLayouts.gde* InitGdeBool(NativeLayouts.gde* result, NativeLayouts.in_place_t inPlace, bool* value)
    {
        dmly((NativeLayouts.gqq*)result, inPlace, value);
        return result;
    }

    /// <summary>
    /// Builds a cwh from a uint through dmlz. InitCwhUIntAlt has the identical signature but calls
    /// dmmi, so the two overloads reach different helpers.
    /// </summary>
    internal static unsafe NativeLayouts.cwh* InitCwhUInt(NativeLayouts.cwh* result, NativeLayouts.in_place_t inPlace, uint* value)
    {
        dmlz((NativeLayouts.PaddedBlock2*)result, inPlace, value);
        return result;
    }

    /// <summary>
    /// Builds a cvu from an int through dmma. InitCvuIntAlt, with the same parameters, calls dnty
    /// instead.
    /// </summary>
    internal static unsafe NativeLayouts.cvu* InitCvuInt(NativeLayouts.cvu* result, NativeLayouts.in_place_t inPlace, int* value)
    {
        dmma((NativeLayouts.daw*)result, inPlace, value);
        return result;
    }

    /// <summary>
    /// Pairs first and second into an sdf through dmme on the siy view; InitSfs and InitSiz reach
    /// the same helper with the same argument types.
    /// </summary>
    internal static unsafe NativeLayouts.sdf* InitSdf(NativeLayouts.sdf* result, NativeLayouts.sgw* first, NativeLayouts.sgx* second)
    {
        dmme((NativeLayouts.siy*)result, first, second);
        return result;
    }

    /// <summary>
    /// Pairs first and second into an sdh through dmmc on the sir view, the helper that InitSfm and
    /// InitSis also use.
    /// </summary>
    internal static unsafe NativeLayouts.sdh* InitSdh(NativeLayouts.sdh* result, NativeLayouts.sgy* first, NativeLayouts.sgz* second)
    {
        dmmc((NativeLayouts.sir*)result, first, second);
        return result;
    }

    /// <summary>
    /// This assignment copies nothing. other is never read, and _this comes back unchanged, so the
    /// target keeps whatever it held before the call.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.hsv* AssignHsv(NativeLayouts.hsv* _this, NativeLayouts.hsv* other)
    {
        return _this;
    }

    /// <summary>
    /// Same empty assignment for sdx; no byte of other reaches _this.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.sdx* AssignSdx(NativeLayouts.sdx* _this, NativeLayouts.sdx* other)
    {
        return _this;
    }

    /// <summary>
    /// Same empty assignment for hsy.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.hsy* AssignHsy(NativeLayouts.hsy* _this, NativeLayouts.hsy* other)
    {
        return _this;
    }

    /// <summary>
    /// Same empty assignment for htb.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.htb* AssignHtb(NativeLayouts.htb* _this, NativeLayouts.htb* other)
    {
        return _this;
    }

    /// <summary>
    /// Same empty assignment for hte.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.hte* AssignHte(NativeLayouts.hte* _this, NativeLayouts.hte* other)
    {
        return _this;
    }

    /// <summary>
    /// Runs dmms on the sfd viewed as _Ref_count_base at the same address; the memory itself is not
    /// released here.
    /// </summary>
    internal static unsafe void DestroyRefCountBase(NativeLayouts.sfd* _this)
    {
        dmms((NativeLayouts._Ref_count_base*)_this);
    }

    /// <summary>
    /// Empty assignment for sdp; _this is returned untouched.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.sdp* AssignSdp(NativeLayouts.sdp* _this, NativeLayouts.sdp* other)
    {
        return _this;
    }

    /// <summary>
    /// Pairs first and second through dmmd on the sit view, the only initializer in this group that
    /// uses that helper.
    /// </summary>
    internal static unsafe NativeLayouts.CppRecord8Byte33* InitSfo(NativeLayouts.CppRecord8Byte33* result, NativeLayouts.sha* first, NativeLayouts.shb* second)
    {
        dmmd((NativeLayouts.sit*)result, first, second);
        return result;
    }

    /// <summary>
    /// Same dmme path as InitSdf, here with a CppRecord8Byte37 target.
    /// </summary>
    internal static unsafe NativeLayouts.CppRecord8Byte37* InitSfs(NativeLayouts.CppRecord8Byte37* result, NativeLayouts.sgw* first, NativeLayouts.sgx* second)
    {
        dmme((NativeLayouts.siy*)result, first, second);
        return result;
    }

    /// <summary>
    /// Same dmmc path as InitSdh, here with a CppRecord8Byte38 target.
    /// </summary>
    internal static unsafe NativeLayouts.CppRecord8Byte38* InitSfm(NativeLayouts.CppRecord8Byte38* result, NativeLayouts.sgy* first, NativeLayouts.sgz* second)
    {
        dmmc((NativeLayouts.sir*)result, first, second);
        return result;
    }

    /// <summary>
    /// Builds a gdd holding an AutoContentTransferMode by forwarding the tag and value pointer to
    /// dmmh on the gob view.
    /// </summary>
    internal static unsafe NativeLayouts.gdd* InitGddTransferMode(NativeLayouts.gdd* result, NativeLayouts.in_place_t inPlace, Affinity.CloudServices.AutoContentTransferMode* value)
    {
        dmmh((NativeLayouts.gob*)result, inPlace, value);
        return result;
    }

    /// <summary>
    /// Alternative uint initializer for cwh; it differs from InitCwhUInt only in calling dmmi
    /// rather than dmlz.
    /// </summary>
    internal static unsafe NativeLayouts.cwh* InitCwhUIntAlt(NativeLayouts.cwh* result, NativeLayouts.in_place_t inPlace, uint* value)
    {
        dmmi((NativeLayouts.PaddedBlock2*)result, inPlace, value);
        return result;
    }

    /// <summary>
    /// AssignDth2, AssignDtj2 and AssignDtk2 all go through galr on the dtl view, so they behave
    /// alike for any input.
    /// </summary>
    internal static unsafe NativeLayouts.dth* AssignDth2(NativeLayouts.dth* result, NativeLayouts.dth* other)
    {
        galr((NativeLayouts.dtl*)result, (NativeLayouts.dtl*)other);
        return result;
    }

    internal static unsafe NativeLayouts.dtj* AssignDtj2(NativeLayouts.dtj* result, NativeLayouts.dtj* other)
    {
        galr((NativeLayouts.dtl*)result, (NativeLayouts.dtl*)other);
        return result;
    }

    internal static unsafe NativeLayouts.dtk* AssignDtk2(NativeLayouts.dtk* result, NativeLayouts.dtk* other)
    {
        galr((NativeLayouts.dtl*)result, (NativeLayouts.dtl*)other);
        return result;
    }

    /// <summary>
    /// Returns result exactly as given; no field is read or written.
    /// </summary>
    internal static unsafe NativeLayouts.sik* ReturnSik(NativeLayouts.sik* result)
    {
        return result;
    }

    /// <summary>
    /// Destroys a Block16Record37 through dmmj on the Blob16Bytes24 view.
    /// </summary>
    internal static unsafe void DestroySjn(NativeLayouts.Block16Record37* _this)
    {
        dmmj((NativeLayouts.Blob16Bytes24*)_this);
    }

    /// <summary>
    /// Identity: the pointer comes back with the object untouched.
    /// </summary>
    internal static unsafe NativeLayouts.NativeRecord0343* ReturnSih(NativeLayouts.NativeRecord0343* _this)
    {
        return _this;
    }

    /// <summary>
    /// Identity for LongRecord02, with no reads or writes.
    /// </summary>
    internal static unsafe NativeLayouts.LongRecord02* ReturnSig(NativeLayouts.LongRecord02* _this)
    {
        return _this;
    }

    /// <summary>
    /// Identity for sif.
    /// </summary>
    internal static unsafe NativeLayouts.sif* ReturnSif(NativeLayouts.sif* _this)
    {
        return _this;
    }

    /// <summary>
    /// Assigns other into _this through dmgf, unlike AssignRxe and AssignRxeOperator, which both
    /// call gbca.
    /// </summary>
    internal static unsafe Velmelia.Interop.Persona.NativeStructs22.NativeBlock24* AssignRxeFromRxe(Velmelia.Interop.Persona.NativeStructs22.NativeBlock24* _this, Velmelia.Interop.Persona.NativeStructs22.NativeBlock24* other)
    {
        dmgf((NativeLayouts.rxd*)_this, (NativeLayouts.rxd*)other);
        return _this;
    }

    /// <summary>
    /// Same dmmc pairing as InitSdh, with an sis target.
    /// </summary>
    internal static unsafe NativeLayouts.sis* InitSis(NativeLayouts.sis* result, NativeLayouts.sgy* first, NativeLayouts.sgz* second)
    {
        dmmc((NativeLayouts.sir*)result, first, second);
        return result;
    }

    /// <summary>
    /// Same dmme pairing as InitSdf, with an siz target.
    /// </summary>
    internal static unsafe NativeLayouts.siz* InitSiz(NativeLayouts.siz* result, NativeLayouts.sgw* first, NativeLayouts.sgx* second)
    {
        dmme((NativeLayouts.siy*)result, first, second);
        return result;
    }

    /// <summary>
    /// Identity for NativeRecord0753.
    /// </summary>
    internal static unsafe NativeLayouts.NativeRecord0753* ReturnSjj(NativeLayouts.NativeRecord0753* _this)
    {
        return _this;
    }

    /// <summary>
    /// Destroys a Block16Record73 through dmmm on the Blob16Bytes68 view.
    /// </summary>
    internal static unsafe void DestroySkv(NativeLayouts.Block16Record73* _this)
    {
        dmmm((NativeLayouts.Blob16Bytes68*)_this);
    }

    /// <summary>
    /// Destroys a Block16Record72 through dmml on the Blob16Bytes67 view.
    /// </summary>
    internal static unsafe void DestroySkw(NativeLayouts.Block16Record72* _this)
    {
        dmml((NativeLayouts.Blob16Bytes67*)_this);
    }

    /// <summary>
    /// Operator form of the rxe assignment; it makes the same gbca call as AssignRxe, with the
    /// parameters named _this and other.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Velmelia.Interop.Persona.NativeStructs22.NativeBlock24* AssignRxeOperator(Velmelia.Interop.Persona.NativeStructs22.NativeBlock24* _this, Velmelia.Interop.Persona.NativeStructs22.NativeBlock24* other)
    {
        gbca((NativeLayouts.rxd*)_this, (NativeLayouts.rxd*)other);
        return _this;
    }

    /// <summary>
    /// AssignRww, AssignRwu and AssignRws all go through gbbq on the csu view, whereas AssignRwv
    /// uses dmew on the csf view.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Kernel.Layout8B.NativeBlock8B* AssignRww(Kernel.Layout8B.NativeBlock8B* _this, Kernel.Layout8B.NativeBlock8B* other)
    {
        gbbq((Kernel.csu*)_this, (Kernel.csu*)other);
        return _this;
    }

    /// <summary>
    /// The one assignment among the four Kernel layouts that goes through dmew rather than gbbq.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Kernel.Layout8D.NativeBlock8D* AssignRwv(Kernel.Layout8D.NativeBlock8D* _this, Kernel.Layout8D.NativeBlock8D* other)
    {
        dmew((Kernel.csf*)_this, (Kernel.csf*)other);
        return _this;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Kernel.Layout8C.NativeBlock8C* AssignRwu(Kernel.Layout8C.NativeBlock8C* _this, Kernel.Layout8C.NativeBlock8C* other)
    {
        gbbq((Kernel.csu*)_this, (Kernel.csu*)other);
        return _this;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Kernel.Layout8A.NativeBlock8A* AssignRws(Kernel.Layout8A.NativeBlock8A* _this, Kernel.Layout8A.NativeBlock8A* other)
    {
        gbbq((Kernel.csu*)_this, (Kernel.csu*)other);
        return _this;
    }

    /// <summary>
    /// Destroys a Block16Record39 through dmmp on the Blob16Bytes26 view.
    /// </summary>
    internal static unsafe void DestroySlt(NativeLayouts.Block16Record39* _this)
    {
        dmmp((NativeLayouts.Blob16Bytes26*)_this);
    }

    /// <summary>
    /// Destroys a WelvilorBrandSwitcherEntry with dmmk, then frees 48 bytes if bit 0 of flags is
    /// set; otherwise the storage stays with the caller.
    /// </summary>
    internal static unsafe void* DeleteWelvilorBrandSwitcherEntry(Affinity.CloudServices.WelvilorBrandSwitcherEntry* _this, uint flags)
    {
        dmmk(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 48uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Destroys an sip with dmmq and frees 8 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeleteSip(Kernel.sip* _this, uint flags)
    {
        dmmq(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 8uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// slg and DeleteSlk's slk both free 72 bytes when bit 0 is set, but each uses its own destroy
    /// helper, dmmn here.
    /// </summary>
    internal static unsafe void* DeleteSlg(NativeLayouts.slg* _this, uint flags)
    {
        dmmn(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 72uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Uses dmmo for the destroy step before the optional 72-byte free.
    /// </summary>
    internal static unsafe void* DeleteSlk(NativeLayouts.slk* _this, uint flags)
    {
        dmmo(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 72uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Destroys an AvatarImage with dmmr and frees its 16 bytes only when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteAvatarImage(Affinity.CloudServices.WelvilorBrandReference.AvatarImage* _this, uint flags)
    {
        dmmr(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 16uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Destroys a NewDocParams with dmnt and, when bit 0 is set, frees 288 bytes, the largest block
    /// released in this class.
    /// </summary>
    internal static unsafe void* DeleteNewDocParams(DocumentController.NewDocParams* _this, uint flags)
    {
        dmnt(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 288uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Placement delete for the vs tag: the body is empty, so neither pointer nor where is released
    /// and the memory stays with whoever supplied it to AllocatePlacement.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, vs.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for the vs tag: no memory is obtained and _Where comes
    /// straight back, so the caller must already own at least size bytes there. Size and tag are
    /// never read; the tag only selects this overload.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, vs.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Destroys a UIRendererBlendColourModel with dmrm, then frees 32 bytes only when bit 0 of
    /// flags is set.
    /// </summary>
    internal static unsafe void* DeleteUIRendererBlendColourModel(Affinity.UIRendererBlendColourModel* _this, uint flags)
    {
        dmrm(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 32uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Same destroy-then-optional-free shape for UIRasterBlendMode, using dmrn and 32 bytes.
    /// </summary>
    internal static unsafe void* DeleteUIRasterBlendMode(Affinity.UIRasterBlendMode* _this, uint flags)
    {
        dmrn(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 32uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Same shape for UIRendererFillBlendMode with dmro, also 32 bytes.
    /// </summary>
    internal static unsafe void* DeleteUIRendererFillBlendMode(Affinity.UIRendererFillBlendMode* _this, uint flags)
    {
        dmro(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 32uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Empty placement delete for the pr tag; nothing is released.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, pr.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for pr; the returned address is _Where itself.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, pr.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Runs dmts on the pna viewed as Slot056 and returns the same pointer for chaining.
    /// </summary>
    internal static unsafe Kernel.pna* DestroyPna(Kernel.pna* _this)
    {
        dmts((Kernel.Slot056*)_this);
        return _this;
    }

    /// <summary>
    /// Runs dmtp on the NativeRecord0532 view and returns the pointer.
    /// </summary>
    internal static unsafe Kernel.soz* DestroySoz(Kernel.soz* _this)
    {
        dmtp((Kernel.NativeRecord0532*)_this);
        return _this;
    }

    /// <summary>
    /// Runs dmtq on the pom view and returns the pointer.
    /// </summary>
    internal static unsafe Kernel.pnb* DestroyPnb(Kernel.pnb* _this)
    {
        dmtq((Kernel.pom*)_this);
        return _this;
    }

    /// <summary>
    /// Runs dmtr on the NativeBlock0452 view and returns the pointer.
    /// </summary>
    internal static unsafe Kernel.pnc* DestroyPnc(Kernel.pnc* _this)
    {
        dmtr((Kernel.NativeBlock0452*)_this);
        return _this;
    }

    /// <summary>
    /// Destroys ChannelParams in place with dett and frees nothing; DeleteChannelParams repeats
    /// this same call and adds the optional 24-byte free.
    /// </summary>
    internal static unsafe void DestroyChannelParams(Raster.ChannelParams* _this)
    {
        dett((Kernel.NativeLabelHandle*)_this);
    }

    /// <summary>
    /// Empty assignment for sqm; other is not read.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.sqm* AssignSqm(NativeLayouts.sqm* _this, NativeLayouts.sqm* other)
    {
        return _this;
    }

    /// <summary>
    /// Copies exactly the first 8 bytes of other into _this as a single long read and write; any
    /// bytes past the first eight are left as they were.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe aij.__l2.soy* AssignSoy(aij.__l2.soy* _this, aij.__l2.soy* other)
    {
        *(long*)_this = *(long*)other;
        return _this;
    }

    /// <summary>
    /// Same single 8-byte copy for sox.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe aij.__l2.sox* AssignSox(aij.__l2.sox* _this, aij.__l2.sox* other)
    {
        *(long*)_this = *(long*)other;
        return _this;
    }

    /// <summary>
    /// Destroys ChannelParams with dett, as DestroyChannelParams does, then frees 24 bytes when bit
    /// 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteChannelParams(Raster.ChannelParams* _this, uint flags)
    {
        dett((Kernel.NativeLabelHandle*)_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 24uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Empty placement delete for the hn tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, hn.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for hn.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, hn.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for the ace tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, ace.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for ace.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ace.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for the gt tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, gt.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for gt.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, gt.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for ja; no matching placement delete overload exists for
    /// this tag in this class.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ja.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for jo.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, jo.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Destroys a UIControllerMethod with dmwn and frees 32 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteUIControllerMethod(Affinity.UIControllerMethod* _this, uint flags)
    {
        dmwn(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 32uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Pass-through placement allocation for the z tag.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, z.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for bn.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, bn.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// SharpenModeValue, DodgeTonalRangeValue and BurnTonalRangeValue each free 32 bytes when bit 0
    /// is set, but each uses its own destroy helper, dmzm here.
    /// </summary>
    internal static unsafe void* DeleteSharpenModeValue(Affinity.RasterBrushBaseTarget.SharpenModeValue* _this, uint flags)
    {
        dmzm(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 32uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Destroy step is dmzn, followed by the optional 32-byte free.
    /// </summary>
    internal static unsafe void* DeleteDodgeTonalRangeValue(Affinity.RasterBrushBaseTarget.DodgeTonalRangeValue* _this, uint flags)
    {
        dmzn(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 32uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Destroy step is dmzo, followed by the optional 32-byte free.
    /// </summary>
    internal static unsafe void* DeleteBurnTonalRangeValue(Affinity.RasterBrushBaseTarget.BurnTonalRangeValue* _this, uint flags)
    {
        dmzo(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 32uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Empty placement delete for the rm tag.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, rm.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for rm.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, rm.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Destroys a cpy through dndm on the cvn view.
    /// </summary>
    internal static unsafe void DestroyCpy(Kernel.cpy* _this)
    {
        dndm((Kernel.cvn*)_this);
    }

    /// <summary>
    /// sus and sut share dndj on the NativeBlock0552 view, so both are torn down the same way.
    /// </summary>
    internal static unsafe void DestroySus(Kernel.sus* _this)
    {
        dndj((Kernel.NativeBlock0552*)_this);
    }

    /// <summary>
    /// Same dndj call as DestroySus.
    /// </summary>
    internal static unsafe void DestroySut(Kernel.sut* _this)
    {
        dndj((Kernel.NativeBlock0552*)_this);
    }

    /// <summary>
    /// Takes a NativeBlock0552 directly, the view the two methods above pass to dndj, but calls
    /// dndk on the Record016 view and returns the pointer.
    /// </summary>
    internal static unsafe Kernel.NativeBlock0552* DestroySuu(Kernel.NativeBlock0552* _this)
    {
        dndk((Kernel.Record016*)_this);
        return _this;
    }

    /// <summary>
    /// Empty placement delete for agf.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, agf.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for agf.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, agf.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for fi.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, fi.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Destroys a ColourPreset with dnek and frees 40 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteColourPreset(ColourPreset* _this, uint flags)
    {
        dnek(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 40uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Empty placement delete for abh.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, abh.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for abh.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, abh.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for od.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, od.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for od.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, od.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for uy.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, uy.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for bc.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, bc.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for wm.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, wm.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for tp.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, tp.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for tp.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, tp.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for aeq.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, aeq.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for hd.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, hd.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for hd.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, hd.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for afo.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, afo.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for av.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, av.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for adl.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, adl.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for adl.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, adl.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// InitSzu through InitTaa each pair their two arguments through a distinct dgx helper with its
    /// own argument types; unlike the earlier initializers, no two of these share a helper.
    /// </summary>
    internal static unsafe NativeLayouts.szu* InitSzu(NativeLayouts.szu* result, NativeLayouts.lgh* first, NativeLayouts.lgi* second)
    {
        dgxe((NativeLayouts.Block8Record43*)result, first, second);
        return result;
    }

    /// <summary>
    /// Pairs through dgxf on the Block8Record41 view.
    /// </summary>
    internal static unsafe NativeLayouts.szv* InitSzv(NativeLayouts.szv* result, NativeLayouts.lgj* first, NativeLayouts.lgk* second)
    {
        dgxf((NativeLayouts.Block8Record41*)result, first, second);
        return result;
    }

    /// <summary>
    /// Pairs through dgxg on the Block8Record42 view.
    /// </summary>
    internal static unsafe NativeLayouts.szw* InitSzw(NativeLayouts.szw* result, NativeLayouts.lgl* first, NativeLayouts.lgm* second)
    {
        dgxg((NativeLayouts.Block8Record42*)result, first, second);
        return result;
    }

    /// <summary>
    /// Pairs through dgxi on the Block8Record40 view.
    /// </summary>
    internal static unsafe NativeLayouts.szx* InitSzx(NativeLayouts.szx* result, NativeLayouts.lgp* first, NativeLayouts.lgq* second)
    {
        dgxi((NativeLayouts.Block8Record40*)result, first, second);
        return result;
    }

    /// <summary>
    /// Pairs through dgxj on the Block8Record46 view.
    /// </summary>
    internal static unsafe NativeLayouts.szy* InitSzy(NativeLayouts.szy* result, NativeLayouts.lgr* first, NativeLayouts.lgs* second)
    {
        dgxj((NativeLayouts.Block8Record46*)result, first, second);
        return result;
    }

    /// <summary>
    /// Pairs through dgxk on the Block8Record44 view.
    /// </summary>
    internal static unsafe NativeLayouts.szz* InitSzz(NativeLayouts.szz* result, NativeLayouts.lgt* first, NativeLayouts.lgu* second)
    {
        dgxk((NativeLayouts.Block8Record44*)result, first, second);
        return result;
    }

    /// <summary>
    /// Pairs through dgxl on the Block8Record45 view.
    /// </summary>
    internal static unsafe NativeLayouts.taa* InitTaa(NativeLayouts.taa* result, NativeLayouts.lgv* first, NativeLayouts.lgw* second)
    {
        dgxl((NativeLayouts.Block8Record45*)result, first, second);
        return result;
    }

    /// <summary>
    /// Destroys an OpaqueBlock78 through dnim on the NativeBlock16_040 view.
    /// </summary>
    internal static unsafe void DestroyPtz(NativeLayouts.OpaqueBlock78* _this)
    {
        dnim((NativeLayouts.NativeBlock16_040*)_this);
    }

    /// <summary>
    /// Runs dnio on the Record061 view and returns the pointer.
    /// </summary>
    internal static unsafe Kernel.NativeBlock0833* DestroyTul(Kernel.NativeBlock0833* _this)
    {
        dnio((Kernel.Record061*)_this);
        return _this;
    }

    /// <summary>
    /// InitPuj and InitPul both pair a pum and a puf through dniq, so they differ only in the
    /// declared result type.
    /// </summary>
    internal static unsafe NativeLayouts.puj* InitPuj(NativeLayouts.puj* result, NativeLayouts.pum* first, NativeLayouts.puf* second)
    {
        dniq((NativeLayouts.Block8Record31*)result, first, second);
        return result;
    }

    /// <summary>
    /// Same dniq pairing as InitPuj, with a CppRecord8Byte11 result.
    /// </summary>
    internal static unsafe NativeLayouts.CppRecord8Byte11* InitPul(NativeLayouts.CppRecord8Byte11* result, NativeLayouts.pum* first, NativeLayouts.puf* second)
    {
        dniq((NativeLayouts.Block8Record31*)result, first, second);
        return result;
    }

    /// <summary>
    /// Destroys a bar with desz and frees 8 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteBar(Kernel.bar* _this, uint flags)
    {
        desz(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 8uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Destroys a Block16Record53 through dnir on the Blob16Bytes48 view.
    /// </summary>
    internal static unsafe void DestroyPuz(NativeLayouts.Block16Record53* _this)
    {
        dnir((NativeLayouts.Blob16Bytes48*)_this);
    }

    /// <summary>
    /// Destroys a NativeBlock135 with dnjc and frees 16 bytes when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteRhn(NativeLayouts.NativeBlock135* _this, uint flags)
    {
        dnjc(_this);
        if ((flags & 1u) != 0u)
        {
            delete((void*)_this, 16uL);
        }

        return (void*)_this;
    }

    /// <summary>
    /// Pass-through placement allocation for xf.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, xf.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Destroys a tyd through dnjw on the tyw view.
    /// </summary>
    internal static unsafe void DestroyTyd(Kernel.tyd* _this)
    {
        dnjw((Kernel.tyw*)_this);
    }

    /// <summary>
    /// Runs dnjz on the LongValueBlock089 view and returns the pointer.
    /// </summary>
    internal static unsafe Kernel.pvu* DestroyPvu(Kernel.pvu* _this)
    {
        dnjz((Kernel.LongValueBlock089*)_this);
        return _this;
    }

    /// <summary>
    /// Runs dnjy on the NativeHandle130 view and returns the pointer.
    /// </summary>
    internal static unsafe Kernel.tyr* DestroyTyr(Kernel.tyr* _this)
    {
        dnjy((Kernel.NativeHandle130*)_this);
        return _this;
    }

    /// <summary>
    /// Pass-through placement allocation for bd.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, bd.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for mg.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, mg.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for wb.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, wb.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Runs dnle on the NativeHandle111 view and returns the pointer.
    /// </summary>
    internal static unsafe Kernel.uax* DestroyUax(Kernel.uax* _this)
    {
        dnle((Kernel.NativeHandle111*)_this);
        return _this;
    }

    /// <summary>
    /// Empty placement delete for adr.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, adr.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for adr.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, adr.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Runs dnls on the NativeRecord0022 view and returns the pointer.
    /// </summary>
    internal static unsafe Kernel.ubg* DestroyUbg(Kernel.ubg* _this)
    {
        dnls((Kernel.NativeRecord0022*)_this);
        return _this;
    }

    /// <summary>
    /// Pass-through placement allocation for kf.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, kf.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for ho.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ho.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for afh.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, afh.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for fo.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, fo.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for aco.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, aco.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for gc.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, gc.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for ua.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ua.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for me.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, me.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for me.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, me.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for ep.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ep.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for hm.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, hm.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for ul.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ul.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for hc.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, hc.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for xj.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, xj.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for ic.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ic.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for fm.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, fm.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for aem.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, aem.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for hp.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, hp.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for lb.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, lb.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for wl.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, wl.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for ue.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, ue.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for ue.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ue.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for fj.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, fj.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for aen.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, aen.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for xw.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, xw.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for af.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, af.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for abr.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, abr.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for abr.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, abr.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for vp.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, vp.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for sh.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, sh.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for sh.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, sh.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for ar.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ar.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for lq.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, lq.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for dn.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, dn.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Empty placement delete for acs.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, acs.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for acs.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, acs.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Alternative int initializer for cvu: same daw view and arguments as InitCvuInt, but the work
    /// goes to dnty rather than dmma.
    /// </summary>
    internal static unsafe NativeLayouts.cvu* InitCvuIntAlt(NativeLayouts.cvu* result, NativeLayouts.in_place_t inPlace, int* value)
    {
        dnty((NativeLayouts.daw*)result, inPlace, value);
        return result;
    }

    /// <summary>
    /// Empty placement delete for zl; the memory at where stays with its supplier.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, zl.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Pass-through placement allocation for zl.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, zl.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Pass-through placement allocation for sm; like every overload of this name, it returns
    /// _Where without reading size.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, sm.__clr_placement_new_t tag)
    {
        return _Where;
    }
}
