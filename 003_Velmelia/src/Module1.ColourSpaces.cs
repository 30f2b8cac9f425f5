/*
 * Static helpers on Module1 for colour-space handling and for native pointer plumbing.
 * ToRasterFormat and IsRGB map or test colour-space enum values, and AreApproximatelyEqual
 * compares doubles with a tolerance scaled from its first argument. The many AllocatePlacement and
 * delete overloads are told apart only by the type of their tag parameter: each AllocatePlacement
 * returns the address it was given, and each delete does nothing. The Release methods reinterpret
 * a Kernel pointer as another Kernel type and hand it to a routine. The Destroy methods call a
 * routine and then, when bit 0 of flags is set, pass the same pointer to a two-argument delete.
 * The Token and Handle Assign methods copy one 8-byte word from source to target and return
 * target, so assignments can chain.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// Returns where unchanged and never reads size or tag; the tag only steers overload resolution
    /// to this version for fc.__clr_placement_new_t. No memory is obtained here, so anything built
    /// at the result lives in storage the caller already supplied.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* where, fc.__clr_placement_new_t tag) { return where; }

    /// <summary>
    /// Maps each of the three named colour spaces to the Raster.Format member of the same name. For
    /// example ColourSpace.CMYK gives Format.CMYK, while any value without a case below gives
    /// Format.Unknown.
    /// </summary>
    internal static Raster.Format ToRasterFormat(Raster.ColourSpace cs)
    {
        switch (cs)
        {
            case Raster.ColourSpace.RGB:
                return Raster.Format.RGB;
            case Raster.ColourSpace.CMYK:
                return Raster.Format.CMYK;
            case Raster.ColourSpace.LAB:
                return Raster.Format.LAB;
        }
        // Reached for every value that no case matched, including numeric values outside the
        // enum's named members. No exception is thrown, so an unsupported colour space shows up
        // only as Unknown, and callers must test for it.
        return Raster.Format.Unknown;
    }

    /// <summary>
    /// The body is empty, so this neither frees pointer nor touches where; calling it leaves both
    /// addresses and their contents as they were.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, ak.__clr_placement_new_t tag) { }
    /// <summary>
    /// Has the same shape as the fc overload above: size is not checked against anything, and where
    /// comes back exactly as passed, so a null where yields null.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ak.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, su.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, su.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ef.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, ae.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ae.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, dq.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, dq.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, hf.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, hf.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, abp.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, ce.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ce.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, wz.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, wz.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, rv.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, rv.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, nn.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, nn.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, aap.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, fd.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, pb.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ra.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, xg.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, xg.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, adq.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, adq.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ky.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ip.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, ev.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ev.__clr_placement_new_t tag) { return where; }
    /// <summary>
    /// Returns target as passed without reading source; the pointer result lets a call be written
    /// like a chained assignment.
    /// </summary>
    internal static unsafe NativeLayouts.apex* AssignApex(NativeLayouts.apex* target, NativeLayouts.apex* source) { return target; }
    internal static unsafe void delete(void* pointer, void* where, my.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, my.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, aft.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, am.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ze.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, adf.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, jm.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, gv.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, mc.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, ql.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ql.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, afj.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, mh.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, vq.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, vq.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, yg.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ij.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ju.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, wv.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, eb.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, yh.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, cc.__clr_placement_new_t tag) { return where; }

    /// <summary>
    /// Reinterprets target as a Kernel.NativeBlock0532 pointer and passes it to dkvf. The cast
    /// changes only the pointer's static type, not its address, and nothing is returned to the
    /// caller.
    /// </summary>
    internal static unsafe void ReleaseApgw(Kernel.apgw* target)
    {
        dkvf((Kernel.NativeBlock0532*)target);
    }

    /// <summary>
    /// Counts both RGB and RGBHex as RGB, so hex-encoded colours pass the same test as plain RGB,
    /// and every other colour space gives false. The MarshalAs U1 attribute makes the bool cross
    /// into native code as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsRGB(Velmelia.Interop.Persona.Data.ColourSpace colourSpace)
    {
        return colourSpace == Velmelia.Interop.Persona.Data.ColourSpace.RGB
            || colourSpace == Velmelia.Interop.Persona.Data.ColourSpace.RGBHex;
    }

    /// <summary>
    /// Follows the ReleaseApgw pattern, with Kernel.NativeBlock0482 as the view and dylc as the
    /// routine; the address passed is the one received.
    /// </summary>
    internal static unsafe void ReleaseApgx(Kernel.apgx* target)
    {
        dylc((Kernel.NativeBlock0482*)target);
    }

    /// <summary>
    /// Each delete overload takes the object pointer plus the same where and tag as its placement
    /// partner, and ignores all three.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, gd.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, gd.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, bi.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, bi.__clr_placement_new_t tag) { return where; }

    /// <summary>
    /// Views target as Kernel.NativeBlock0012 and passes it to ebou, with no return value, like the
    /// two Release helpers above.
    /// </summary>
    internal static unsafe void ReleaseApia(Kernel.apia* target)
    {
        ebou((Kernel.NativeBlock0012*)target);
    }

    /// <summary>
    /// Unlike the void Release helpers, this one returns target after ebov runs. The result is
    /// still typed as NativeBlock0012 even though ebov received it as LongValueBlock075, so the
    /// caller keeps its original view and can chain another call.
    /// </summary>
    internal static unsafe Kernel.NativeBlock0012* ReleaseApibChain(Kernel.NativeBlock0012* target)
    {
        ebov((Kernel.LongValueBlock075*)target);
        return target;
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* where, aew.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, eu.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, eu.__clr_placement_new_t tag) { return where; }

    /// <summary>
    /// The tolerance is 1e-05 times the magnitude of value1 alone, so the test is relative and
    /// depends on argument order near the boundary. Example: value1 = 1000 gives tolerance 0.01, so
    /// 1000.009 counts as equal while 1000.02 does not. With value1 = 0 the tolerance is 0, so only
    /// an exact zero matches. A NaN in either argument gives false. With value1 infinite the
    /// tolerance is infinite, so any finite value2 passes, while two equal infinities fail because
    /// their difference is NaN.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreApproximatelyEqual(double value1, double value2)
    {
        // Math.Abs keeps the bound non-negative when value1 is negative; without it, value1 =
        // -1000 would give a bound of -0.01 and every comparison would fail.
        double tolerance = Math.Abs(value1 * 1e-05);
        return Math.Abs(value1 - value2) <= tolerance;
    }

    internal static unsafe void delete(void* pointer, void* where, aaf.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, aaf.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, dx.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, dx.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, gx.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, mm.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, iz.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, ux.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, ux.__clr_placement_new_t tag) { return where; }
    internal static unsafe void delete(void* pointer, void* where, bg.__clr_placement_new_t tag) { }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, bg.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, pf.__clr_placement_new_t tag) { return where; }

    /// <summary>
    /// Returns target after ebrs runs so the call can be chained. ebrs sees the pointer as
    /// Kernel.NativeBlock105, while the caller keeps the apjo type.
    /// </summary>
    internal static unsafe Kernel.apjo* ReleaseApjo(Kernel.apjo* target)
    {
        ebrs((Kernel.NativeBlock105*)target);
        return target;
    }

    internal static unsafe Kernel.apjp* ReleaseApjp(Kernel.apjp* target)
    {
        ebrr((Kernel.Record115*)target);
        return target;
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* where, aff.__clr_placement_new_t tag) { return where; }
    internal static unsafe void* AllocatePlacement(ulong size, void* where, qn.__clr_placement_new_t tag) { return where; }

    /// <summary>
    /// From here through ReleaseApzk every Release helper has one shape: cast, call, return the
    /// unchanged input. Each pairs its own Kernel input type with a distinct routine and view type,
    /// so any new helper must pair the view with the layout that routine expects.
    /// </summary>
    internal static unsafe Kernel.aplc* ReleaseAplc(Kernel.aplc* target)
    {
        ebuz((Kernel.Record085*)target);
        return target;
    }

    internal static unsafe Kernel.aplh* ReleaseAplh(Kernel.aplh* target)
    {
        ebuy((Kernel.LongValueBlock067*)target);
        return target;
    }

    /// <summary>
    /// ReleaseAplq has a counterpart, DestroyAplq, below. Release passes the pointer to ebux under
    /// the Record029 view, while Destroy calls ebsy on the aplq pointer directly and may then
    /// delete it.
    /// </summary>
    internal static unsafe Kernel.aplq* ReleaseAplq(Kernel.aplq* target)
    {
        ebux((Kernel.Record029*)target);
        return target;
    }

    internal static unsafe Kernel.apqm* ReleaseApqm(Kernel.apqm* target)
    {
        ebvq((Kernel.Record047*)target);
        return target;
    }

    internal static unsafe Kernel.apqq* ReleaseApqq(Kernel.apqq* target)
    {
        ebvk((Kernel.Record033*)target);
        return target;
    }

    /// <summary>
    /// ReleaseApps and DestroyApps act on the same apps type but call different routines: ebve
    /// under the Record064 view here, and ebus with no cast in the Destroy version.
    /// </summary>
    internal static unsafe Kernel.apps* ReleaseApps(Kernel.apps* target)
    {
        ebve((Kernel.Record064*)target);
        return target;
    }

    internal static unsafe Kernel.appq* ReleaseAppq(Kernel.appq* target)
    {
        ebvn((Kernel.LongValueBlock083*)target);
        return target;
    }

    internal static unsafe Kernel.appr* ReleaseAppr(Kernel.appr* target)
    {
        ebvg((Kernel.Record035*)target);
        return target;
    }

    internal static unsafe Kernel.apqx* ReleaseApqx(Kernel.apqx* target)
    {
        ebvi((Kernel.Record044*)target);
        return target;
    }

    /// <summary>
    /// The returned pointer is the input, not anything produced by ebvc, so the result says nothing
    /// about what ebvc did with the Record024 view.
    /// </summary>
    internal static unsafe Kernel.aprc* ReleaseAprc(Kernel.aprc* target)
    {
        ebvc((Kernel.Record024*)target);
        return target;
    }

    /// <summary>
    /// From here on the parameter and return types are NativeBlock or SizedRecord views rather than
    /// the short Kernel names, but the return value is still the input pointer.
    /// </summary>
    internal static unsafe Kernel.NativeBlock0623* ReleaseAplu(Kernel.NativeBlock0623* target)
    {
        ebwd((Kernel.Record023*)target);
        return target;
    }

    internal static unsafe Kernel.NativeBlock0842* ReleaseApqb(Kernel.NativeBlock0842* target)
    {
        ebvy((Kernel.Record063*)target);
        return target;
    }

    internal static unsafe Kernel.NativeBlock072* ReleaseAppy(Kernel.NativeBlock072* target)
    {
        ebwb((Kernel.Record034*)target);
        return target;
    }

    internal static unsafe Kernel.NativeBlock076* ReleaseApzb(Kernel.NativeBlock076* target)
    {
        ebvx((Kernel.Record043*)target);
        return target;
    }

    internal static unsafe Kernel.NativeBlock071* ReleaseApzd(Kernel.NativeBlock071* target)
    {
        ebvw((Kernel.Record032*)target);
        return target;
    }

    internal static unsafe Kernel.NativeBlock0942* ReleaseAppx(Kernel.NativeBlock0942* target)
    {
        ebwc((Kernel.Record084*)target);
        return target;
    }

    internal static unsafe Kernel.NativeBlock0083* ReleaseAppz(Kernel.NativeBlock0083* target)
    {
        ebwa((Kernel.LongValueBlock082*)target);
        return target;
    }

    internal static unsafe Kernel.NativeBlock0682* ReleaseApqa(Kernel.NativeBlock0682* target)
    {
        ebvz((Kernel.Record028*)target);
        return target;
    }

    internal static unsafe Kernel.NativeBlock078* ReleaseApzi(Kernel.NativeBlock078* target)
    {
        ebvv((Kernel.Record046*)target);
        return target;
    }

    /// <summary>
    /// Last of the Release helpers: LongValueBlock066 is the view given to ebvu, and the
    /// SizedRecord114 pointer comes back as received.
    /// </summary>
    internal static unsafe Kernel.SizedRecord114* ReleaseApzk(Kernel.SizedRecord114* target)
    {
        ebvu((Kernel.LongValueBlock066*)target);
        return target;
    }

    /// <summary>
    /// Calls ebth on target, then tests bit 0 of flags. When that bit is set, target goes to the
    /// two-argument delete with size 8; when it is clear, only ebth runs. For example, flags 1 or 3
    /// trigger the delete and flags 0 or 2 do not. The same pointer is returned either way, so the
    /// return value does not tell the caller whether the delete ran.
    /// </summary>
    internal static unsafe void* DestroyApks(Kernel.NativeBlock0583* target, uint flags)
    {
        ebth(target);
        // Only bit 0 matters; the other 31 bits of flags are never read by this method.
        if ((flags & 1u) != 0u)
        {
            // The size argument is the constant 8 rather than a size taken from the Kernel type,
            // so every Destroy helper passes the same value whatever it is destroying.
            delete((void*)target, 8ul);
        }
        return (void*)target;
    }

    /// <summary>
    /// Uses the same flag rule as DestroyApks. ebuw takes the aprc pointer directly, without the
    /// Record024 cast that ReleaseAprc makes.
    /// </summary>
    internal static unsafe void* DestroyAprc(Kernel.aprc* target, uint flags)
    {
        ebuw(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target, 8ul);
        }
        return (void*)target;
    }

    /// <summary>
    /// With flags 0 this only runs ebus, and target is left undeleted by this method; the pointer
    /// is returned unchanged in every case.
    /// </summary>
    internal static unsafe void* DestroyApps(Kernel.apps* target, uint flags)
    {
        ebus(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target, 8ul);
        }
        return (void*)target;
    }

    internal static unsafe void* DestroyAppr(Kernel.appr* target, uint flags)
    {
        ebuu(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target, 8ul);
        }
        return (void*)target;
    }

    internal static unsafe void* DestroyApqx(Kernel.apqx* target, uint flags)
    {
        ebtw(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target, 8ul);
        }
        return (void*)target;
    }

    internal static unsafe void* DestroyApqq(Kernel.apqq* target, uint flags)
    {
        ebua(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target, 8ul);
        }
        return (void*)target;
    }

    /// <summary>
    /// Matches the other Destroy helpers, with ebta as the routine. ReleaseAplc instead reaches
    /// ebuz through a Record085 view.
    /// </summary>
    internal static unsafe void* DestroyAplc(Kernel.aplc* target, uint flags)
    {
        ebta(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target, 8ul);
        }
        return (void*)target;
    }

    internal static unsafe void* DestroyAppq(Kernel.appq* target, uint flags)
    {
        ebut(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target, 8ul);
        }
        return (void*)target;
    }

    internal static unsafe void* DestroyAplq(Kernel.aplq* target, uint flags)
    {
        ebsy(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target, 8ul);
        }
        return (void*)target;
    }

    internal static unsafe void* DestroyApqm(Kernel.apqm* target, uint flags)
    {
        ebun(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target, 8ul);
        }
        return (void*)target;
    }

    /// <summary>
    /// Last of the Destroy helpers; the ebsz call always happens before the flag test, so the
    /// delete, when it runs, comes after that routine has finished.
    /// </summary>
    internal static unsafe void* DestroyAplh(Kernel.aplh* target, uint flags)
    {
        ebsz(target);
        if ((flags & 1u) != 0u)
        {
            delete((void*)target, 8ul);
        }
        return (void*)target;
    }

    /// <summary>
    /// Copies exactly one 8-byte long from source to target and returns target, so a full copy
    /// holds only for an 8-byte type. The read completes before the write, so passing the same
    /// pointer for both leaves the value unchanged.
    /// </summary>
    internal static unsafe ahq.__l2.ThistleToken* AssignThistleToken(ahq.__l2.ThistleToken* target, ahq.__l2.ThistleToken* source) { *(long*)target = *(long*)source; return target; }
    /// <summary>
    /// The Handle variant has the identical body, so within each __l2 group the Token and the
    /// Handle are copied word for word in the same way.
    /// </summary>
    internal static unsafe ahq.__l2.ThistleHandle* AssignThistleHandle(ahq.__l2.ThistleHandle* target, ahq.__l2.ThistleHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahv.__l2.CobaltToken* AssignCobaltToken(ahv.__l2.CobaltToken* target, ahv.__l2.CobaltToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahv.__l2.CobaltHandle* AssignCobaltHandle(ahv.__l2.CobaltHandle* target, ahv.__l2.CobaltHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahw.__l2.FalconToken* AssignFalconToken(ahw.__l2.FalconToken* target, ahw.__l2.FalconToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahw.__l2.FalconHandle* AssignFalconHandle(ahw.__l2.FalconHandle* target, ahw.__l2.FalconHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahp.__l2.SlateToken* AssignSlateToken(ahp.__l2.SlateToken* target, ahp.__l2.SlateToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahp.__l2.SlateHandle* AssignSlateHandle(ahp.__l2.SlateHandle* target, ahp.__l2.SlateHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahr.__l2.UrsaToken* AssignUrsaToken(ahr.__l2.UrsaToken* target, ahr.__l2.UrsaToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahr.__l2.UrsaHandle* AssignUrsaHandle(ahr.__l2.UrsaHandle* target, ahr.__l2.UrsaHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe aht.__l2.WrenToken* AssignWrenToken(aht.__l2.WrenToken* target, aht.__l2.WrenToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe aht.__l2.WrenHandle* AssignWrenHandle(aht.__l2.WrenHandle* target, aht.__l2.WrenHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahu.__l2.BrambleToken* AssignBrambleToken(ahu.__l2.BrambleToken* target, ahu.__l2.BrambleToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahu.__l2.BrambleHandle* AssignBrambleHandle(ahu.__l2.BrambleHandle* target, ahu.__l2.BrambleHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe aho.__l2.ReedToken* AssignReedToken(aho.__l2.ReedToken* target, aho.__l2.ReedToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe aho.__l2.ReedHandle* AssignReedHandle(aho.__l2.ReedHandle* target, aho.__l2.ReedHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahs.__l2.ValeToken* AssignValeToken(ahs.__l2.ValeToken* target, ahs.__l2.ValeToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahs.__l2.ValeHandle* AssignValeHandle(ahs.__l2.ValeHandle* target, ahs.__l2.ValeHandle* source) { *(long*)target = *(long*)source; return target; }
    /// <summary>
    /// Returning target lets these assignments nest: AssignPebbleToken(a, AssignPebbleToken(b, c))
    /// first copies c's word into b, then b's word into a.
    /// </summary>
    internal static unsafe ago.__l2.PebbleToken* AssignPebbleToken(ago.__l2.PebbleToken* target, ago.__l2.PebbleToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ago.__l2.PebbleHandle* AssignPebbleHandle(ago.__l2.PebbleHandle* target, ago.__l2.PebbleHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ags.__l2.TundraToken* AssignTundraToken(ags.__l2.TundraToken* target, ags.__l2.TundraToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ags.__l2.TundraHandle* AssignTundraHandle(ags.__l2.TundraHandle* target, ags.__l2.TundraHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe agt.__l2.UmberToken* AssignUmberToken(agt.__l2.UmberToken* target, agt.__l2.UmberToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe agt.__l2.UmberHandle* AssignUmberHandle(agt.__l2.UmberHandle* target, agt.__l2.UmberHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe agp.__l2.QuartzToken* AssignQuartzToken(agp.__l2.QuartzToken* target, agp.__l2.QuartzToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe agp.__l2.QuartzHandle* AssignQuartzHandle(agp.__l2.QuartzHandle* target, agp.__l2.QuartzHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe agr.__l2.SableToken* AssignSableToken(agr.__l2.SableToken* target, agr.__l2.SableToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe agr.__l2.SableHandle* AssignSableHandle(agr.__l2.SableHandle* target, agr.__l2.SableHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe agq.__l2.RavenToken* AssignRavenToken(agq.__l2.RavenToken* target, agq.__l2.RavenToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe agq.__l2.RavenHandle* AssignRavenHandle(agq.__l2.RavenHandle* target, agq.__l2.RavenHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahg.__l2.HazelToken* AssignHazelToken(ahg.__l2.HazelToken* target, ahg.__l2.HazelToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahg.__l2.HazelHandle* AssignHazelHandle(ahg.__l2.HazelHandle* target, ahg.__l2.HazelHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahm.__l2.NovaToken* AssignNovaToken(ahm.__l2.NovaToken* target, ahm.__l2.NovaToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahm.__l2.NovaHandle* AssignNovaHandle(ahm.__l2.NovaHandle* target, ahm.__l2.NovaHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahn.__l2.PrismToken* AssignPrismToken(ahn.__l2.PrismToken* target, ahn.__l2.PrismToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahn.__l2.PrismHandle* AssignPrismHandle(ahn.__l2.PrismHandle* target, ahn.__l2.PrismHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahi.__l2.JasperToken* AssignJasperToken(ahi.__l2.JasperToken* target, ahi.__l2.JasperToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahi.__l2.JasperHandle* AssignJasperHandle(ahi.__l2.JasperHandle* target, ahi.__l2.JasperHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahk.__l2.LichenToken* AssignLichenToken(ahk.__l2.LichenToken* target, ahk.__l2.LichenToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahk.__l2.LichenHandle* AssignLichenHandle(ahk.__l2.LichenHandle* target, ahk.__l2.LichenHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahl.__l2.MesaToken* AssignMesaToken(ahl.__l2.MesaToken* target, ahl.__l2.MesaToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahl.__l2.MesaHandle* AssignMesaHandle(ahl.__l2.MesaHandle* target, ahl.__l2.MesaHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahe.__l2.FernToken* AssignFernToken(ahe.__l2.FernToken* target, ahe.__l2.FernToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahe.__l2.FernHandle* AssignFernHandle(ahe.__l2.FernHandle* target, ahe.__l2.FernHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahj.__l2.KestrelToken* AssignKestrelToken(ahj.__l2.KestrelToken* target, ahj.__l2.KestrelToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahj.__l2.KestrelHandle* AssignKestrelHandle(ahj.__l2.KestrelHandle* target, ahj.__l2.KestrelHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahf.__l2.GravelToken* AssignGravelToken(ahf.__l2.GravelToken* target, ahf.__l2.GravelToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahf.__l2.GravelHandle* AssignGravelHandle(ahf.__l2.GravelHandle* target, ahf.__l2.GravelHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahh.__l2.IndigoToken* AssignIndigoToken(ahh.__l2.IndigoToken* target, ahh.__l2.IndigoToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahh.__l2.IndigoHandle* AssignIndigoHandle(ahh.__l2.IndigoHandle* target, ahh.__l2.IndigoHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe agu.__l2.VioletToken* AssignVioletToken(agu.__l2.VioletToken* target, agu.__l2.VioletToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe agu.__l2.VioletHandle* AssignVioletHandle(agu.__l2.VioletHandle* target, agu.__l2.VioletHandle* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahb.__l2.CometToken* AssignCometToken(ahb.__l2.CometToken* target, ahb.__l2.CometToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe ahb.__l2.CometHandle* AssignCometHandle(ahb.__l2.CometHandle* target, ahb.__l2.CometHandle* source) { *(long*)target = *(long*)source; return target; }
    /// <summary>
    /// The final pair follows the same rule as every pair above: one long is read from source and
    /// written to target, and the result is target.
    /// </summary>
    internal static unsafe agx.__l2.YarrowToken* AssignYarrowToken(agx.__l2.YarrowToken* target, agx.__l2.YarrowToken* source) { *(long*)target = *(long*)source; return target; }
    internal static unsafe agx.__l2.YarrowHandle* AssignYarrowHandle(agx.__l2.YarrowHandle* target, agx.__l2.YarrowHandle* source) { *(long*)target = *(long*)source; return target; }
}
