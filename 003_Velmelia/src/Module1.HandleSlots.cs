/*
 * Connects native record pointers with managed objects for the brand kit, text style, raster and
 * log export code. Most methods read a typed pointer as a related layout, pass it to one Module1
 * helper that builds, assigns, resets or destroys it, and return the same pointer so calls can
 * chain. Managed objects are reached through 8-byte slots that hold a GCHandle. The Alloc, Copy,
 * Init, Assign and Move methods write a new handle into a slot, the Get methods read the object
 * back, and the Free and Release methods free the handle and zero the slot. A slot that has been
 * filled therefore has to be released once. The Delete methods destroy a record's contents and
 * free its memory only when bit 0 of their flag is set. A few plain managed helpers map item field
 * names, read UTF-8 labels and build palette brushes for a pixel format.
 */
using Velmelia.Interop;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Media;
using Persona = Velmelia.Interop.Persona;

internal partial class Module1
{
    /// <summary>
    /// Fills the slot at a from the slot that ResolveHandleSlot finds for __ds.
    /// CopyGcHandleFromSlot allocates a new handle to the same object instead of sharing the source
    /// handle, so a owns its handle and must later go through ReleaseHandleSlot. Any earlier handle
    /// in a is overwritten without being freed, so a should be empty memory.
    /// </summary>
    internal static unsafe BrandKitNative.DeltaHandle* InitHandleFromPointer(BrandKitNative.DeltaHandle* a, GcHandleSlot* __ds)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, Module1.ResolveHandleSlot(__ds));
      return a;
    }

    /// <summary>
    /// Frees the handle this slot owns and zeroes the slot. It must run once for each Init, Assign
    /// or Move that filled the slot.
    /// </summary>
    internal static unsafe void ReleaseHandleSlot(BrandKitNative.DeltaHandle* a) => Module1.FreeGcHandleSlot((GcHandleSlot*) a);

    /// <summary>
    /// Reads the BrandKitPageDataSource held by the slot and calls its OnUpdateKits. The slot must
    /// still hold a live handle to that type, or the cast in GetBrandKitPageDataSource fails.
    /// </summary>
    internal static unsafe void RefreshKitsFromHandle(BrandKitNative.HarborHandle* a) => Module1.GetBrandKitPageDataSource((GcHandleSlot*) a).OnUpdateKits();

    /// <summary>
    /// Kit-handle form of InitHandleFromPointer. It makes a separate handle to the object behind
    /// __ds, and ReleaseKitHandle has to free that handle later.
    /// </summary>
    internal static unsafe BrandKitNative.HarborHandle* InitKitHandleFromPointer(BrandKitNative.HarborHandle* a, GcHandleSlot* __ds)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, Module1.ResolveHandleSlot(__ds));
      return a;
    }

    /// <summary>
    /// Frees the kit handle and zeroes its slot. It is the counterpart of InitKitHandleFromPointer,
    /// AssignKitHandle and MoveKitHandle.
    /// </summary>
    internal static unsafe void ReleaseKitHandle(BrandKitNative.HarborHandle* a) => Module1.FreeGcHandleSlot((GcHandleSlot*) a);

    /// <summary>
    /// Asset-handle form of InitHandleFromPointer. The new handle is independent of the one in __ds
    /// and is freed by ReleaseAssetHandle.
    /// </summary>
    internal static unsafe BrandKitNative.GarnetHandle* InitAssetHandleFromPointer(BrandKitNative.GarnetHandle* a, GcHandleSlot* __ds)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, Module1.ResolveHandleSlot(__ds));
      return a;
    }

    /// <summary>
    /// Destroys the category id as a native label, the same layout that
    /// SetBrandKitAssetCategoryName writes through AssignNativeLabel.
    /// </summary>
    internal static unsafe void DisposeBrandKitAssetCategoryId(Affinity.CloudServices.WelvilorConnect.Content.BrandKitAssetCategoryId* a) => Module1.DestroyNativeLabel((Kernel.NativeLabelHandle*) a);

    internal static unsafe void ReleaseAssetHandle(BrandKitNative.GarnetHandle* a) => Module1.FreeGcHandleSlot((GcHandleSlot*) a);

    /// <summary>
    /// Destroys the record through its base layout. This depends on the base layout sitting at the
    /// start of the record, which the pointer cast assumes.
    /// </summary>
    internal static unsafe void DestroyNativeRecordR(NativeLayouts.NativeRecordR* a) => Module1.DestroyNativeRecordRBase((NativeLayouts.NativeRecordRBase*) a);

    /// <summary>
    /// This destroyer and the five after it (U to Y) all pass their block to the one 64-byte buffer
    /// base destroyer, so each block type must begin with that base layout.
    /// </summary>
    internal static unsafe void DestroyNativeRecordT(NativeLayouts.NativeBuffer64* a) => Module1.DestroyNativeBuffer64Base((NativeLayouts.NativeBuffer64Base*) a);

    internal static unsafe void DestroyNativeRecordU(NativeLayouts.NativeBlock64D2* a) => Module1.DestroyNativeBuffer64Base((NativeLayouts.NativeBuffer64Base*) a);

    internal static unsafe void DestroyNativeRecordV(NativeLayouts.NativeBlock64B* a) => Module1.DestroyNativeBuffer64Base((NativeLayouts.NativeBuffer64Base*) a);

    internal static unsafe void DestroyNativeRecordW(NativeLayouts.NativeBlock64C2* a) => Module1.DestroyNativeBuffer64Base((NativeLayouts.NativeBuffer64Base*) a);

    internal static unsafe void DestroyNativeRecordX(NativeLayouts.NativeBlock64A* a) => Module1.DestroyNativeBuffer64Base((NativeLayouts.NativeBuffer64Base*) a);

    internal static unsafe void DestroyNativeRecordY(NativeLayouts.NativeBlock64E2* a) => Module1.DestroyNativeBuffer64Base((NativeLayouts.NativeBuffer64Base*) a);

    /// <summary>
    /// Writes the label bytes A_0 with count A_1 into the category id through the shared label
    /// layout, then returns the id for chaining. SetBrandKitIdName, SetAssetIdName and
    /// SetFontFamilyIdName work the same way on their own id types.
    /// </summary>
    internal static unsafe Affinity.CloudServices.WelvilorConnect.Content.BrandKitAssetCategoryId* SetBrandKitAssetCategoryName(
      Affinity.CloudServices.WelvilorConnect.Content.BrandKitAssetCategoryId* a,
      sbyte* A_0,
      int A_1)
    {
      Module1.AssignNativeLabel((Kernel.NativeLabelHandle*) a, A_0, A_1);
      return a;
    }

    internal static unsafe Affinity.CloudServices.WelvilorConnect.Content.BrandKitId* SetBrandKitIdName(
      Affinity.CloudServices.WelvilorConnect.Content.BrandKitId* a,
      sbyte* A_0,
      int A_1)
    {
      Module1.AssignNativeLabel((Kernel.NativeLabelHandle*) a, A_0, A_1);
      return a;
    }

    internal static unsafe Affinity.CloudServices.WelvilorConnect.Content.AssetId* SetAssetIdName(
      Affinity.CloudServices.WelvilorConnect.Content.AssetId* a,
      sbyte* A_0,
      int A_1)
    {
      Module1.AssignNativeLabel((Kernel.NativeLabelHandle*) a, A_0, A_1);
      return a;
    }

    /// <summary>
    /// Resets the record in place through the layout that ResetNativeHandleMarsh expects, then
    /// returns the same pointer.
    /// </summary>
    internal static unsafe Kernel.ResettableRecord* ResetKernelRecord(Kernel.ResettableRecord* a)
    {
      Module1.ResetNativeHandleMarsh((Kernel.NativeHandleMarsh*) a);
      return a;
    }

    /// <summary>
    /// The font tree and OpaqueBlock74 below share one destroyer, so both are read as a
    /// LayoutBlock16C.
    /// </summary>
    internal static unsafe void DestroyFontTree(Affinity.CloudServices.WelvilorConnect.Content.BrandKitSelector.FontTree* a) => Module1.DestroyLayoutBlock16C((NativeLayouts.LayoutBlock16C*) a);

    internal static unsafe void DestroyNativeRecordRe(NativeLayouts.OpaqueBlock74* a) => Module1.DestroyLayoutBlock16C((NativeLayouts.LayoutBlock16C*) a);

    /// <summary>
    /// A less-than test for sorting text style collections by element count. Each side is unwrapped
    /// from its reference to its contents, then to a collection pointer, then to a size. It returns
    /// true only when lhs has strictly fewer elements, so equal sizes give false both ways. For
    /// example, with sizes 3 and 5 it gives true for (3, 5) and false for (5, 3). Both sizes are
    /// cut to int before the comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CompareTextStylesCollections(
      BrandKitNative.BrandKitTextStylesCollectionComparator* a,
      Kernel.StyleCollectionRef* lhs,
      Kernel.StyleCollectionRef* rhs)
    {
      return (int) Module1.GetCollectionSize(Module1.GetCollectionPointer(Module1.GetStyleCollectionContents(lhs))) < (int) Module1.GetCollectionSize(Module1.GetCollectionPointer(Module1.GetStyleCollectionContents(rhs)));
    }

    /// <summary>
    /// Returns the page data source that the slot's handle points to. The cast throws
    /// InvalidCastException if the handle holds some other object.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Velmelia.Interop.Persona.Data.BrandKitPageDataSource GetBrandKitPageDataSource(GcHandleSlot* a)
    {
      // The slot's first 8 bytes are the handle value that AllocGcHandleForPageSource or
      // CopyGcHandleFromSlot stored there.
      IntPtr target = new IntPtr((void*) *(long*) a);
      return (Velmelia.Interop.Persona.Data.BrandKitPageDataSource) ((GCHandle) target).Target;
    }

    /// <summary>
    /// Frees the handle in the slot and then writes zero into the slot. Turning a zero value back
    /// into a GCHandle throws InvalidOperationException, so a second release of the same slot fails
    /// at once and cannot free some other handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeGcHandleSlot(GcHandleSlot* a)
    {
      IntPtr target = new IntPtr((void*) *(long*) a);
      ((GCHandle) target).Free();
      *(long*) a = 0L;
    }

    /// <summary>
    /// Copies by allocating a new normal handle to the object behind r, not by copying r's handle
    /// value. After the call a and r hold two handles, and each must be freed on its own. r is left
    /// as it was, and the Move wrappers depend on this too.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe GcHandleSlot* CopyGcHandleFromSlot(GcHandleSlot* a, GcHandleSlot* r)
    {
      // If r holds zero, FromIntPtr throws before anything is written to a.
      IntPtr target = new IntPtr((void*) *(long*) r);
      *((IntPtr*) a) = (IntPtr) GCHandle.Alloc((GCHandle.FromIntPtr(target)).Target);
      return a;
    }

    /// <summary>
    /// Stores a new normal handle to t in the slot. The handle keeps t alive until FreeGcHandleSlot
    /// runs on this slot.
    /// </summary>
    internal static unsafe GcHandleSlot* AllocGcHandleForPageSource(GcHandleSlot* a, Velmelia.Interop.Persona.Data.BrandKitPageDataSource t)
    {
      *((IntPtr*) a) = (IntPtr) GCHandle.Alloc((object) t);
      return a;
    }

    internal static unsafe Affinity.CloudServices.WelvilorConnect.Content.FontFamilyId* SetFontFamilyIdName(
      Affinity.CloudServices.WelvilorConnect.Content.FontFamilyId* a,
      sbyte* A_0,
      int A_1)
    {
      Module1.AssignNativeLabel((Kernel.NativeLabelHandle*) a, A_0, A_1);
      return a;
    }

    /// <summary>
    /// A deleting destructor. It first destroys the record's contents, then frees the 24 bytes only
    /// when bit 0 of A_0 is set. With A_0 = 0 the memory is not freed, which suits a record whose
    /// memory is owned elsewhere. With A_0 = 1 it is freed. The same pointer is returned either
    /// way.
    /// </summary>
    internal static unsafe void* DeleteNativeKpj(NativeLayouts.NativeRecord24* a, uint A_0)
    {
      Module1.DestroyNativeRecord24(a);
      // Only bit 0 counts. For example, A_0 = 3 frees the memory and A_0 = 2 does not.
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 24UL);
      return (void*) a;
    }

    /// <summary>
    /// Same pattern as DeleteNativeKpj for NativeRecord. The freed size of 24 must match the size
    /// the record was allocated with.
    /// </summary>
    internal static unsafe void* DeleteNativeKpk(NativeLayouts.NativeRecord* a, uint A_0)
    {
      Module1.DestroyNativeRecordContents(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 24UL);
      return (void*) a;
    }

    /// <summary>
    /// Deleting destructor for image preload data. It destroys the contents, then frees 56 bytes
    /// when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DeleteImageAssetPreloadData(
      Affinity.CloudServices.WelvilorConnect.Content.MediaProvider.ImageAssetPreloadData* a,
      uint A_0)
    {
      Module1.DestroyImageAssetPreload(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 56UL);
      return (void*) a;
    }

    /// <summary>
    /// Builds the record through the A base constructor with both arguments and returns it.
    /// ConstructNativeKwx and ConstructNativeKzj share this base. ConstructNativeKuo,
    /// ConstructNativeKwv and ConstructNativeKzh do the same with the B base.
    /// </summary>
    internal static unsafe NativeLayouts.ConstructedRecordA* ConstructNativeKum(NativeLayouts.ConstructedRecordA* a, NativeLayouts.ConstructArgumentA1* A_0, NativeLayouts.ConstructArgumentA2* A_1)
    {
      Module1.ConstructRecordABase((NativeLayouts.ConstructedRecordABase*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.ConstructedRecordB* ConstructNativeKuo(NativeLayouts.ConstructedRecordB* a, NativeLayouts.ConstructArgumentB1* A_0, NativeLayouts.ConstructArgumentB2* A_1)
    {
      Module1.ConstructRecordBBase((NativeLayouts.ConstructedRecordBBase*) a, A_0, A_1);
      return a;
    }

    /// <summary>
    /// Assignment that copies nothing. A_0 is never read and the destination is returned unchanged.
    /// AssignNativeMia, AssignNativeMul and AssignAjlLzh behave the same way.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.CopyableRecord* AssignNativeKug(NativeLayouts.CopyableRecord* a, NativeLayouts.CopyableRecord* A_0) => a;

    internal static unsafe NativeLayouts.CppRecord8Byte39* ConstructNativeKwx(NativeLayouts.CppRecord8Byte39* a, NativeLayouts.ConstructArgumentA1* A_0, NativeLayouts.ConstructArgumentA2* A_1)
    {
      Module1.ConstructRecordABase((NativeLayouts.ConstructedRecordABase*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte36* ConstructNativeKwv(NativeLayouts.CppRecord8Byte36* a, NativeLayouts.ConstructArgumentB1* A_0, NativeLayouts.ConstructArgumentB2* A_1)
    {
      Module1.ConstructRecordBBase((NativeLayouts.ConstructedRecordBBase*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.ConstructedRecordB3* ConstructNativeKzh(NativeLayouts.ConstructedRecordB3* a, NativeLayouts.ConstructArgumentB1* A_0, NativeLayouts.ConstructArgumentB2* A_1)
    {
      Module1.ConstructRecordBBase((NativeLayouts.ConstructedRecordBBase*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.ConstructedRecordA3* ConstructNativeKzj(NativeLayouts.ConstructedRecordA3* a, NativeLayouts.ConstructArgumentA1* A_0, NativeLayouts.ConstructArgumentA2* A_1)
    {
      Module1.ConstructRecordABase((NativeLayouts.ConstructedRecordABase*) a, A_0, A_1);
      return a;
    }

    /// <summary>
    /// Assigns by giving a a new handle to A_0's object. Whatever handle a held before is
    /// overwritten, not freed. All the Assign and Move handle wrappers below behave the same way.
    /// </summary>
    internal static unsafe BrandKitNative.FjordHandle* AssignHandleKqm(BrandKitNative.FjordHandle* a, BrandKitNative.FjordHandle* A_0)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, (GcHandleSlot*) A_0);
      return a;
    }

    /// <summary>
    /// Does nothing but return the pointer, as ReturnNativeKyy and ReturnNativeMsx also do.
    /// </summary>
    internal static unsafe NativeLayouts.NativeRecord0862* ReturnNativeGng(NativeLayouts.NativeRecord0862* a) => a;

    internal static unsafe BrandKitNative.EmberHandle* AssignHandleKqo(BrandKitNative.EmberHandle* a, BrandKitNative.EmberHandle* A_0)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, (GcHandleSlot*) A_0);
      return a;
    }

    internal static unsafe BrandKitNative.DeltaHandle* AssignHandleKqp(BrandKitNative.DeltaHandle* a, BrandKitNative.DeltaHandle* A_0)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, (GcHandleSlot*) A_0);
      return a;
    }

    internal static unsafe BrandKitNative.HarborHandle* AssignKitHandle(BrandKitNative.HarborHandle* a, BrandKitNative.HarborHandle* A_0)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, (GcHandleSlot*) A_0);
      return a;
    }

    internal static unsafe NativeLayouts.NativeRecord0843* ReturnNativeKyy(NativeLayouts.NativeRecord0843* a) => a;

    internal static unsafe BrandKitNative.GarnetHandle* AssignAssetHandle(BrandKitNative.GarnetHandle* a, BrandKitNative.GarnetHandle* A_0)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, (GcHandleSlot*) A_0);
      return a;
    }

    /// <summary>
    /// Destroys the 8-byte style collection reference, then frees it when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DeleteKernelKpf(Kernel.StyleCollectionRef* a, uint A_0)
    {
      Module1.DestroyStyleCollectionRef(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 8UL);
      return (void*) a;
    }

    internal static unsafe void* DeleteNativeKrd(NativeLayouts.NativeBlock613* a, uint A_0)
    {
      Module1.DestroyNativeBlock613(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 32UL);
      return (void*) a;
    }

    /// <summary>
    /// Destroys the 16-byte record through its blob layout. DestroyNativeLak and DestroyNativeLuc
    /// do the same with their own blob types.
    /// </summary>
    internal static unsafe void DestroyNativeLaj(NativeLayouts.Block16Record71* a) => Module1.DestroyBlob66((NativeLayouts.Blob16Bytes66*) a);

    internal static unsafe void DestroyNativeLak(NativeLayouts.Block16Record74* a) => Module1.DestroyBlob69((NativeLayouts.Blob16Bytes69*) a);

    internal static unsafe void* DeleteKernelKpy(Kernel.ReferenceRecord8* a, uint A_0)
    {
      Module1.DestroyReferenceRecord8(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 8UL);
      return (void*) a;
    }

    internal static unsafe void* DeleteNativeKru(NativeLayouts.NativeRecord16* a, uint A_0)
    {
      Module1.DestroyNativeRecord16(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 16UL);
      return (void*) a;
    }

    internal static unsafe void* DeleteAssetId(Affinity.CloudServices.WelvilorConnect.Content.AssetId* a, uint A_0)
    {
      Module1.DestroyAssetIdContents(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 8UL);
      return (void*) a;
    }

    /// <summary>
    /// Despite the name, this allocates a second handle, just as AssignAssetHandle does. The source
    /// slot keeps its own handle, which still has to be released.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe BrandKitNative.GarnetHandle* MoveAssetHandle(BrandKitNative.GarnetHandle* a, BrandKitNative.GarnetHandle* A_0)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, (GcHandleSlot*) A_0);
      return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe BrandKitNative.HarborHandle* MoveKitHandle(BrandKitNative.HarborHandle* a, BrandKitNative.HarborHandle* A_0)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, (GcHandleSlot*) A_0);
      return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe BrandKitNative.DeltaHandle* MoveHandleKqp(BrandKitNative.DeltaHandle* a, BrandKitNative.DeltaHandle* A_0)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, (GcHandleSlot*) A_0);
      return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe BrandKitNative.EmberHandle* MoveHandleKqo(BrandKitNative.EmberHandle* a, BrandKitNative.EmberHandle* A_0)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, (GcHandleSlot*) A_0);
      return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe BrandKitNative.FjordHandle* MoveHandleKqm(BrandKitNative.FjordHandle* a, BrandKitNative.FjordHandle* A_0)
    {
      Module1.CopyGcHandleFromSlot((GcHandleSlot*) a, (GcHandleSlot*) A_0);
      return a;
    }

    /// <summary>
    /// Deleting destructor for a 40-byte block. It destroys the contents, then frees the memory
    /// when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DeleteNativeKtz(NativeLayouts.NativeBlock564* a, uint A_0)
    {
      Module1.DestroyNativeBlock564(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 40UL);
      return (void*) a;
    }

    internal static unsafe void* DeleteNativeLao(NativeLayouts.NativeRecord72A* a, uint A_0)
    {
      Module1.DestroyNativeRecord72A(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 72UL);
      return (void*) a;
    }

    internal static unsafe void* DeleteNativeLar(NativeLayouts.NativeRecord72B* a, uint A_0)
    {
      Module1.DestroyNativeRecord72B(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 72UL);
      return (void*) a;
    }

    /// <summary>
    /// Resets the raster copy through the shared raster resource layout. ResetRasterKwn and
    /// ResetRasterKtq use the same call for their variants.
    /// </summary>
    internal static unsafe Raster.Copy* ResetRasterCopy(Raster.Copy* a)
    {
      Module1.ResetRasterResource((Kernel.RasterResource*) a);
      return a;
    }

    internal static unsafe Raster.RasterCopyVariant* ResetRasterKwn(Raster.RasterCopyVariant* a)
    {
      Module1.ResetRasterResource((Kernel.RasterResource*) a);
      return a;
    }

    /// <summary>
    /// Deleting destructor for a font tree leaf. It destroys the leaf's contents, then frees 120
    /// bytes when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DeleteFontTreeLeaf(Affinity.CloudServices.WelvilorConnect.Content.BrandKitSelector.FontTree.Node.Leaf* a, uint A_0)
    {
      Module1.DestroyFontTreeLeafContents(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 120UL);
      return (void*) a;
    }

    /// <summary>
    /// Each ConstructNativeL* method here passes its two arguments to its matching Block8Record
    /// constructor and returns the record for chaining.
    /// </summary>
    internal static unsafe NativeLayouts.CppRecord8Byte16* ConstructNativeLen(NativeLayouts.CppRecord8Byte16* a, NativeLayouts.Record16ArgFirst* A_0, NativeLayouts.Record16ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record39((NativeLayouts.Block8Record39*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte14* ConstructNativeLeq(NativeLayouts.CppRecord8Byte14* a, NativeLayouts.Record14ArgFirst* A_0, NativeLayouts.Record14ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record37((NativeLayouts.Block8Record37*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte20* ConstructNativeLev(NativeLayouts.CppRecord8Byte20* a, NativeLayouts.Record20ArgFirst* A_0, NativeLayouts.Record20ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record43((NativeLayouts.Block8Record43*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte18* ConstructNativeLez(NativeLayouts.CppRecord8Byte18* a, NativeLayouts.Record18ArgFirst* A_0, NativeLayouts.Record18ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record41((NativeLayouts.Block8Record41*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte19* ConstructNativeLfd(NativeLayouts.CppRecord8Byte19* a, NativeLayouts.Record19ArgFirst* A_0, NativeLayouts.Record19ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record42((NativeLayouts.Block8Record42*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte15* ConstructNativeLfj(NativeLayouts.CppRecord8Byte15* a, NativeLayouts.Record15ArgFirst* A_0, NativeLayouts.Record15ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record38((NativeLayouts.Block8Record38*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte17* ConstructNativeLfn(NativeLayouts.CppRecord8Byte17* a, NativeLayouts.Record17ArgFirst* A_0, NativeLayouts.Record17ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record40((NativeLayouts.Block8Record40*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte23* ConstructNativeLfr(NativeLayouts.CppRecord8Byte23* a, NativeLayouts.Record23ArgFirst* A_0, NativeLayouts.Record23ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record46((NativeLayouts.Block8Record46*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte21* ConstructNativeLfv(NativeLayouts.CppRecord8Byte21* a, NativeLayouts.Record21ArgFirst* A_0, NativeLayouts.Record21ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record44((NativeLayouts.Block8Record44*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte22* ConstructNativeLfz(NativeLayouts.CppRecord8Byte22* a, NativeLayouts.Record22ArgFirst* A_0, NativeLayouts.Record22ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record45((NativeLayouts.Block8Record45*) a, A_0, A_1);
      return a;
    }

    internal static unsafe Raster.RasterCopyVariant2* ResetRasterKtq(Raster.RasterCopyVariant2* a)
    {
      Module1.ResetRasterResource((Kernel.RasterResource*) a);
      return a;
    }

    /// <summary>
    /// Resets the 40-byte record through the layout that ResetNativeHandleFoothill expects.
    /// </summary>
    internal static unsafe Kernel.SizedRecord40* ResetKernelKtp(Kernel.SizedRecord40* a)
    {
      Module1.ResetNativeHandleFoothill((Kernel.NativeHandleFoothill*) a);
      return a;
    }

    /// <summary>
    /// Destroys the opaque block through the 16-byte block layout that the destroyer expects.
    /// DestroyNativeLpy does the same with the 041 block.
    /// </summary>
    internal static unsafe void DestroyNativeLoh(NativeLayouts.OpaqueBlock98* a) => Module1.DestroyNativeBlock072((NativeLayouts.NativeBlock16_072*) a);

    /// <summary>
    /// ConstructNativeLom and ConstructNativeLoo both build through ConstructBlock8Record55 with
    /// the same argument types. ConstructNativeLro and ConstructNativeLrq do the same with
    /// ConstructBlock8Record32.
    /// </summary>
    internal static unsafe NativeLayouts.Record30Sibling* ConstructNativeLom(NativeLayouts.Record30Sibling* a, NativeLayouts.Record30ArgFirst* A_0, NativeLayouts.Record30ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record55((NativeLayouts.Block8Record55*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte30* ConstructNativeLoo(NativeLayouts.CppRecord8Byte30* a, NativeLayouts.Record30ArgFirst* A_0, NativeLayouts.Record30ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record55((NativeLayouts.Block8Record55*) a, A_0, A_1);
      return a;
    }

    internal static unsafe void DestroyNativeLpy(NativeLayouts.OpaqueBlock79* a) => Module1.DestroyNativeBlock041((NativeLayouts.NativeBlock16_041*) a);

    internal static unsafe NativeLayouts.Record12Sibling* ConstructNativeLro(NativeLayouts.Record12Sibling* a, NativeLayouts.Record12ArgFirst* A_0, NativeLayouts.Record12ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record32((NativeLayouts.Block8Record32*) a, A_0, A_1);
      return a;
    }

    internal static unsafe NativeLayouts.CppRecord8Byte12* ConstructNativeLrq(NativeLayouts.CppRecord8Byte12* a, NativeLayouts.Record12ArgFirst* A_0, NativeLayouts.Record12ArgSecond* A_1)
    {
      Module1.ConstructBlock8Record32((NativeLayouts.Block8Record32*) a, A_0, A_1);
      return a;
    }

    internal static unsafe void* DeleteNativeLon(NativeLayouts.NativeRecord24B* a, uint A_0)
    {
      Module1.DestroyNativeRecord24B(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 24UL);
      return (void*) a;
    }

    internal static unsafe void DestroyNativeLuc(NativeLayouts.Block16Record54* a) => Module1.DestroyBlob49((NativeLayouts.Blob16Bytes49*) a);

    internal static unsafe Kernel.KernelHandleAym* ResetKernelAym(Kernel.KernelHandleAym* a)
    {
      Module1.ResetNativeRecord0732((Kernel.NativeRecord0732*) a);
      return a;
    }

    internal static unsafe Kernel.NativeBlockOwner* ResetKernelLvm(Kernel.NativeBlockOwner* a)
    {
      Module1.ResetNativeBlock0662((Kernel.NativeBlock0662*) a);
      return a;
    }

    /// <summary>
    /// Deleting destructor for the remote inference model. It destroys the contents, then frees 144
    /// bytes when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DeleteRemoteInferenceModel(Learning.RemoteInference.Model* a, uint A_0)
    {
      Module1.DestroyRemoteInferenceModelContents(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 144UL);
      return (void*) a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Affinity.LocalRecord* AssignAjlLzh(Affinity.LocalRecord* a, Affinity.LocalRecord* A_0) => a;

    /// <summary>
    /// Maps a column name to an item field with exact, case-sensitive matches for Page, Name,
    /// Value, Chapter and Status.
    /// </summary>
    internal static Affinity.CrossReferencesPanelController.ItemField ParseItemField(string name)
    {
      // Any other string, including null and different case, falls back to Value. For example,
      // "page" gives Value, not Page.
      return name == "Page" ? Affinity.CrossReferencesPanelController.ItemField.Page : (name == "Name" ? Affinity.CrossReferencesPanelController.ItemField.Name : (name == "Value" ? Affinity.CrossReferencesPanelController.ItemField.Value : (name == "Chapter" ? Affinity.CrossReferencesPanelController.ItemField.Chapter : (name == "Status" ? Affinity.CrossReferencesPanelController.ItemField.Status : Affinity.CrossReferencesPanelController.ItemField.Value))));
    }

    /// <summary>
    /// Destroys the segmentation through its base layout. DestroyObjectSelection works the same way
    /// with OpaqueBlock91.
    /// </summary>
    internal static unsafe void DestroySemanticSegmentation(ConstRasterInterface.SemanticSegmentation* a) => Module1.DestroySegmentationBase((Kernel.SegmentationBase*) a);

    internal static unsafe void DestroyObjectSelection(ConstRasterInterface.ObjectSelection* a) => Module1.DestroyOpaqueBlock91((NativeLayouts.OpaqueBlock91*) a);

    /// <summary>
    /// Builds the block through ConstructBlock8Record48. The second argument here is a 16-byte
    /// block, not a separate argument type.
    /// </summary>
    internal static unsafe NativeLayouts.Block8B* ConstructNativeMiq(NativeLayouts.Block8B* a, NativeLayouts.Block8BArgFirst* A_0, NativeLayouts.NativeBlock16D3* A_1)
    {
      Module1.ConstructBlock8Record48((NativeLayouts.Block8Record48*) a, A_0, A_1);
      return a;
    }

    internal static unsafe Kernel.KernelHandleMhy* ResetKernelMhy(Kernel.KernelHandleMhy* a)
    {
      Module1.ResetSlot114((Kernel.Slot114*) a);
      return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.CopyableRecord2* AssignNativeMia(NativeLayouts.CopyableRecord2* a, NativeLayouts.CopyableRecord2* A_0) => a;

    internal static unsafe void* DeleteNativeBil(NativeLayouts.NativeRecord24C* a, uint A_0)
    {
      Module1.DestroyNativeRecord24C(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 24UL);
      return (void*) a;
    }

    internal static unsafe void* DeleteNativeMir(NativeLayouts.NativeRecord32* a, uint A_0)
    {
      Module1.DestroyNativeRecord32(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 32UL);
      return (void*) a;
    }

    internal static unsafe void* DeleteNativeMpu(NativeLayouts.NativeBlock662* a, uint A_0)
    {
      Module1.DestroyNativeBlock662(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 16UL);
      return (void*) a;
    }

    internal static unsafe void* DeleteKernelCdu(Kernel.ReferenceRecord8B* a, uint A_0)
    {
      Module1.DestroyReferenceRecord8B(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 8UL);
      return (void*) a;
    }

    /// <summary>
    /// Converts a native label to a managed string only after IsValidUtf8 accepts it. Otherwise it
    /// returns the placeholder text, so callers always get a non-null string they can display.
    /// </summary>
    internal static unsafe string ReadUtf8OrInvalid(Kernel.NativeLabelHandle* value)
    {
      string str;
      if (Module1.IsValidUtf8(value))
        str = Module1.ReadUtf8String(value);
      else
        str = "<invalid UTF-8>";
      return str;
    }

    /// <summary>
    /// Fills the slot with a handle to the WeakReference that GetWeakOwner returns for __weakOwner.
    /// The handle holds the WeakReference wrapper strongly, while the object the wrapper points to
    /// can still be collected.
    /// </summary>
    internal static unsafe App.Native.Group2.Block8F* InitWeakHandleFromPointer(App.Native.Group2.Block8F* a, Block8D* __weakOwner)
    {
      Module1.AllocWeakHandleForReference((Block8D*) a, Module1.GetWeakOwner(__weakOwner));
      return a;
    }

    /// <summary>
    /// Frees the weak slot's handle and zeroes the slot. It must run once for each Init, Assign or
    /// Move that filled the slot.
    /// </summary>
    internal static unsafe void ReleaseWeakHandle(App.Native.Group2.Block8F* a) => Module1.FreeWeakHandleSlot((Block8D*) a);

    /// <summary>
    /// Destroy and delete both pass the records to DestroyMslBuffer. The delete form also frees 24
    /// bytes when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void DestroyLogConsoleExportRecords(Velmelia.Interop.Persona.Data.LogConsoleExportRecords* a) => Module1.DestroyMslBuffer((Persona.Data.NativeLayouts.MslBufferHandle*) a);

    internal static unsafe void* DeleteLogConsoleExportRecords(Velmelia.Interop.Persona.Data.LogConsoleExportRecords* a, uint A_0)
    {
      Module1.DestroyMslBuffer((Persona.Data.NativeLayouts.MslBufferHandle*) a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 24UL);
      return (void*) a;
    }

    internal static unsafe void* DeleteKernelMrz(Kernel.NativeLongRecord08* a, uint A_0)
    {
      Module1.DestroyNativeLongRecord08(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 8UL);
      return (void*) a;
    }

    /// <summary>
    /// Returns the WeakReference stored in the slot. Its Target may be null once the object it
    /// points to has been collected.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe WeakReference GetWeakReference(Block8D* a)
    {
      IntPtr target = new IntPtr((void*) *(long*) a);
      return (WeakReference) ((GCHandle) target).Target;
    }

    /// <summary>
    /// Frees the slot's handle and zeroes the slot. As with FreeGcHandleSlot, converting a zeroed
    /// slot again throws.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeWeakHandleSlot(Block8D* a)
    {
      IntPtr target = new IntPtr((void*) *(long*) a);
      ((GCHandle) target).Free();
      *(long*) a = 0L;
    }

    /// <summary>
    /// Gives a a new handle to the same WeakReference object that r points to. Both slots then own
    /// a handle, and each must be freed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Block8D* CopyWeakHandleFromSlot(Block8D* a, Block8D* r)
    {
      IntPtr target = new IntPtr((void*) *(long*) r);
      *((IntPtr*) a) = (IntPtr) GCHandle.Alloc((GCHandle.FromIntPtr(target)).Target);
      return a;
    }

    /// <summary>
    /// Stores a new normal handle to the WeakReference t in the slot. It does not add a weak handle
    /// of its own.
    /// </summary>
    internal static unsafe Block8D* AllocWeakHandleForReference(Block8D* a, WeakReference t)
    {
      *((IntPtr*) a) = (IntPtr) GCHandle.Alloc((object) t);
      return a;
    }

    internal static unsafe NativeLayouts.NativeRecordThree2* ReturnNativeMsx(NativeLayouts.NativeRecordThree2* a) => a;

    /// <summary>
    /// Assign and Move for weak slots both go through CopyWeakHandleFromSlot, so the source keeps
    /// its handle and any earlier handle in a is overwritten.
    /// </summary>
    internal static unsafe App.Native.Group2.Block8F* AssignWeakHandle(App.Native.Group2.Block8F* a, App.Native.Group2.Block8F* A_0)
    {
      Module1.CopyWeakHandleFromSlot((Block8D*) a, (Block8D*) A_0);
      return a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe App.Native.Group2.Block8F* MoveWeakHandle(App.Native.Group2.Block8F* a, App.Native.Group2.Block8F* A_0)
    {
      Module1.CopyWeakHandleFromSlot((Block8D*) a, (Block8D*) A_0);
      return a;
    }

    /// <summary>
    /// Deleting destructor for the submission spec. It destroys the contents, then frees 64 bytes
    /// when bit 0 of A_0 is set.
    /// </summary>
    internal static unsafe void* DeleteSubmissionSpec(Affinity.CloudServices.Feedback.SubmissionSpec* a, uint A_0)
    {
      Module1.DestroySubmissionSpecContents(a);
      if (((int) A_0 & 1) != 0)
        delete((void*) a, 64UL);
      return (void*) a;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.CopyableRecord3* AssignNativeMul(NativeLayouts.CopyableRecord3* a, NativeLayouts.CopyableRecord3* A_0) => a;

    /// <summary>
    /// Resets the owner through the Record116 layout and returns the same pointer.
    /// </summary>
    internal static unsafe Kernel.Record116Owner* ResetKernelCio(Kernel.Record116Owner* a)
    {
      Module1.ResetRecord116((Kernel.Record116*) a);
      return a;
    }

    /// <summary>
    /// Returns a new list of solid color brushes for the given format on each call. Formats with no
    /// case here get an empty list.
    /// </summary>
    internal static System.Collections.Generic.List<System.Windows.Media.SolidColorBrush> CreatePaletteBrushes(Raster.Format format)
    {
      List<System.Windows.Media.SolidColorBrush> solidColorBrushList = new List<System.Windows.Media.SolidColorBrush>();
      switch (format)
      {
        // The three 8- and 16-bit RGB formats get opaque red, green and blue, one brush for each
        // channel.
        case Raster.Format.Rgba8:
        case Raster.Format.Bgra8:
        case Raster.Format.Rgba16:
          Color color1 = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte) 0, (byte) 0);
          solidColorBrushList.Add(new System.Windows.Media.SolidColorBrush(color1));
          Color color2 = Color.FromArgb(byte.MaxValue, (byte) 0, (byte) byte.MaxValue, (byte) 0);
          solidColorBrushList.Add(new System.Windows.Media.SolidColorBrush(color2));
          Color color3 = Color.FromArgb(byte.MaxValue, (byte) 0, (byte) 0, (byte) byte.MaxValue);
          solidColorBrushList.Add(new System.Windows.Media.SolidColorBrush(color3));
          break;
        // The sRGB formats get black, gray and white.
        case Raster.Format.Rgba8sRGB:
        case Raster.Format.Bgra8sRGB:
          Color black1 = Colors.Black;
          solidColorBrushList.Add(new System.Windows.Media.SolidColorBrush(black1));
          Color gray = Colors.Gray;
          solidColorBrushList.Add(new System.Windows.Media.SolidColorBrush(gray));
          Color white = Colors.White;
          solidColorBrushList.Add(new System.Windows.Media.SolidColorBrush(white));
          break;
        // HSLA8 gets four brushes: cyan (0,255,255), magenta (255,0,255), yellow (255,255,0) and
        // black.
        case Raster.Format.HSLA8:
          Color color4 = Color.FromArgb(byte.MaxValue, (byte) 0, byte.MaxValue, byte.MaxValue);
          solidColorBrushList.Add(new System.Windows.Media.SolidColorBrush(color4));
          Color color5 = Color.FromArgb(byte.MaxValue, byte.MaxValue, (byte) 0, byte.MaxValue);
          solidColorBrushList.Add(new System.Windows.Media.SolidColorBrush(color5));
          Color color6 = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue, (byte) 0);
          solidColorBrushList.Add(new System.Windows.Media.SolidColorBrush(color6));
          Color black2 = Colors.Black;
          solidColorBrushList.Add(new System.Windows.Media.SolidColorBrush(black2));
          break;
        // These formats add no brushes. They end up with the same empty list as any format not
        // listed.
        case Raster.Format.A8:
        case Raster.Format.sRGBA64:
        case Raster.Format.RGBAF16:
        case Raster.Format.RGBAF32:
        case Raster.Format.A16:
          break;
      }
      return solidColorBrushList;
    }

    /// <summary>
    /// ResetKernelAxp, ResetKernelMxf and ResetKernelMxg each reset their handle in place through
    /// one matching layout and return the same pointer.
    /// </summary>
    internal static unsafe Kernel.HandleOwner069* ResetKernelAxp(Kernel.HandleOwner069* a)
    {
      Module1.ResetNativeHandle069((Kernel.NativeHandle069*) a);
      return a;
    }

    internal static unsafe Kernel.LugHandle* ResetKernelMxf(Kernel.LugHandle* a)
    {
      Module1.ResetNativeSlot038((Kernel.NativeSlot038*) a);
      return a;
    }

    internal static unsafe Kernel.BossHandle* ResetKernelMxg(Kernel.BossHandle* a)
    {
      Module1.ResetNativeSlot039((Kernel.NativeSlot039*) a);
      return a;
    }
}
