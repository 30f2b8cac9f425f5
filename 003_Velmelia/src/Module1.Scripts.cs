/*
 * Bridges native memory layouts and managed objects through static helpers on Module1. Most
 * methods follow native object conventions. Construct, copy and destroy helpers reinterpret the
 * pointer and forward it to a lower-level routine. Scalar-delete helpers run teardown and release
 * storage only when bit 0 of flags is set, and placement allocators hand back the caller's address
 * unchanged. A second group keeps managed objects reachable from native memory by storing a
 * GCHandle value in the first 8 bytes of a slot, so each Alloc must be matched by exactly one
 * Free. Callback closures built on those slots forward native events, such as a script ending or a
 * close request, to the managed target.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Tears down by passing the same address, viewed as a BifBuffer, to dgca; no field is touched
    /// here.
    /// </summary>
    internal static unsafe void DestroyBase(nlohmann.json_abi_v3_11_2.detail.mwq* self)
    {
        dgca((nlohmann.json_abi_v3_11_2.BifBuffer*)self);
    }

    /// <summary>
    /// Same teardown pattern: the block is handed to diht under a different layout type.
    /// </summary>
    internal static unsafe void DestroyBase(NativeLayouts.OpaqueBlock73* self)
    {
        diht((NativeLayouts.NativeBlock16_030*)self);
    }

    /// <summary>
    /// Initializes by running diin on the same address viewed as a MutexRecord, then returns self
    /// so the call can be used like a constructor; the bmk overload uses the same routine.
    /// </summary>
    internal static unsafe Kernel.axo* ConstructBase(Kernel.axo* self)
    {
        diin((Kernel.MutexRecord*)self);
        return self;
    }

    /// <summary>
    /// Copy-constructs by letting gasf copy source into self, both viewed as NativeLabelHandle; the
    /// Json.String overload makes the identical call.
    /// </summary>
    internal static unsafe Kernel.bjl* CopyLabelHandle(Kernel.bjl* self, Kernel.bjl* source)
    {
        gasf((Kernel.NativeLabelHandle*)self, (Kernel.NativeLabelHandle*)source);
        return self;
    }

    internal static unsafe Kernel.bmk* ConstructBase(Kernel.bmk* self)
    {
        diin((Kernel.MutexRecord*)self);
        return self;
    }

    /// <summary>
    /// Builds the record from two parts by forwarding self, first and second unchanged to diky.
    /// </summary>
    internal static unsafe NativeLayouts.CppRecord8Byte08* InitRecord8Byte(NativeLayouts.CppRecord8Byte08* self, NativeLayouts.mzb* first, NativeLayouts.mzc* second)
    {
        diky((NativeLayouts.Block8Record27*)self, first, second);
        return self;
    }

    /// <summary>
    /// A copy that moves no bytes: source is never read and self comes back as it was, which fits
    /// only layouts with no state to copy.
    /// </summary>
    internal static unsafe NativeLayouts.mzf* CopyEmpty(NativeLayouts.mzf* self, NativeLayouts.mzf* source)
    {
        return self;
    }

    internal static unsafe void DestroyBase(NativeLayouts.Block16Record52* self)
    {
        dilc((NativeLayouts.Blob16Bytes44*)self);
    }

    internal static unsafe Kernel.Json.String* CopyLabelHandle(Kernel.Json.String* self, Kernel.Json.String* source)
    {
        gasf((Kernel.NativeLabelHandle*)self, (Kernel.NativeLabelHandle*)source);
        return self;
    }

    /// <summary>
    /// Scalar-deleting teardown: dijg always runs first, then storage is released only when bit 0
    /// of flags is set, passing size 8. Example: flags 1 destroys and frees; flags 0 destroys only
    /// and leaves memory to its owner; flags 2 acts like 0 because only bit 0 is tested. The
    /// pointer is returned either way, so after a free it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DeleteScalar(Kernel.GridCategoryNative* self, uint flags)
    {
        dijg(self);
        if ((flags & 1) != 0)
        {
            delete(self, 8);
        }
        return self;
    }

    /// <summary>
    /// Same scalar-delete shape, with dijd as teardown and 8 bytes passed when bit 0 is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(Kernel.axo* self, uint flags)
    {
        dijd(self);
        if ((flags & 1) != 0)
        {
            delete(self, 8);
        }
        return self;
    }

    /// <summary>
    /// Runs dild, then passes 24 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(NativeLayouts.myh* self, uint flags)
    {
        dild(self);
        if ((flags & 1) != 0)
        {
            delete(self, 24);
        }
        return self;
    }

    /// <summary>
    /// Runs dile, then passes 56 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(Affinity.Lessons.DownloadItemCategory* self, uint flags)
    {
        dile(self);
        if ((flags & 1) != 0)
        {
            delete(self, 56);
        }
        return self;
    }

    /// <summary>
    /// Runs dilf, then passes 32 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(Presets.Preset* self, uint flags)
    {
        dilf(self);
        if ((flags & 1) != 0)
        {
            delete(self, 32);
        }
        return self;
    }

    /// <summary>
    /// Runs dilg, then passes 16 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(NativeLayouts.NativeBlock542* self, uint flags)
    {
        dilg(self);
        if ((flags & 1) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    internal static unsafe NativeLayouts.ndg* CopyEmpty(NativeLayouts.ndg* self, NativeLayouts.ndg* source)
    {
        return self;
    }

    /// <summary>
    /// Runs dili, then passes 72 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(Affinity.Lessons.DownloadItem* self, uint flags)
    {
        dili(self);
        if ((flags & 1) != 0)
        {
            delete(self, 72);
        }
        return self;
    }

    internal static unsafe NativeLayouts.ndu* CopyEmpty(NativeLayouts.ndu* self, NativeLayouts.ndu* source)
    {
        return self;
    }

    /// <summary>
    /// Runs dilk, then passes 16 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(Affinity.Lessons.LessonStage* self, uint flags)
    {
        dilk(self);
        if ((flags & 1) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    internal static unsafe void DestroyBase(NativeLayouts.Block16Record51* self)
    {
        dinz((NativeLayouts.Blob16Bytes43*)self);
    }

    /// <summary>
    /// Forwards both parts to dgbu; the fcg overload below calls the same routine, so the two types
    /// are built identically.
    /// </summary>
    internal static unsafe NativeLayouts.CppRecord8Byte07* InitRecord8Byte(NativeLayouts.CppRecord8Byte07* self, NativeLayouts.cmf* first, NativeLayouts.clx* second)
    {
        dgbu((NativeLayouts.Block8Record26*)self, first, second);
        return self;
    }

    internal static unsafe NativeLayouts.fcg* InitRecord8Byte(NativeLayouts.fcg* self, NativeLayouts.cmf* first, NativeLayouts.clx* second)
    {
        dgbu((NativeLayouts.Block8Record26*)self, first, second);
        return self;
    }

    /// <summary>
    /// Placement delete: the tag type only selects this overload and the body is empty, so nothing
    /// is released and the storage stays with whoever supplied it.
    /// </summary>
    internal static unsafe void delete(void* memory, void* where, ap.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Placement allocation: size and tag are ignored and _Where is returned unchanged, so the
    /// caller must already own at least size bytes there. Example: size 16 with _Where at a 16-byte
    /// buffer returns that buffer's address.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ap.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Same placement behaviour for another tag type; every AllocatePlacement overload below does
    /// likewise.
    /// </summary>
    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, afa.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Stores the helper pointer in the first 8 bytes of the closure; RequestDialogClose later
    /// reads it back from a closure built the same way. The NativeBlock07 and NativeBlock08
    /// overloads do the same.
    /// </summary>
    internal static unsafe Velmelia.Interop.Persona.NativeStructs06.NativeBlock06* InitCallbackClosure(Velmelia.Interop.Persona.NativeStructs06.NativeBlock06* self, Velmelia.Interop.Persona.UIControllerCallbackHelper* _This)
    {
        *(long*)self = (long)(_This);
        return self;
    }

    internal static unsafe Velmelia.Interop.Persona.NativeStructs06.NativeBlock07* InitCallbackClosure(Velmelia.Interop.Persona.NativeStructs06.NativeBlock07* self, Velmelia.Interop.Persona.UIControllerCallbackHelper* _This)
    {
        *(long*)self = (long)(_This);
        return self;
    }

    internal static unsafe Velmelia.Interop.Persona.NativeStructs06.NativeBlock08* InitCallbackClosure(Velmelia.Interop.Persona.NativeStructs06.NativeBlock08* self, Velmelia.Interop.Persona.UIControllerCallbackHelper* _This)
    {
        *(long*)self = (long)(_This);
        return self;
    }

    /// <summary>
    /// Reads the helper pointer stored by InitCallbackClosure and adds 8 bytes to reach a GCHandle
    /// slot inside the helper. It then resolves the managed data source and calls
    /// OnRequestClose(false). If the target does not implement IDialogControllerDataSource, the
    /// as-cast yields null and the call throws NullReferenceException.
    /// </summary>
    internal static unsafe void RequestDialogClose(Velmelia.Interop.Persona.NativeStructs07.NativeBlock09* self)
    {
        (ResolveControllerDataSource((cvl*)((*(long*)self) + 8)) as Velmelia.Interop.Persona.IDialogControllerDataSource).OnRequestClose(false);
    }

    internal static unsafe Velmelia.Interop.Persona.NativeStructs07.NativeBlock09* InitCallbackClosure(Velmelia.Interop.Persona.NativeStructs07.NativeBlock09* self, Velmelia.Interop.Persona.UIControllerCallbackHelper* _This)
    {
        *(long*)self = (long)(_This);
        return self;
    }

    /// <summary>
    /// Converts the 8-byte slot value back into a GCHandle and casts its Target. A zero slot makes
    /// the conversion throw InvalidOperationException, and a target of another type throws
    /// InvalidCastException.
    /// </summary>
    internal static unsafe Velmelia.Interop.Persona.IUIControllerDataSource GetControllerDataSource(cvl* self)
    {
        var gcHandle = (GCHandle)new IntPtr(*(long*)self);
        return (Velmelia.Interop.Persona.IUIControllerDataSource)gcHandle.Target;
    }

    /// <summary>
    /// Same lookup as GetControllerDataSource; RequestDialogClose goes through this one.
    /// </summary>
    internal static unsafe Velmelia.Interop.Persona.IUIControllerDataSource ResolveControllerDataSource(cvl* self)
    {
        var gcHandle = (GCHandle)new IntPtr(*(long*)self);
        return (Velmelia.Interop.Persona.IUIControllerDataSource)gcHandle.Target;
    }

    /// <summary>
    /// Allocates a normal GCHandle, which keeps target alive, and stores its value in the slot. The
    /// handle lives until explicitly freed, so overwriting the slot without freeing it first loses
    /// it.
    /// </summary>
    internal static unsafe cvl* AllocControllerDataSource(cvl* self, Velmelia.Interop.Persona.IUIControllerDataSource target)
    {
        var handle = (IntPtr)GCHandle.Alloc(target);
        *(long*)self = (long)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Teardown forwarded to dipl with the block viewed as dar.
    /// </summary>
    internal static unsafe void DestroyBase(NativeLayouts.Block64Record36* self)
    {
        dipl((NativeLayouts.dar*)self);
    }

    internal static unsafe void DestroyBase(NativeLayouts.Block64Record35* self)
    {
        dipk((NativeLayouts.daq*)self);
    }

    /// <summary>
    /// Nothing to set up; the memory is returned as it is.
    /// </summary>
    internal static unsafe NativeLayouts.dcs* InitEmpty(NativeLayouts.dcs* self)
    {
        return self;
    }

    internal static unsafe NativeLayouts.dcr* InitEmpty(NativeLayouts.dcr* self)
    {
        return self;
    }

    /// <summary>
    /// Runs deyo, then passes 8 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(Kernel.bjk* self, uint flags)
    {
        deyo(self);
        if ((flags & 1) != 0)
        {
            delete(self, 8);
        }
        return self;
    }

    /// <summary>
    /// Empty placement delete for this tag; nothing is released.
    /// </summary>
    internal static unsafe void delete(void* memory, void* where, sq.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, sq.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, afz.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, hk.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, hk.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, uo.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, age.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, age.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, vh.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, vh.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, kb.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, kb.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, aef.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ys.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Example: 180 gives π, and 90 gives about 1.5708.
    /// </summary>
    internal static double DegToRad(double dDeg)
    {
        return dDeg * Math.PI / 180;
    }

    /// <summary>
    /// Example: π gives 180, and 1 gives about 57.2958.
    /// </summary>
    internal static double RadToDeg(double dRad)
    {
        return dRad * 180 / Math.PI;
    }

    /// <summary>
    /// Runs dito, then passes 120 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(RasterTools.PortraitLightSource* self, uint flags)
    {
        dito(self);
        if ((flags & 1) != 0)
        {
            delete(self, 120);
        }
        return self;
    }

    internal static unsafe NativeLayouts.njo* CopyEmpty(NativeLayouts.njo* self, NativeLayouts.njo* source)
    {
        return self;
    }

    /// <summary>
    /// Copies the first 8 bytes of source into self, a shallow copy, so both hold the same value
    /// afterwards; the nic through nhu overloads below do the same.
    /// </summary>
    internal static unsafe RasterTools.ame.__l2.nid* CopyHandle(RasterTools.ame.__l2.nid* self, RasterTools.ame.__l2.nid* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    internal static unsafe RasterTools.ame.__l2.nic* CopyHandle(RasterTools.ame.__l2.nic* self, RasterTools.ame.__l2.nic* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    internal static unsafe RasterTools.ame.__l2.nib* CopyHandle(RasterTools.ame.__l2.nib* self, RasterTools.ame.__l2.nib* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    internal static unsafe RasterTools.ame.__l2.nia* CopyHandle(RasterTools.ame.__l2.nia* self, RasterTools.ame.__l2.nia* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    internal static unsafe RasterTools.ame.__l2.nhz* CopyHandle(RasterTools.ame.__l2.nhz* self, RasterTools.ame.__l2.nhz* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    internal static unsafe RasterTools.ame.__l2.nhy* CopyHandle(RasterTools.ame.__l2.nhy* self, RasterTools.ame.__l2.nhy* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    internal static unsafe RasterTools.ame.__l2.nhx* CopyHandle(RasterTools.ame.__l2.nhx* self, RasterTools.ame.__l2.nhx* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    internal static unsafe RasterTools.ame.__l2.nhw* CopyHandle(RasterTools.ame.__l2.nhw* self, RasterTools.ame.__l2.nhw* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    internal static unsafe RasterTools.ame.__l2.nhv* CopyHandle(RasterTools.ame.__l2.nhv* self, RasterTools.ame.__l2.nhv* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    internal static unsafe RasterTools.ame.__l2.nhu* CopyHandle(RasterTools.ame.__l2.nhu* self, RasterTools.ame.__l2.nhu* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    /// <summary>
    /// Empty placement delete; the paired allocator just returns _Where.
    /// </summary>
    internal static unsafe void delete(void* memory, void* where, ri.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ri.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, zm.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, zm.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Initializes through diwh with the address viewed as NativeHandle043 and returns self.
    /// </summary>
    internal static unsafe Kernel.axn* ConstructBase(Kernel.axn* self)
    {
        diwh((Kernel.NativeHandle043*)self);
        return self;
    }

    /// <summary>
    /// Runs csoj, then passes 80 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(Raster.CurvesSaturation.Params* self, uint flags)
    {
        csoj(self);
        if ((flags & 1) != 0)
        {
            delete(self, 80);
        }
        return self;
    }

    internal static unsafe void delete(void* memory, void* where, wh.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, wh.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Initializes through dgbo with the address viewed as Kernel.bke.
    /// </summary>
    internal static unsafe Raster.nmz* ConstructBase(Raster.nmz* self)
    {
        dgbo((Kernel.bke*)self);
        return self;
    }

    internal static unsafe void delete(void* memory, void* where, gi.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, gi.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, ka.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ka.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, ox.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ox.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Reads the semaphore pointer stored by InitAmberHandle and passes it to djkq. errorCode is
    /// not consulted, so the same call happens for any code.
    /// </summary>
    internal static unsafe void SignalSemaphore(abx.aby.__l2.AmberHandle* self, tagAfErrorCode errorCode)
    {
        djkq((abx.__l2.oon*)(*(long*)self));
    }

    /// <summary>
    /// Stores the semaphore's address in the first 8 bytes. Nothing here frees it, and
    /// SignalSemaphore dereferences it later, so the semaphore must outlive the handle.
    /// </summary>
    internal static unsafe abx.aby.__l2.AmberHandle* InitAmberHandle(abx.aby.__l2.AmberHandle* self, Kernel.Semaphore* __semaphore)
    {
        *(long*)self = (long)(__semaphore);
        return self;
    }

    /// <summary>
    /// Teardown through dizu; the scalar-delete overload for this type reuses the same call.
    /// </summary>
    internal static unsafe void DestroyBase(NativeLayouts.NativeBlock09* self)
    {
        dizu((NativeLayouts.hqw*)self);
    }

    internal static unsafe void DestroyBase(NativeLayouts.NativeValueBlock* self)
    {
        dizy((NativeLayouts.ooe*)self);
    }

    internal static unsafe NativeLayouts.gfx* CopyEmpty(NativeLayouts.gfx* self, NativeLayouts.gfx* source)
    {
        return self;
    }

    internal static unsafe NativeLayouts.NativeRecordSix2* InitEmpty(NativeLayouts.NativeRecordSix2* self)
    {
        return self;
    }

    /// <summary>
    /// Copies the stored pointer, so both handles then refer to the same semaphore.
    /// </summary>
    internal static unsafe abx.aby.__l2.AmberHandle* InitAmberHandle(abx.aby.__l2.AmberHandle* self, abx.aby.__l2.AmberHandle* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    /// <summary>
    /// Runs dizu, as DestroyBase does for this type, then passes 64 bytes to delete when bit 0 of
    /// flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(NativeLayouts.NativeBlock09* self, uint flags)
    {
        dizu((NativeLayouts.hqw*)self);
        if ((flags & 1) != 0)
        {
            delete(self, 64);
        }
        return self;
    }

    /// <summary>
    /// Runs djeg, then passes 16 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(Affinity.ScriptLibraryBaseTarget.CategoryData* self, uint flags)
    {
        djeg(self);
        if ((flags & 1) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    internal static unsafe void delete(void* memory, void* where, abx.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, abx.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, kq.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, wu.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, wu.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, qz.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, qz.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, jj.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, jj.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Initializes through djnf with the address viewed as NativeRecord0342.
    /// </summary>
    internal static unsafe Kernel.kjl* ConstructBase(Kernel.kjl* self)
    {
        djnf((Kernel.NativeRecord0342*)self);
        return self;
    }

    /// <summary>
    /// Shallow 8-byte copy of the stored value; the ovs overload is identical.
    /// </summary>
    internal static unsafe aik.__l2.ovt* CopyHandle(aik.__l2.ovt* self, aik.__l2.ovt* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    internal static unsafe aik.__l2.ovs* CopyHandle(aik.__l2.ovs* self, aik.__l2.ovs* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    internal static unsafe void delete(void* memory, void* where, jh.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, jh.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, qx.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, qx.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe NativeLayouts.oxy* CopyEmpty(NativeLayouts.oxy* self, NativeLayouts.oxy* source)
    {
        return self;
    }

    /// <summary>
    /// Runs dgkp, then passes 8 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(Kernel.klx* self, uint flags)
    {
        dgkp(self);
        if ((flags & 1) != 0)
        {
            delete(self, 8);
        }
        return self;
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ov.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void DestroyBase(NativeLayouts.NativeStateBlock* self)
    {
        djqw((NativeLayouts.msk*)self);
    }

    internal static unsafe void DestroyBase(NativeLayouts.NativeBuffer642* self)
    {
        djqi((NativeLayouts.oyv*)self);
    }

    /// <summary>
    /// Gets a log slot from the console through djpq and copies its handle into self as a new
    /// GCHandle to the same IScriptLog. self therefore owns its own handle and must be released
    /// with FreeLogCallback.
    /// </summary>
    internal static unsafe App.Native.Group3.Tx.Block8I* InitLogCallback(App.Native.Group3.Tx.Block8I* self, Block8A* __console)
    {
        AllocScriptLog((Block8A*)self, djpq(__console));
        return self;
    }

    /// <summary>
    /// Releases the handle placed by InitLogCallback or AssignLogCallback and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeLogCallback(App.Native.Group3.Tx.Block8I* self)
    {
        FreeScriptLog((Block8A*)self);
    }

    /// <summary>
    /// Resolves the ScriptDocument held in the slot and calls OnScriptEnded; the slot must have
    /// been initialized and not yet freed.
    /// </summary>
    internal static unsafe void NotifyScriptEnded(App.Native.Group3.Tv.Block8G* self)
    {
        GetScriptDocument((Block8C*)self).OnScriptEnded();
    }

    /// <summary>
    /// Gives self its own handle to the owner's ScriptDocument by duplicating the owner's handle.
    /// </summary>
    internal static unsafe App.Native.Group3.Tv.Block8G* InitScriptEndedCallback(App.Native.Group3.Tv.Block8G* self, Block8C* __owner)
    {
        AllocScriptDocument((Block8C*)self, __owner);
        return self;
    }

    /// <summary>
    /// Like InitScriptEndedCallback, but the owner is first mapped through djpt, and the handle
    /// found there is the one duplicated.
    /// </summary>
    internal static unsafe App.Native.Group3.Ty.Block8J* InitOwnerCallback(App.Native.Group3.Ty.Block8J* self, Block8C* __owner)
    {
        AllocScriptDocument((Block8C*)self, djpt(__owner));
        return self;
    }

    /// <summary>
    /// Frees the handle created for the script-ended closure.
    /// </summary>
    internal static unsafe void FreeOwnerCallback(App.Native.Group3.Tv.Block8G* self)
    {
        FreeScriptDocument((Block8C*)self);
    }

    internal static unsafe void FreeOwnerCallback(App.Native.Group3.Ty.Block8J* self)
    {
        FreeScriptDocument((Block8C*)self);
    }

    /// <summary>
    /// Copies the 8-byte id value itself rather than the pointer, so later changes to *__scriptId
    /// are not seen through self.
    /// </summary>
    internal static unsafe App.Native.Group3.Tw.Block8H* InitScriptIdHandle(App.Native.Group3.Tw.Block8H* self, ulong* __scriptId)
    {
        *(long*)self = *(long*)(__scriptId);
        return self;
    }

    /// <summary>
    /// Same handle-to-object lookup as the other Get methods, with the target cast to
    /// MaliciousScriptAssessmentHandler.
    /// </summary>
    internal static unsafe Velmelia.Interop.Persona.Data.MaliciousScriptAssessmentHandler GetAssessmentHandler(Block8B* self)
    {
        var gcHandle = (GCHandle)new IntPtr(*(long*)self);
        return (Velmelia.Interop.Persona.Data.MaliciousScriptAssessmentHandler)gcHandle.Target;
    }

    /// <summary>
    /// Frees the handle and writes 0 into the slot. A later Get or a second Free then fails with
    /// InvalidOperationException at the conversion instead of touching a released handle.
    /// </summary>
    internal static unsafe void FreeAssessmentHandler(Block8B* self)
    {
        var gcHandle = (GCHandle)new IntPtr(*(long*)self);
        gcHandle.Free();
        *(long*)self = 0;
    }

    /// <summary>
    /// Duplicates ownership: other's handle is read and a second handle to the same target is
    /// allocated. Each slot then holds its own handle, and the target stays alive until both are
    /// freed.
    /// </summary>
    internal static unsafe Block8B* AllocAssessmentHandler(Block8B* self, Block8B* other)
    {
        var ptr = new IntPtr(*(long*)other);
        var gcHandle = (GCHandle)ptr;
        var handle = (IntPtr)GCHandle.Alloc(gcHandle.Target);
        *(long*)self = (long)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Wraps a new managed object in a fresh handle; pair it with FreeAssessmentHandler.
    /// </summary>
    internal static unsafe Block8B* AllocAssessmentHandler(Block8B* self, Velmelia.Interop.Persona.Data.MaliciousScriptAssessmentHandler target)
    {
        var handle = (IntPtr)GCHandle.Alloc(target);
        *(long*)self = (long)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Lookup for slots holding a ScriptDocument, used by the script-ended and owner callbacks.
    /// </summary>
    internal static unsafe Velmelia.Interop.Persona.Data.ScriptDocument GetScriptDocument(Block8C* self)
    {
        var gcHandle = (GCHandle)new IntPtr(*(long*)self);
        return (Velmelia.Interop.Persona.Data.ScriptDocument)gcHandle.Target;
    }

    /// <summary>
    /// Releases a ScriptDocument slot and zeroes it, following the same rules as
    /// FreeAssessmentHandler.
    /// </summary>
    internal static unsafe void FreeScriptDocument(Block8C* self)
    {
        var gcHandle = (GCHandle)new IntPtr(*(long*)self);
        gcHandle.Free();
        *(long*)self = 0;
    }

    /// <summary>
    /// Duplicates a ScriptDocument handle; all Init and Assign callback copies go through here.
    /// </summary>
    internal static unsafe Block8C* AllocScriptDocument(Block8C* self, Block8C* other)
    {
        var ptr = new IntPtr(*(long*)other);
        var gcHandle = (GCHandle)ptr;
        var handle = (IntPtr)GCHandle.Alloc(gcHandle.Target);
        *(long*)self = (long)handle.ToPointer();
        return self;
    }

    internal static unsafe Block8C* AllocScriptDocument(Block8C* self, Velmelia.Interop.Persona.Data.ScriptDocument target)
    {
        var handle = (IntPtr)GCHandle.Alloc(target);
        *(long*)self = (long)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Lookup for slots holding an IScriptLog.
    /// </summary>
    internal static unsafe Velmelia.Interop.Persona.Data.IScriptLog GetScriptLog(Block8A* self)
    {
        var gcHandle = (GCHandle)new IntPtr(*(long*)self);
        return (Velmelia.Interop.Persona.Data.IScriptLog)gcHandle.Target;
    }

    /// <summary>
    /// Releases an IScriptLog slot and zeroes it.
    /// </summary>
    internal static unsafe void FreeScriptLog(Block8A* self)
    {
        var gcHandle = (GCHandle)new IntPtr(*(long*)self);
        gcHandle.Free();
        *(long*)self = 0;
    }

    /// <summary>
    /// Duplicates an IScriptLog handle so both slots must be freed independently.
    /// </summary>
    internal static unsafe Block8A* AllocScriptLog(Block8A* self, Block8A* other)
    {
        var ptr = new IntPtr(*(long*)other);
        var gcHandle = (GCHandle)ptr;
        var handle = (IntPtr)GCHandle.Alloc(gcHandle.Target);
        *(long*)self = (long)handle.ToPointer();
        return self;
    }

    internal static unsafe Block8A* AllocScriptLog(Block8A* self, Velmelia.Interop.Persona.Data.IScriptLog target)
    {
        var handle = (IntPtr)GCHandle.Alloc(target);
        *(long*)self = (long)handle.ToPointer();
        return self;
    }

    internal static unsafe NativeLayouts.LongRecord03* InitEmpty(NativeLayouts.LongRecord03* self)
    {
        return self;
    }

    internal static unsafe NativeLayouts.NativeRecordEight2* InitEmpty(NativeLayouts.NativeRecordEight2* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment saves the current slot value, copies source's handle into self as a new handle,
    /// and then passes the old value to FreePreviousHandle. Copying before releasing means
    /// assigning a slot to itself still reads a live handle.
    /// </summary>
    internal static unsafe App.Native.Group3.Tx.Block8I* AssignLogCallback(App.Native.Group3.Tx.Block8I* self, App.Native.Group3.Tx.Block8I* source)
    {
        var previous = *(long*)self;
        AllocScriptLog((Block8A*)self, (Block8A*)(source));
        FreePreviousHandle(previous);
        return self;
    }

    /// <summary>
    /// Same assign order for a ScriptDocument slot: capture the old value, duplicate source, then
    /// pass the old value on.
    /// </summary>
    internal static unsafe App.Native.Group3.Tv.Block8G* AssignScriptEndedCallback(App.Native.Group3.Tv.Block8G* self, App.Native.Group3.Tv.Block8G* source)
    {
        var previous = *(long*)self;
        AllocScriptDocument((Block8C*)self, (Block8C*)(source));
        FreePreviousHandle(previous);
        return self;
    }

    /// <summary>
    /// Same as AssignScriptEndedCallback for the owner closure.
    /// </summary>
    internal static unsafe App.Native.Group3.Ty.Block8J* AssignOwnerCallback(App.Native.Group3.Ty.Block8J* self, App.Native.Group3.Ty.Block8J* source)
    {
        var previous = *(long*)self;
        AllocScriptDocument((Block8C*)self, (Block8C*)(source));
        FreePreviousHandle(previous);
        return self;
    }

    /// <summary>
    /// Copies the stored id value from another handle.
    /// </summary>
    internal static unsafe App.Native.Group3.Tw.Block8H* InitScriptIdHandle(App.Native.Group3.Tw.Block8H* self, App.Native.Group3.Tw.Block8H* source)
    {
        *(long*)self = *(long*)(source);
        return self;
    }

    /// <summary>
    /// Runs djrd, then passes 16 bytes to delete when bit 0 of flags is set.
    /// </summary>
    internal static unsafe void* DeleteScalar(Affinity.ScriptDocument.CategoryEntry* self, uint flags)
    {
        djrd(self);
        if ((flags & 1) != 0)
        {
            delete(self, 16);
        }
        return self;
    }

    /// <summary>
    /// Copy constructor: allocates a fresh handle to source's document without touching any
    /// previous content of self.
    /// </summary>
    internal static unsafe App.Native.Group3.Ty.Block8J* InitOwnerCallback(App.Native.Group3.Ty.Block8J* self, App.Native.Group3.Ty.Block8J* source)
    {
        AllocScriptDocument((Block8C*)self, (Block8C*)(source));
        return self;
    }

    internal static unsafe App.Native.Group3.Tv.Block8G* InitScriptEndedCallback(App.Native.Group3.Tv.Block8G* self, App.Native.Group3.Tv.Block8G* source)
    {
        AllocScriptDocument((Block8C*)self, (Block8C*)(source));
        return self;
    }

    /// <summary>
    /// Copy constructor for the log closure; self gets its own handle, so both closures must be
    /// freed.
    /// </summary>
    internal static unsafe App.Native.Group3.Tx.Block8I* InitLogCallback(App.Native.Group3.Tx.Block8I* self, App.Native.Group3.Tx.Block8I* source)
    {
        AllocScriptLog((Block8A*)self, (Block8A*)(source));
        return self;
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, tu.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, qa.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, qa.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, nl.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, nl.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, df.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void delete(void* memory, void* where, jk.__clr_placement_new_t tag)
    {
    }

    internal static unsafe void* AllocatePlacement(ulong size, void* _Where, jk.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Gives the closure its own handle to the data source that __dataSource refers to; the 7B, 7C
    /// and 7D overloads do the same.
    /// </summary>
    internal static unsafe Velmelia.Interop.Persona.Data.Handles.Group7.Record7A* InitDataSourceClosure(Velmelia.Interop.Persona.Data.Handles.Group7.Record7A* self, NativeReference* __dataSource)
    {
        AllocDataSource((NativeReference*)self, __dataSource);
        return self;
    }

    internal static unsafe Velmelia.Interop.Persona.Data.Handles.Group7.Record7B* InitDataSourceClosure(Velmelia.Interop.Persona.Data.Handles.Group7.Record7B* self, NativeReference* __dataSource)
    {
        AllocDataSource((NativeReference*)self, __dataSource);
        return self;
    }

    internal static unsafe Velmelia.Interop.Persona.Data.Handles.Group7.Record7C* InitDataSourceClosure(Velmelia.Interop.Persona.Data.Handles.Group7.Record7C* self, NativeReference* __dataSource)
    {
        AllocDataSource((NativeReference*)self, __dataSource);
        return self;
    }

    /// <summary>
    /// The handle slot sits at the start of this closure, not behind a helper pointer as in
    /// RequestDialogClose, and OnRequestClose receives true here instead of false.
    /// </summary>
    internal static unsafe void RequestDataSourceClose(Velmelia.Interop.Persona.Data.Handles.Group7.Record7D* self)
    {
        GetDataSource((NativeReference*)self).OnRequestClose(true);
    }

    internal static unsafe Velmelia.Interop.Persona.Data.Handles.Group7.Record7D* InitDataSourceClosure(Velmelia.Interop.Persona.Data.Handles.Group7.Record7D* self, NativeReference* __dataSource)
    {
        AllocDataSource((NativeReference*)self, __dataSource);
        return self;
    }

    /// <summary>
    /// Releases the closure's data-source handle; each of the four closure types has a matching
    /// overload.
    /// </summary>
    internal static unsafe void FreeDataSourceClosure(Velmelia.Interop.Persona.Data.Handles.Group7.Record7A* self)
    {
        FreeDataSource((NativeReference*)self);
    }

    internal static unsafe void FreeDataSourceClosure(Velmelia.Interop.Persona.Data.Handles.Group7.Record7B* self)
    {
        FreeDataSource((NativeReference*)self);
    }

    internal static unsafe void FreeDataSourceClosure(Velmelia.Interop.Persona.Data.Handles.Group7.Record7C* self)
    {
        FreeDataSource((NativeReference*)self);
    }

    internal static unsafe void FreeDataSourceClosure(Velmelia.Interop.Persona.Data.Handles.Group7.Record7D* self)
    {
        FreeDataSource((NativeReference*)self);
    }

    /// <summary>
    /// Lookup for slots holding a SyncStudiosDataSource; it throws if the slot was zeroed by
    /// FreeDataSource.
    /// </summary>
    internal static unsafe Velmelia.Interop.Persona.Data.SyncStudiosDataSource GetDataSource(NativeReference* self)
    {
        var gcHandle = (GCHandle)new IntPtr(*(long*)self);
        return (Velmelia.Interop.Persona.Data.SyncStudiosDataSource)gcHandle.Target;
    }

    /// <summary>
    /// Frees the data-source handle and zeroes the slot.
    /// </summary>
    internal static unsafe void FreeDataSource(NativeReference* self)
    {
        var gcHandle = (GCHandle)new IntPtr(*(long*)self);
        gcHandle.Free();
        *(long*)self = 0;
    }

    /// <summary>
    /// Duplicates the handle so the closure and its source each own one.
    /// </summary>
    internal static unsafe NativeReference* AllocDataSource(NativeReference* self, NativeReference* other)
    {
        var ptr = new IntPtr(*(long*)other);
        var gcHandle = (GCHandle)ptr;
        var handle = (IntPtr)GCHandle.Alloc(gcHandle.Target);
        *(long*)self = (long)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// Wraps a new data source in a fresh handle that stays live until FreeDataSource.
    /// </summary>
    internal static unsafe NativeReference* AllocDataSource(NativeReference* self, Velmelia.Interop.Persona.Data.SyncStudiosDataSource target)
    {
        var handle = (IntPtr)GCHandle.Alloc(target);
        *(long*)self = (long)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// No-op copy: source is never read and self is returned untouched.
    /// </summary>
    internal static unsafe NativeLayouts.gkg* CopyEmpty(NativeLayouts.gkg* self, NativeLayouts.gkg* source)
    {
        return self;
    }
}
