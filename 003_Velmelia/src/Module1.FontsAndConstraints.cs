/*
 * These static helpers connect managed code to native object layouts. Comparison methods order
 * FontManagerFont values by name, status, substitution family or substitution style. Placement
 * helpers return the caller's buffer. Destruct methods run a teardown routine and, when bit 0 of
 * flags is set, pass the object with a fixed byte size to delete. Copy helpers move 8 bytes at a
 * time. An OpenTypeDataSource is reached from a native observer slot through a GCHandle, so
 * AllocateHandle must fill that slot before GetDataSourceFromHandle or a notify method reads it,
 * and FreeHandle releases the handle and clears the slot.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Affinity;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.DataBinding;

internal partial class Module1
{
    /// <summary>
    /// Returns the result of string.Compare on the two Name values. The result is negative when
    /// fontManagerFont sorts first, zero when the names compare equal and positive otherwise.
    /// string.Compare uses the current culture and sorts a null name before any non-null name, and
    /// two null names compare equal. The method fits Comparison&lt;FontManagerFont&gt;, so it can
    /// be passed to a sort directly.
    /// </summary>
    internal static int CompareFontsByName(FontManagerFont fontManagerFont, FontManagerFont otherFont)
    {
        string text = otherFont.Name;
        return string.Compare(fontManagerFont.Name, text);
    }

    /// <summary>
    /// Works like CompareFontsByName but compares Status strings. Two fonts with different names
    /// and the same status return 0, so a sort that is not stable can leave them in either order.
    /// </summary>
    internal static int CompareFontsByStatus(FontManagerFont fontManagerFont, FontManagerFont otherFont)
    {
        string text = otherFont.Status;
        return string.Compare(fontManagerFont.Status, text);
    }

    /// <summary>
    /// Compares the Name of each font's SubstitutionFamily, not the font's own Name. Two
    /// differently named fonts that share one substitution family name therefore return 0.
    /// </summary>
    internal static int CompareFontsBySubstitutionFamily(FontManagerFont fontManagerFont, FontManagerFont otherFont)
    {
        string text = otherFont.SubstitutionFamily.Name;
        return string.Compare(fontManagerFont.SubstitutionFamily.Name, text);
    }

    /// <summary>
    /// Orders fonts by the Style string of their SubstitutionStyle. With the culture-aware
    /// string.Compare, "Bold" sorts before "Italic", so that pair gives a negative result.
    /// </summary>
    internal static int CompareFontsBySubstitutionStyle(FontManagerFont fontManagerFont, FontManagerFont otherFont)
    {
        string text = otherFont.SubstitutionStyle.Style;
        return string.Compare(fontManagerFont.SubstitutionStyle.Style, text);
    }

    internal unsafe static void delete(void* @object, void* placementArgs, jb.__clr_placement_new_t placementNewArgs)
    {
    }

    /// <summary>
    /// Returns location unchanged and reads neither size nor placementNewArgs. No memory is
    /// allocated here, so the caller must already own at least size bytes at location. For example,
    /// a call with size 16 and buffer p returns p. A null location is returned as null.
    /// </summary>
    internal unsafe static void* AllocatePlacement(ulong size, void* location, jb.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Copies exactly 8 bytes from _Iter2 into _Iter1, as one 64-bit value, and returns _Iter1 so
    /// calls can be chained. Any pointer stored in those bytes is copied bit for bit, so afterwards
    /// both slots refer to the same target.
    /// </summary>
    [SpecialName]
    internal unsafe static aid.__l2.agfa* CopyHandle(aid.__l2.agfa* _Iter1, aid.__l2.agfa* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    /// <summary>
    /// Uses the same 8-byte copy as the overload above, for the aid.__l2.agez type.
    /// </summary>
    [SpecialName]
    internal unsafe static aid.__l2.agez* CopyHandle(aid.__l2.agez* _Iter1, aid.__l2.agez* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    /// <summary>
    /// A placement helper for another tag type. It returns the caller's buffer as given and does
    /// not look at size.
    /// </summary>
    internal unsafe static void* AllocatePlacement(ulong size, void* location, ou.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Copies in two stages over the same pair of addresses. dgyf runs first with both pointers
    /// viewed as NativeLayouts.geb, and gbgj runs second with them viewed as Kernel.aept. The casts
    /// keep each address, so both stages start at offset 0 of the same two objects. Returns _Iter1.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.aeqb* CopyState(NativeLayouts.aeqb* _Iter1, NativeLayouts.aeqb* _Iter2)
    {
        dgyf((NativeLayouts.geb*)_Iter1, (NativeLayouts.geb*)_Iter2);
        gbgj((Kernel.aept*)_Iter1, (Kernel.aept*)_Iter2);
        return _Iter1;
    }

    /// <summary>
    /// Runs only the gbgj stage used by the aeqb overload. Both pointers are viewed as Kernel.aept
    /// at their original addresses.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.aeqc* CopyState(NativeLayouts.aeqc* _Iter1, NativeLayouts.aeqc* _Iter2)
    {
        gbgj((Kernel.aept*)_Iter1, (Kernel.aept*)_Iter2);
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.aeqd* CopyState(NativeLayouts.aeqd* _Iter1, NativeLayouts.aeqd* _Iter2)
    {
        // Copies through deth with both pointers viewed as Kernel.NativeLabelHandle. That is the
        // same view CaptionAsBase hands out for a Caption.
        deth((Kernel.NativeLabelHandle*)_Iter1, (Kernel.NativeLabelHandle*)_Iter2);
        return _Iter1;
    }

    /// <summary>
    /// Another empty placement delete, paired with the gk overload of AllocatePlacement below.
    /// </summary>
    internal unsafe static void delete(void* @object, void* placementArgs, gk.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, gk.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// The cast keeps the address unchanged. dshd therefore receives the start of the desktop
    /// controller and treats it as a GotoMasterPageDialogController. No offset is applied.
    /// </summary>
    internal unsafe static void DestructGotoMasterPageDialog(GotoMasterPageDialogControllerDesktop* controller)
    {
        dshd((GotoMasterPageDialogController*)controller);
    }

    internal unsafe static void delete(void* @object, void* placementArgs, aeo.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, aeo.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Mirrors DestructGotoMasterPageDialog for the page dialog. The desktop controller's own
    /// address goes to dshh, viewed as GotoPageDialogController.
    /// </summary>
    internal unsafe static void DestructGotoPageDialog(GotoPageDialogControllerDesktop* controller)
    {
        dshh((GotoPageDialogController*)controller);
    }

    /// <summary>
    /// An empty placement delete for the aan tag, matched by the AllocatePlacement below.
    /// </summary>
    internal unsafe static void delete(void* @object, void* placementArgs, aan.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, aan.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// This overload and the nine that follow (aggp through aggg in the aie.__l2 group) each copy
    /// one 8-byte value from _Iter2 to _Iter1 and return _Iter1.
    /// </summary>
    [SpecialName]
    internal unsafe static aie.__l2.aggp* CopyHandle(aie.__l2.aggp* _Iter1, aie.__l2.aggp* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static aie.__l2.aggo* CopyHandle(aie.__l2.aggo* _Iter1, aie.__l2.aggo* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static aie.__l2.aggn* CopyHandle(aie.__l2.aggn* _Iter1, aie.__l2.aggn* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static aie.__l2.aggm* CopyHandle(aie.__l2.aggm* _Iter1, aie.__l2.aggm* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static aie.__l2.aggl* CopyHandle(aie.__l2.aggl* _Iter1, aie.__l2.aggl* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static aie.__l2.aggk* CopyHandle(aie.__l2.aggk* _Iter1, aie.__l2.aggk* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static aie.__l2.aggj* CopyHandle(aie.__l2.aggj* _Iter1, aie.__l2.aggj* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static aie.__l2.aggi* CopyHandle(aie.__l2.aggi* _Iter1, aie.__l2.aggi* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static aie.__l2.aggh* CopyHandle(aie.__l2.aggh* _Iter1, aie.__l2.aggh* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static aie.__l2.aggg* CopyHandle(aie.__l2.aggg* _Iter1, aie.__l2.aggg* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    /// <summary>
    /// Each of the next three placement helpers returns its location argument unchanged for its own
    /// tag type.
    /// </summary>
    internal unsafe static void* AllocatePlacement(ulong size, void* location, vw.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, ub.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, acq.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// An empty placement delete for the mn tag.
    /// </summary>
    internal unsafe static void delete(void* @object, void* placementArgs, mn.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, mn.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Runs the dsjs teardown first. It then tests bit 0 of flags: with flags 1 or 3 the object
    /// goes to delete with size 8, and with flags 0 or 2 only the teardown runs. _This is returned
    /// in both cases.
    /// </summary>
    internal unsafe static void* DestructAndFree(Kernel.aghv* _This, uint flags)
    {
        dsjs(_This);
        // Only the lowest bit of flags is tested, so any other bits set by the caller have no
        // effect here.
        if ((flags & 1u) != 0u)
        {
            delete(_This, 8uL);
        }
        return _This;
    }

    /// <summary>
    /// Follows the same teardown-then-optional-delete pattern, with dsjz and a size of 8 bytes.
    /// </summary>
    internal unsafe static void* DestructAndFree(Kernel.aghy* _This, uint flags)
    {
        dsjz(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 8uL);
        }
        return _This;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, hw.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, hw.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Returns _This without reading _OtherObj. Assignment through this helper therefore leaves the
    /// target's bytes exactly as they were.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.agiz* CopyAssignNoop(NativeLayouts.agiz* _This, NativeLayouts.agiz* _OtherObj)
    {
        return _This;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, he.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, he.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Runs dslp on the same address viewed as Kernel.NativeRecordBase. The base part is torn down
    /// in place, and no delete follows.
    /// </summary>
    internal unsafe static void DestructBase(Kernel.NativeRecord133* _This)
    {
        dslp((Kernel.NativeRecordBase*)_This);
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, acw.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Tears down with dsme. When bit 0 of flags is set, it passes 16 as the object size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(Story.RenameStyle* _This, uint flags)
    {
        dsme(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 16uL);
        }
        return _This;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, ve.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Runs dsod on the object viewed as Kernel.NativeRecord023 and returns the same pointer.
    /// Unlike DestructAndFree, it never calls delete.
    /// </summary>
    internal unsafe static Kernel.NativeHandle4* ReleaseBaseState(Kernel.NativeHandle4* _This)
    {
        dsod((Kernel.NativeRecord023*)_This);
        return _This;
    }

    /// <summary>
    /// Both PickColour DestructBase overloads hand the object to dgkn viewed as Kernel.AyiHandle,
    /// so the render params and the command request share one teardown routine.
    /// </summary>
    internal unsafe static void DestructBase(PickColourRenderParams* _This)
    {
        dgkn((Kernel.AyiHandle*)_This);
    }

    internal unsafe static void DestructBase(PickColourCommandRequest* _This)
    {
        dgkn((Kernel.AyiHandle*)_This);
    }

    /// <summary>
    /// A second copy-assignment helper that returns the target untouched.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.agkl* CopyAssignNoop(NativeLayouts.agkl* _This, NativeLayouts.agkl* _OtherObj)
    {
        return _This;
    }

    [SpecialName]
    internal unsafe static NativeLayouts.agkp* CopyAssignNoop(NativeLayouts.agkp* _This, NativeLayouts.agkp* _OtherObj)
    {
        return _This;
    }

    /// <summary>
    /// Tears down with dsom. When bit 0 of flags is set, it passes 24 as the object size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(PickColourResult* _This, uint flags)
    {
        dsom(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 24uL);
        }
        return _This;
    }

    /// <summary>
    /// Uses the same dgkn teardown as the DestructBase overload for PickColourCommandRequest. When
    /// bit 0 is set, it also passes 80 as the object size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(PickColourCommandRequest* _This, uint flags)
    {
        dgkn((Kernel.AyiHandle*)_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 80uL);
        }
        return _This;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, co.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, co.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, pd.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, pd.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, dl.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, tc.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Runs dsrt on the object viewed as Kernel.NativeRecord021 and returns _This for chaining.
    /// </summary>
    internal unsafe static Kernel.aglz* ReleaseBaseState(Kernel.aglz* _This)
    {
        dsrt((Kernel.NativeRecord021*)_This);
        return _This;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, ts.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Tears down with dssh. When bit 0 of flags is set, it passes 24 as the size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(MacroLibraryBaseTarget.CategoryData* _This, uint flags)
    {
        dssh(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 24uL);
        }
        return _This;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, ade.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, ade.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Tears down with dstt. When bit 0 of flags is set, it passes 72 as the object size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(RasterTools.LightSource* _This, uint flags)
    {
        dstt(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 72uL);
        }
        return _This;
    }

    /// <summary>
    /// Another copy-assignment helper that returns _This and ignores _OtherObj.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeLayouts.agnz* CopyAssignNoop(NativeLayouts.agnz* _This, NativeLayouts.agnz* _OtherObj)
    {
        return _This;
    }

    /// <summary>
    /// This CopyValue and the nine after it (agns through agnj in RasterTools.amd.__l2) each copy 8
    /// bytes from _Iter2 to _Iter1 and return _Iter1.
    /// </summary>
    [SpecialName]
    internal unsafe static RasterTools.amd.__l2.agns* CopyValue(RasterTools.amd.__l2.agns* _Iter1, RasterTools.amd.__l2.agns* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static RasterTools.amd.__l2.agnr* CopyValue(RasterTools.amd.__l2.agnr* _Iter1, RasterTools.amd.__l2.agnr* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static RasterTools.amd.__l2.agnq* CopyValue(RasterTools.amd.__l2.agnq* _Iter1, RasterTools.amd.__l2.agnq* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static RasterTools.amd.__l2.agnp* CopyValue(RasterTools.amd.__l2.agnp* _Iter1, RasterTools.amd.__l2.agnp* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static RasterTools.amd.__l2.agno* CopyValue(RasterTools.amd.__l2.agno* _Iter1, RasterTools.amd.__l2.agno* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static RasterTools.amd.__l2.agnn* CopyValue(RasterTools.amd.__l2.agnn* _Iter1, RasterTools.amd.__l2.agnn* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static RasterTools.amd.__l2.agnm* CopyValue(RasterTools.amd.__l2.agnm* _Iter1, RasterTools.amd.__l2.agnm* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static RasterTools.amd.__l2.agnl* CopyValue(RasterTools.amd.__l2.agnl* _Iter1, RasterTools.amd.__l2.agnl* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static RasterTools.amd.__l2.agnk* CopyValue(RasterTools.amd.__l2.agnk* _Iter1, RasterTools.amd.__l2.agnk* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    [SpecialName]
    internal unsafe static RasterTools.amd.__l2.agnj* CopyValue(RasterTools.amd.__l2.agnj* _Iter1, RasterTools.amd.__l2.agnj* _Iter2)
    {
        *(long*)_Iter1 = *(long*)_Iter2;
        return _Iter1;
    }

    /// <summary>
    /// The placement delete and AllocatePlacement pairs that follow (yr, oz, afb, aj) use the same
    /// pattern: an empty delete and an allocator that returns location.
    /// </summary>
    internal unsafe static void delete(void* @object, void* placementArgs, yr.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, yr.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, oz.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, oz.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, afb.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, afb.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, aj.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, aj.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// The run of tag-specific AllocatePlacement overloads from here to bh all return the supplied
    /// location, whatever the size.
    /// </summary>
    internal unsafe static void* AllocatePlacement(ulong size, void* location, le.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, qq.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, act.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, go.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, ur.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, vn.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, oe.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, cm.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, bh.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Runs dtbu on the object viewed as Kernel.dim. The pointer itself is not changed.
    /// </summary>
    internal unsafe static void DestructBase(Kernel.agqp* _This)
    {
        dtbu((Kernel.dim*)_This);
    }

    /// <summary>
    /// Runs dtbq on the object viewed as Kernel.NativeBlock021.
    /// </summary>
    internal unsafe static void DestructBase(Kernel.agqq* _This)
    {
        dtbq((Kernel.NativeBlock021*)_This);
    }

    [SpecialName]
    internal unsafe static NativeLayouts.agqw* CopyAssignNoop(NativeLayouts.agqw* _This, NativeLayouts.agqw* _OtherObj)
    {
        return _This;
    }

    /// <summary>
    /// Tears down with dqqd. When bit 0 of flags is set, it passes 8 as the size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(Kernel.adtq* _This, uint flags)
    {
        dqqd(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 8uL);
        }
        return _This;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, acv.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, acv.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, fw.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, qp.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, qp.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Tears down with dtco. When bit 0 of flags is set, it passes 8 as the size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(Kernel.agrt* _This, uint flags)
    {
        dtco(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 8uL);
        }
        return _This;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, za.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, za.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, kj.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, uz.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, uz.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, vy.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, wk.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, wk.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Reinterprets the Caption at the same address, with no offset. Callers can then pass it to
    /// routines that expect a Kernel.NativeLabelHandle, such as the deth copy and the dett
    /// teardown.
    /// </summary>
    internal unsafe static Kernel.NativeLabelHandle* CaptionAsBase(Caption* caption)
    {
        return (Kernel.NativeLabelHandle*)caption;
    }

    /// <summary>
    /// Runs dtfq on the object viewed as NativeLayouts.bkx.
    /// </summary>
    internal unsafe static void DestructBase(NativeLayouts.der* _This)
    {
        dtfq((NativeLayouts.bkx*)_This);
    }

    /// <summary>
    /// Tears down the Caption through dett, using the same label-handle view that CaptionAsBase
    /// returns.
    /// </summary>
    internal unsafe static void DestructBase(Caption* _This)
    {
        dett((Kernel.NativeLabelHandle*)_This);
    }

    /// <summary>
    /// Reinterprets the Category at its own address as NativeLayouts.agtk. DestructBase for
    /// Category passes the same view to dtfs.
    /// </summary>
    internal unsafe static NativeLayouts.agtk* CategoryAsBase(OpenTypeDataBinding.Category* _This)
    {
        return (NativeLayouts.agtk*)_This;
    }

    /// <summary>
    /// Runs dtga directly on the OpenTypeDataBinding without any cast.
    /// </summary>
    internal unsafe static void DestructBase(OpenTypeDataBinding* _This)
    {
        dtga(_This);
    }

    /// <summary>
    /// Follows two levels of pointers. The Record1 slot holds the address of a DataBindingObserver,
    /// stored there by SetObserverHandle, and that observer's first 8 bytes hold the GCHandle for
    /// the data source. If either slot still holds zero, converting IntPtr.Zero to a GCHandle
    /// throws InvalidOperationException before OnDataBindingChanged can run.
    /// </summary>
    internal unsafe static void NotifyDataBindingChangedFromHandle(Velmelia.Interop.Persona.Data.Handles.Group1.Record1* _Iter1)
    {
        GetDataSourceFromHandle((NativeObserverStub*)(*(long*)_Iter1)).OnDataBindingChanged();
    }

    /// <summary>
    /// Stores the observer's address as a 64-bit value in the record's first 8 bytes. The observer
    /// is not copied, so it must outlive every record that points to it. Returns _Iter1.
    /// </summary>
    internal unsafe static Velmelia.Interop.Persona.Data.Handles.Group1.Record1* SetObserverHandle(Velmelia.Interop.Persona.Data.Handles.Group1.Record1* _Iter1, DataBindingObserver* observer)
    {
        *(long*)_Iter1 = (long)(nint)(void*)observer;
        return _Iter1;
    }

    /// <summary>
    /// Treats the observer's own first 8 bytes as the NativeObserverStub slot. AllocateHandle must
    /// have filled that slot for this call to find the data source.
    /// </summary>
    internal unsafe static void NotifyObserverChanged(DataBindingObserver* _This)
    {
        GetDataSourceFromHandle((NativeObserverStub*)_This).OnDataBindingChanged();
    }

    /// <summary>
    /// Rebuilds the GCHandle from the 64-bit value stored in the slot and returns its Target cast
    /// to OpenTypeDataSource. A handle allocated with null returns null, and a target of another
    /// type throws InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static OpenTypeDataSource GetDataSourceFromHandle(NativeObserverStub* handle)
    {
        // The slot is read as a long, so a handle always occupies 8 bytes in this layout.
        GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)handle);
        return (OpenTypeDataSource)gCHandle.Target;
    }

    /// <summary>
    /// Frees the GCHandle and then writes 0 into the slot. The order matters, because zeroing first
    /// would lose the only copy of the handle. After the free, the data source can be collected
    /// unless something else still refers to it. A second call on the zeroed slot throws
    /// InvalidOperationException.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void FreeHandle(NativeObserverStub* _This)
    {
        GCHandle gCHandle = (GCHandle)new IntPtr(*(long*)_This);
        gCHandle.Free();
        *(long*)_This = 0L;
    }

    /// <summary>
    /// Allocates a new GCHandle to the same target instead of copying the 8 raw bytes, so each stub
    /// owns a separate handle and freeing one leaves the other valid. Whatever value _This held
    /// before is overwritten and not freed.
    /// </summary>
    [SpecialName]
    internal unsafe static NativeObserverStub* CopyHandle(NativeObserverStub* _This, NativeObserverStub* other)
    {
        IntPtr value = new IntPtr(*(long*)other);
        GCHandle gCHandle = (GCHandle)value;
        *(long*)_This = (long)((nint)GCHandle.Alloc(gCHandle.Target)).ToPointer();
        return _This;
    }

    /// <summary>
    /// GCHandle.Alloc with no type argument makes a normal handle. It keeps dataSource alive until
    /// FreeHandle releases it, even though the only reference lives in native memory. A null
    /// dataSource gives a handle whose Target is null.
    /// </summary>
    internal unsafe static NativeObserverStub* AllocateHandle(NativeObserverStub* _This, OpenTypeDataSource dataSource)
    {
        IntPtr intPtr = (nint)GCHandle.Alloc(dataSource);
        *(long*)_This = (long)intPtr.ToPointer();
        return _This;
    }

    /// <summary>
    /// Tears down with dtfj. When bit 0 of flags is set, it passes 16 as the size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(NativeLayouts.NativeBlock16* _This, uint flags)
    {
        dtfj(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 16uL);
        }
        return _This;
    }

    /// <summary>
    /// Tears down with dtfh. When bit 0 of flags is set, it passes 16 as the size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(NativeLayouts.NativeIndexParamData* _This, uint flags)
    {
        dtfh(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 16uL);
        }
        return _This;
    }

    /// <summary>
    /// Tears down with ctii. When bit 0 of flags is set, it passes 552 as the object size to
    /// delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(OpenTypeDataBinding* _This, uint flags)
    {
        ctii(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 552uL);
        }
        return _This;
    }

    /// <summary>
    /// The teardown for an observer is FreeHandle on its 8-byte slot, which matches the size of 8
    /// passed to delete when bit 0 is set. The handle is therefore freed before the observer's
    /// storage is handed over.
    /// </summary>
    internal unsafe static void* DestructAndFree(DataBindingObserver* _This, uint flags)
    {
        FreeHandle((NativeObserverStub*)_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 8uL);
        }
        return _This;
    }

    /// <summary>
    /// Tears down the Category through dtfs, using the same agtk view that CategoryAsBase returns.
    /// </summary>
    internal unsafe static void DestructBase(OpenTypeDataBinding.Category* _This)
    {
        dtfs((NativeLayouts.agtk*)_This);
    }

    /// <summary>
    /// Forwards to the NativeObserverStub overload, because an observer's first 8 bytes are its
    /// GCHandle slot.
    /// </summary>
    internal unsafe static void FreeHandle(DataBindingObserver* _This)
    {
        FreeHandle((NativeObserverStub*)_This);
    }

    /// <summary>
    /// Tears down with dtfn. When bit 0 of flags is set, it passes 16 as the size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(NativeLayouts.agtl* _This, uint flags)
    {
        dtfn(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 16uL);
        }
        return _This;
    }

    /// <summary>
    /// Copies the stored observer address bit for bit, so both records then point to one observer.
    /// Unlike the NativeObserverStub CopyHandle, it allocates no new GCHandle.
    /// </summary>
    [SpecialName]
    internal unsafe static Velmelia.Interop.Persona.Data.Handles.Group1.Record1* CopyValue(Velmelia.Interop.Persona.Data.Handles.Group1.Record1* _This, Velmelia.Interop.Persona.Data.Handles.Group1.Record1* _OtherObj)
    {
        *(long*)_This = *(long*)_OtherObj;
        return _This;
    }

    /// <summary>
    /// Empty placement deletes and returning placement allocators continue here for the adu, ln,
    /// abi and gr tags.
    /// </summary>
    internal unsafe static void delete(void* @object, void* placementArgs, adu.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, adu.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, ln.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, ln.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, abi.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, gr.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Tears down with dnzb. When bit 0 of flags is set, it passes 8 as the size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(Kernel.ukq* _This, uint flags)
    {
        dnzb(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 8uL);
        }
        return _This;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, ga.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Bitwise OR keeps every flag set in either argument. For example, members with values 1 and 4
    /// combine to 5, and combining a value with itself leaves it unchanged.
    /// </summary>
    internal static ConstraintTypeEnum CombineConstraintTypes(ConstraintTypeEnum left, ConstraintTypeEnum right)
    {
        return left | right;
    }

    /// <summary>
    /// Bitwise AND keeps only the flags set in both arguments. For example, 5 and 4 give 4, and
    /// flags with no bits in common give 0.
    /// </summary>
    internal static ConstraintTypeEnum IntersectConstraintTypes(ConstraintTypeEnum left, ConstraintTypeEnum right)
    {
        return left & right;
    }

    /// <summary>
    /// Runs dthn on the object viewed as Kernel.Record113 and returns _This.
    /// </summary>
    internal unsafe static Kernel.blw* ReleaseBaseState(Kernel.blw* _This)
    {
        dthn((Kernel.Record113*)_This);
        return _This;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, ai.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, yz.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, qt.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Tears down with dtip. When bit 0 of flags is set, it passes 8 as the size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(Kernel.NativeBinding* _This, uint flags)
    {
        dtip(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 8uL);
        }
        return _This;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, vr.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, vr.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Runs dtjy on the object viewed as Kernel.NativeNode2. ReleaseBaseState below takes that same
    /// NativeNode2 view and passes it on to dtkd.
    /// </summary>
    internal unsafe static void DestructBase(Kernel.NativeRecord4* _This)
    {
        dtjy((Kernel.NativeNode2*)_This);
    }

    internal unsafe static Kernel.NativeNode2* ReleaseBaseState(Kernel.NativeNode2* _This)
    {
        dtkd((Kernel.NativeBlock089*)_This);
        return _This;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, mu.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, mu.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Runs dtmz on the object viewed as Kernel.NativeBase, the same teardown DestructAndFree uses
    /// for NativeObject.
    /// </summary>
    internal unsafe static void DestructBase(Kernel.NativeObject* _This)
    {
        dtmz((Kernel.NativeBase*)_This);
    }

    /// <summary>
    /// The DestructBase and ReleaseBaseState overloads from here to NativeBase each hand the object
    /// to one routine under a base-type cast. The ReleaseBaseState forms also return the original
    /// pointer.
    /// </summary>
    internal unsafe static void DestructBase(Kernel.agxa* _This)
    {
        dtmy((Kernel.agyc*)_This);
    }

    internal unsafe static Kernel.agxc* ReleaseBaseState(Kernel.agxc* _This)
    {
        dtms((Kernel.NativeHandleJasper*)_This);
        return _This;
    }

    internal unsafe static Kernel.LongBlock90* ReleaseBaseState(Kernel.LongBlock90* _This)
    {
        dtny((Kernel.NativeHandleAspen*)_This);
        return _This;
    }

    internal unsafe static void DestructBase(Kernel.agxm* _This)
    {
        dtmr((Kernel.agxy*)_This);
    }

    internal unsafe static void DestructBase(Kernel.agxn* _This)
    {
        dtmq((Kernel.agxx*)_This);
    }

    internal unsafe static void DestructBase(Kernel.agxi* _This)
    {
        dtng((Kernel.agye*)_This);
    }

    internal unsafe static Kernel.agyc* ReleaseBaseState(Kernel.agyc* _This)
    {
        dtoo((Kernel.NativeBlock0212*)_This);
        return _This;
    }

    internal unsafe static Kernel.NativeBase* ReleaseBaseState(Kernel.NativeBase* _This)
    {
        dtot((Kernel.NativeHandleKodiak*)_This);
        return _This;
    }

    /// <summary>
    /// Reuses the dtmz teardown from DestructBase. When bit 0 of flags is set, it also passes 8 as
    /// the size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(Kernel.NativeObject* _This, uint flags)
    {
        dtmz((Kernel.NativeBase*)_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 8uL);
        }
        return _This;
    }

    /// <summary>
    /// Tears down with dtob. When bit 0 of flags is set, it passes 8 as the size to delete.
    /// </summary>
    internal unsafe static void* DestructAndFree(Kernel.ndd* _This, uint flags)
    {
        dtob(_This);
        if ((flags & 1u) != 0u)
        {
            delete(_This, 8uL);
        }
        return _This;
    }

    /// <summary>
    /// The remaining placement pairs (kn, vk, to, dz, jp, jl) use the same empty-delete and
    /// return-location pattern.
    /// </summary>
    internal unsafe static void delete(void* @object, void* placementArgs, kn.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, kn.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, vk.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, to.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, dz.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, dz.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, jp.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    internal unsafe static void delete(void* @object, void* placementArgs, jl.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, jl.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// Splits a spatial anchor with values 1 to 9 into a 3-by-3 grid. Subtracting 1 gives an index
    /// i, x is i divided by 3 and y is i modulo 3. For example, anchor 6 becomes index 5, which
    /// writes x = 1 and y = 2. Both results are stored as 4-byte ints through the pointers.
    /// </summary>
    internal unsafe static void CanvasAnchorsFromSpatialAnchor(CanvasAnchor* x, CanvasAnchor* y, SpatialAnchorType anchor)
    {
        // Any value outside 1 to 9, such as 0, which becomes -1 here, matches no case and leaves
        // both *x and *y unchanged. Callers should therefore set them beforehand.
        switch ((int)anchor - 1)
        {
            // Index 8 is the last grid cell (2, 2). It is listed first, but the order of cases has
            // no effect.
            case 8:
                *(int*)x = 2;
                *(int*)y = 2;
                break;
            case 0:
                *(int*)x = 0;
                *(int*)y = 0;
                break;
            case 1:
                *(int*)x = 0;
                *(int*)y = 1;
                break;
            case 2:
                *(int*)x = 0;
                *(int*)y = 2;
                break;
            case 3:
                *(int*)x = 1;
                *(int*)y = 0;
                break;
            case 4:
                *(int*)x = 1;
                *(int*)y = 1;
                break;
            case 5:
                *(int*)x = 1;
                *(int*)y = 2;
                break;
            case 6:
                *(int*)x = 2;
                *(int*)y = 0;
                // Returning here does the same as break, because no code follows the switch.
                return;
            case 7:
                *(int*)x = 2;
                *(int*)y = 1;
                return;
        }
    }

    /// <summary>
    /// A placement allocator for the ks tag that returns the given location.
    /// </summary>
    internal unsafe static void* AllocatePlacement(ulong size, void* location, ks.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }

    /// <summary>
    /// An empty placement delete paired with the ca allocator that follows.
    /// </summary>
    internal unsafe static void delete(void* @object, void* placementArgs, ca.__clr_placement_new_t placementNewArgs)
    {
    }

    internal unsafe static void* AllocatePlacement(ulong size, void* location, ca.__clr_placement_new_t placementNewArgs)
    {
        return location;
    }
}
