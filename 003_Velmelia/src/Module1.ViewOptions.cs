/*
 * Provides static helpers that native-layout structs call to construct, copy, assign and destroy
 * themselves, plus callbacks that read or change settings on the current document view. Most
 * helpers treat a struct as raw memory: they write or copy its first 8 bytes, forward to a
 * base-layout routine at the same address, or return the pointer unchanged. The plate-solving and
 * export records keep a GCHandle to a managed data source in that first slot. Constructors
 * allocate a handle, copies allocate a fresh handle to the same object, assignment installs the
 * new handle before freeing the old one, and destructors free the handle and zero the slot. The
 * view callbacks go through Application.GetCurrentView() to get or set view mode, greyscale
 * preview, effects visibility and zoom.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Data;

internal unsafe partial class Module1
{
    /// <summary>
    /// Assignment for the Record7 group: both records are reinterpreted as NativeReference, and
    /// CopyNativeReference moves the reference from other into instance. Returning instance lets a
    /// caller chain the result the way an assignment operator does.
    /// </summary>
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7D* AssignRecord7D(global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7D* instance, global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7D* other)
    {
         CopyNativeReference(((global::NativeReference*)(instance)), ((global::NativeReference*)(other)));
         return instance;
    }
    
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7A* AssignRecord7A(global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7A* instance, global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7A* other)
    {
         CopyNativeReference(((global::NativeReference*)(instance)), ((global::NativeReference*)(other)));
         return instance;
    }
    
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7B* AssignRecord7B(global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7B* instance, global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7B* other)
    {
         CopyNativeReference(((global::NativeReference*)(instance)), ((global::NativeReference*)(other)));
         return instance;
    }
    
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7C* AssignRecord7C(global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7C* instance, global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7C* other)
    {
         CopyNativeReference(((global::NativeReference*)(instance)), ((global::NativeReference*)(other)));
         return instance;
    }
    
    /// <summary>
    /// Copy construction for the Record7 group has the same cast-and-forward body as the assign
    /// helpers above. Any change to how a Record7 reference is copied therefore happens in
    /// CopyNativeReference, not in these eight wrappers.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7D* CopyRecord7D(global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7D* instance, global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7D* other)
    {
         CopyNativeReference(((global::NativeReference*)(instance)), ((global::NativeReference*)(other)));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7C* CopyRecord7C(global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7C* instance, global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7C* other)
    {
         CopyNativeReference(((global::NativeReference*)(instance)), ((global::NativeReference*)(other)));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7B* CopyRecord7B(global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7B* instance, global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7B* other)
    {
         CopyNativeReference(((global::NativeReference*)(instance)), ((global::NativeReference*)(other)));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7A* CopyRecord7A(global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7A* instance, global::Velmelia.Interop.Persona.Data.Handles.Group7.Record7A* other)
    {
         CopyNativeReference(((global::NativeReference*)(instance)), ((global::NativeReference*)(other)));
         return instance;
    }
    
    /// <summary>
    /// Placement-delete partner for the AllocatePlacement overload with the same tag type. It has
    /// nothing to undo, because the matching allocation only hands back the caller's buffer.
    /// </summary>
    internal static void delete(void* pointer, void* place, global::PlacementScope01.__clr_placement_new_t tag)
    {
    }
    
    /// <summary>
    /// Placement allocation ignores size and returns the caller-supplied address as is, so the
    /// object is built in storage the caller already owns. The caller must ensure _Where points to
    /// at least size bytes. The PlacementScope tag type only selects which overload applies.
    /// </summary>
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope01.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope02.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope02.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope03.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    /// <summary>
    /// Constructs the holder by running the NativeRecord0362 constructor on the same address, which
    /// requires the holder's layout to begin with a NativeRecord0362.
    /// </summary>
    internal static global::Kernel.NativeRecordHolder* ConstructRecordHolder(global::Kernel.NativeRecordHolder* instance)
    {
         ConstructNativeRecord0362(((global::Kernel.NativeRecord0362*)(instance)));
         return instance;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope04.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope04.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope05.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope05.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope06.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope06.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope07.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope07.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope08.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    /// <summary>
    /// Stores the address of the caller's bool in the record's first 8 bytes. The flag itself is
    /// not copied, so the bool must stay alive for as long as the record may use that address.
    /// </summary>
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group10.Record10* ConstructRecord10(global::Velmelia.Interop.Persona.Data.Handles.Group10.Record10* instance, bool* __closeWindow)
    {
        *((long*)(instance)) = ((long)(__closeWindow));
         return instance;
    }
    
    /// <summary>
    /// There is nothing to initialize, so the pointer comes back unchanged and the memory keeps its
    /// previous contents.
    /// </summary>
    internal static global::NativeLayouts.EmptyRecordA* ConstructEmptyRecordA(global::NativeLayouts.EmptyRecordA* instance)
    {
         return instance;
    }
    
    /// <summary>
    /// The copy constructor duplicates the stored 8-byte address, so the original and the copy
    /// refer to the same bool rather than to two separate flags.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group10.Record10* ConstructRecord10(global::Velmelia.Interop.Persona.Data.Handles.Group10.Record10* instance, global::Velmelia.Interop.Persona.Data.Handles.Group10.Record10* other)
    {
        *((long*)(instance)) = *((long*)(other));
         return instance;
    }
    
    /// <summary>
    /// Always runs DestructRecord8A, then frees the 8-byte storage only when bit 0 of flags is set.
    /// With flags 1 the object is destroyed and its storage released. With flags 0, for an object
    /// living in storage someone else owns, only the destructor runs. The instance pointer is
    /// returned in both cases.
    /// </summary>
    internal static void* DeleteRecord8A(global::Kernel.DisposableRecord8A* instance, uint flags)
    {
         DestructRecord8A(instance);
        if (((flags & 1) == 1))
        {
             delete(((void*)(instance)), ((ulong)(8)));
        }
        return instance;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope09.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope09.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    /// <summary>
    /// Keeps only the address of the caller's item collection in the first 8 bytes. The collection
    /// is neither copied nor owned, and the copy constructor further down duplicates just that
    /// address.
    /// </summary>
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group12.Record12* ConstructRecord12(global::Velmelia.Interop.Persona.Data.Handles.Group12.Record12* instance, global::NativeLayouts.ItemCollection* __items)
    {
        *((long*)(instance)) = ((long)(__items));
         return instance;
    }
    
    /// <summary>
    /// Initializes the derived block by running the base initializer on the same address, which
    /// relies on BaseBlockA sitting at offset 0 of DerivedBlockA.
    /// </summary>
    internal static void InitDerivedBlockA(global::NativeLayouts.DerivedBlockA* instance)
    {
         InitBaseBlockA(((global::NativeLayouts.BaseBlockA*)(instance)));
    }
    
    /// <summary>
    /// No field is written; the struct keeps whatever bytes its storage already held.
    /// </summary>
    internal static global::NativeLayouts.NativeRecord1033* ConstructNativeRecord1033(global::NativeLayouts.NativeRecord1033* instance)
    {
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group12.Record12* ConstructRecord12(global::Velmelia.Interop.Persona.Data.Handles.Group12.Record12* instance, global::Velmelia.Interop.Persona.Data.Handles.Group12.Record12* other)
    {
        *((long*)(instance)) = *((long*)(other));
         return instance;
    }
    
    /// <summary>
    /// Follows the same destroy-then-maybe-free sequence as DeleteRecord8A. Only bit 0 of flags is
    /// tested, so flags 3 behaves like flags 1 and flags 2 behaves like flags 0.
    /// </summary>
    internal static void* DeleteRecord8B(global::Kernel.DisposableRecord8B* instance, uint flags)
    {
         DestructRecord8B(instance);
        if (((flags & 1) == 1))
        {
             delete(((void*)(instance)), ((ulong)(8)));
        }
        return instance;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope10.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope10.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope11.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope12.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope12.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    /// <summary>
    /// Forwards to InitNativeBlock16_111 on the same address. Nothing beyond that base part is
    /// initialized here.
    /// </summary>
    internal static void InitDerivedBlockB(global::NativeLayouts.DerivedBlockB* instance)
    {
         InitNativeBlock16_111(((global::NativeLayouts.NativeBlock16_111*)(instance)));
    }
    
    /// <summary>
    /// Uses the same offset-0 forwarding, here to InitBlob16Bytes31.
    /// </summary>
    internal static void InitBlock16Record43(global::NativeLayouts.Block16Record43* instance)
    {
         InitBlob16Bytes31(((global::NativeLayouts.Blob16Bytes31*)(instance)));
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope13.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope13.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope14.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope15.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope15.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope16.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope16.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope17.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope17.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope18.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    /// <summary>
    /// Reads the controller pointer stored in the block's first 8 bytes and passes it to
    /// GetViewMode. The result is cast to the ViewMode enum and assigned to whatever view
    /// Application.GetCurrentView() returns at call time. Enum casts are not range-checked, so a
    /// number with no matching member is stored unchanged.
    /// </summary>
    internal static void ApplyViewMode(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock25* instance)
    {
        var app = global::Velmelia.Interop.Persona.Application.Current;
        global::Velmelia.Interop.Persona.Application.GetCurrentView().ViewMode = (Velmelia.Interop.Persona.ViewMode)(GetViewMode(*((long*)(instance))));
    }
    
    /// <summary>
    /// __dvc is a pointer to the caller's controller pointer, and one dereference stores the
    /// controller pointer itself. Later changes to the caller's variable therefore do not reach the
    /// block.
    /// </summary>
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock25* ConstructNativeBlock25(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock25* instance, global::Affinity.DocumentViewController** __dvc)
    {
        *((long*)(instance)) = *((long*)(__dvc));
         return instance;
    }
    
    /// <summary>
    /// Reports whether the current view previews in greyscale. MarshalAs U1 hands the result to
    /// native code as a single byte, 0 or 1, rather than a 4-byte Win32 BOOL.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GetGreyscalePreview(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock26* instance)
    {
        var app = global::Velmelia.Interop.Persona.Application.Current;
         return (bool)(global::Velmelia.Interop.Persona.Application.GetCurrentView().ActiveRenderPreviewGreyscale);
    }
    
    /// <summary>
    /// Stores the interop pointer passed as _This in the block's first slot. Blocks 26 to 30 share
    /// this shape, and their copy constructors further down duplicate just that pointer.
    /// </summary>
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock26* ConstructNativeBlock26(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock26* instance, global::Velmelia.Interop.Persona.DocViewControllerInterop* _This)
    {
        *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(instance)) = ((global::Velmelia.Interop.Persona.DocViewControllerInterop*)(_This));
         return instance;
    }
    
    /// <summary>
    /// Writes the flag straight through to the current view's greyscale setting. The parameter's
    /// MarshalAs means native code passes it as one byte.
    /// </summary>
    internal static void SetGreyscalePreview(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock27* instance, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        var app = global::Velmelia.Interop.Persona.Application.Current;
        global::Velmelia.Interop.Persona.Application.GetCurrentView().ActiveRenderPreviewGreyscale = (bool)(value);
    }
    
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock27* ConstructNativeBlock27(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock27* instance, global::Velmelia.Interop.Persona.DocViewControllerInterop* _This)
    {
        *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(instance)) = ((global::Velmelia.Interop.Persona.DocViewControllerInterop*)(_This));
         return instance;
    }
    
    /// <summary>
    /// Inverts the view's draw-effects flag. When ActiveRenderPreviewDrawEffects is true this
    /// returns false (effects shown); when it is false this returns true (effects hidden).
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GetEffectsHidden(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock28* instance)
    {
        var app = global::Velmelia.Interop.Persona.Application.Current;
         return (bool)(!global::Velmelia.Interop.Persona.Application.GetCurrentView().ActiveRenderPreviewDrawEffects);
    }
    
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock28* ConstructNativeBlock28(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock28* instance, global::Velmelia.Interop.Persona.DocViewControllerInterop* _This)
    {
        *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(instance)) = ((global::Velmelia.Interop.Persona.DocViewControllerInterop*)(_This));
         return instance;
    }
    
    /// <summary>
    /// Applies the same inversion in the other direction, so SetEffectsHidden(true) stores false in
    /// ActiveRenderPreviewDrawEffects and a following GetEffectsHidden returns true. Removing only
    /// one of the two negations would break that round trip.
    /// </summary>
    internal static void SetEffectsHidden(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock29* instance, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value)
    {
        var app = global::Velmelia.Interop.Persona.Application.Current;
        global::Velmelia.Interop.Persona.Application.GetCurrentView().ActiveRenderPreviewDrawEffects = (bool)(!value);
    }
    
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock29* ConstructNativeBlock29(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock29* instance, global::Velmelia.Interop.Persona.DocViewControllerInterop* _This)
    {
        *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(instance)) = ((global::Velmelia.Interop.Persona.DocViewControllerInterop*)(_This));
         return instance;
    }
    
    /// <summary>
    /// Reads the view's DisplayZoom property, while SetZoom below writes the separate Zoom
    /// property.
    /// </summary>
    internal static double GetDisplayZoom(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock30* instance)
    {
        var app = global::Velmelia.Interop.Persona.Application.Current;
         return (double)(global::Velmelia.Interop.Persona.Application.GetCurrentView().DisplayZoom);
    }
    
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock30* ConstructNativeBlock30(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock30* instance, global::Velmelia.Interop.Persona.DocViewControllerInterop* _This)
    {
        *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(instance)) = ((global::Velmelia.Interop.Persona.DocViewControllerInterop*)(_This));
         return instance;
    }
    
    /// <summary>
    /// Passes the double unchanged to the current view's Zoom property; no clamping or validation
    /// happens here.
    /// </summary>
    internal static void SetZoom(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock31* instance, double value)
    {
        var app = global::Velmelia.Interop.Persona.Application.Current;
        global::Velmelia.Interop.Persona.Application.GetCurrentView().Zoom = (double)(value);
    }
    
    /// <summary>
    /// Delegates to ZoomToFit on the current view, so the outcome depends on that view rather than
    /// on the block's contents.
    /// </summary>
    internal static void ZoomToFit(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock32* instance)
    {
        var app = global::Velmelia.Interop.Persona.Application.Current;
        global::Velmelia.Interop.Persona.Application.GetCurrentView().ZoomToFit();
    }
    
    /// <summary>
    /// Like the other Init helpers, this runs the base initializer on the same address.
    /// </summary>
    internal static void InitDerivedBlockC(global::NativeLayouts.DerivedBlockC* instance)
    {
         InitBaseBlockC(((global::NativeLayouts.BaseBlockC*)(instance)));
    }
    
    /// <summary>
    /// Forwards to InitBaseBlock64 at offset 0; nothing past that base part is initialized here.
    /// </summary>
    internal static void InitBlock64Record55(global::NativeLayouts.Block64Record55* instance)
    {
         InitBaseBlock64(((global::NativeLayouts.BaseBlock64*)(instance)));
    }
    
    internal static global::NativeLayouts.NativeRecord0592* ConstructNativeRecord0592(global::NativeLayouts.NativeRecord0592* instance)
    {
         return instance;
    }
    
    internal static global::NativeLayouts.EmptyRecordB* ConstructEmptyRecordB(global::NativeLayouts.EmptyRecordB* instance)
    {
         return instance;
    }
    
    /// <summary>
    /// Copy construction for NativeBlock32 and NativeBlock31 writes nothing into instance and only
    /// returns it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock32* ConstructNativeBlock32(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock32* instance, global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock32* other)
    {
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock31* ConstructNativeBlock31(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock31* instance, global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock31* other)
    {
         return instance;
    }
    
    /// <summary>
    /// Copies the stored interop pointer from other into instance. Both blocks then refer to the
    /// same interop object, and neither block frees it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock30* ConstructNativeBlock30(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock30* instance, global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock30* other)
    {
        *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(instance)) = *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(other));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock29* ConstructNativeBlock29(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock29* instance, global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock29* other)
    {
        *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(instance)) = *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(other));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock28* ConstructNativeBlock28(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock28* instance, global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock28* other)
    {
        *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(instance)) = *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(other));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock27* ConstructNativeBlock27(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock27* instance, global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock27* other)
    {
        *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(instance)) = *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(other));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock26* ConstructNativeBlock26(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock26* instance, global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock26* other)
    {
        *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(instance)) = *((global::Velmelia.Interop.Persona.DocViewControllerInterop**)(other));
         return instance;
    }
    
    /// <summary>
    /// Block25 stores a controller pointer instead of an interop pointer, so its copy constructor
    /// duplicates that pointer type. The bytes moved are the same first 8.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock25* ConstructNativeBlock25(global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock25* instance, global::Velmelia.Interop.Persona.NativeStructs23.NativeBlock25* other)
    {
        *((global::Affinity.DocumentViewController**)(instance)) = *((global::Affinity.DocumentViewController**)(other));
         return instance;
    }
    
    /// <summary>
    /// The remaining tag types repeat the pass-through pattern: for a buffer p, AllocatePlacement
    /// returns p whatever size is passed, and the paired delete does nothing.
    /// </summary>
    internal static void delete(void* pointer, void* place, global::PlacementScope19.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope19.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope20.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope20.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope21.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope21.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope22.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope22.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    /// <summary>
    /// Builds the record by copy-constructing its data-source slot from __dataSource. This gives
    /// the record its own GCHandle to the same managed object; the Record4B and Record4C
    /// constructors below work the same way.
    /// </summary>
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4A* ConstructRecord4A(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4A* instance, global::PlateSolvingDataSourceRoot* __dataSource)
    {
         ConstructPlateSolvingDataSourceRoot(((global::PlateSolvingDataSourceRoot*)(instance)), ((global::PlateSolvingDataSourceRoot*)(__dataSource)));
         return instance;
    }
    
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4B* ConstructRecord4B(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4B* instance, global::PlateSolvingDataSourceRoot* __dataSource)
    {
         ConstructPlateSolvingDataSourceRoot(((global::PlateSolvingDataSourceRoot*)(instance)), ((global::PlateSolvingDataSourceRoot*)(__dataSource)));
         return instance;
    }
    
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4C* ConstructRecord4C(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4C* instance, global::PlateSolvingDataSourceRoot* __dataSource)
    {
         ConstructPlateSolvingDataSourceRoot(((global::PlateSolvingDataSourceRoot*)(instance)), ((global::PlateSolvingDataSourceRoot*)(__dataSource)));
         return instance;
    }
    
    /// <summary>
    /// Frees the record's GCHandle and zeroes the slot through ReleasePlateSolvingDataSource. The
    /// managed data source stays alive if anything else still references it.
    /// </summary>
    internal static void DestructRecord4A(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4A* instance)
    {
         ReleasePlateSolvingDataSource(((global::PlateSolvingDataSourceRoot*)(instance)));
    }
    
    internal static void DestructRecord4B(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4B* instance)
    {
         ReleasePlateSolvingDataSource(((global::PlateSolvingDataSourceRoot*)(instance)));
    }
    
    internal static void DestructRecord4C(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4C* instance)
    {
         ReleasePlateSolvingDataSource(((global::PlateSolvingDataSourceRoot*)(instance)));
    }
    
    /// <summary>
    /// Turns the stored 8-byte value back into a GCHandle and returns its Target as the page data
    /// source. The slot must hold a live handle. A zeroed slot, as left by
    /// ReleasePlateSolvingDataSource, makes the IntPtr-to-GCHandle conversion throw
    /// InvalidOperationException. A target of another type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static Velmelia.Interop.Persona.Data.PlateSolvingPageDataSource GetPlateSolvingDataSource(global::PlateSolvingDataSourceRoot* instance)
    {
        var _Handle = new System.IntPtr(*((long*)(instance)));
        var _ManagedHandle = (System.Runtime.InteropServices.GCHandle)(_Handle);
         return ((global::Velmelia.Interop.Persona.Data.PlateSolvingPageDataSource)(_ManagedHandle.Target));
    }
    
    /// <summary>
    /// Frees the handle, then writes 0 into the slot; the zero lets FreePreviousHandle recognize an
    /// empty slot and skip it. Calling this a second time on the same record fails, because the
    /// zeroed slot no longer converts to a GCHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCritical]
    internal static void ReleasePlateSolvingDataSource(global::PlateSolvingDataSourceRoot* instance)
    {
        var _Handle = new System.IntPtr(*((long*)(instance)));
        var _ManagedHandle = ((System.Runtime.InteropServices.GCHandle)(_Handle));
        _ManagedHandle.Free();
        *((long*)(instance)) = 0;
    }
    
    /// <summary>
    /// Reads other's handle, takes its Target and allocates a brand-new GCHandle for that object.
    /// Each record therefore owns a separate handle, and destroying the copy frees only its own.
    /// Copying the raw 8 bytes instead would leave two records freeing one handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::PlateSolvingDataSourceRoot* ConstructPlateSolvingDataSourceRoot(global::PlateSolvingDataSourceRoot* instance, global::PlateSolvingDataSourceRoot* other)
    {
        var _Handle = new System.IntPtr(*((long*)(other)));
        var _Temp = ((System.Runtime.InteropServices.GCHandle)(_Handle));
        var __ret = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(_Temp.Target)));
        *((long*)(instance)) = (long)(__ret.ToPointer());
         return instance;
    }
    
    /// <summary>
    /// GCHandle.Alloc with the default Normal type keeps dataSource from being collected until the
    /// handle is freed. The handle's IntPtr value is stored in the first 8 bytes, and the record
    /// owns that handle from here on.
    /// </summary>
    internal static global::PlateSolvingDataSourceRoot* ConstructPlateSolvingDataSourceRoot(global::PlateSolvingDataSourceRoot* instance, Velmelia.Interop.Persona.Data.PlateSolvingPageDataSource dataSource)
    {
        var __ret = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(dataSource)));
        *((long*)(instance)) = (long)(__ret.ToPointer());
         return instance;
    }
    
    /// <summary>
    /// Runs DestructPlateSolvingCallbackHelper, then frees 16 bytes only when bit 0 of flags is
    /// set, as the Record8 deleters do with 8.
    /// </summary>
    internal static void* DeletePlateSolvingCallbackHelper(global::Velmelia.Interop.Persona.Data.PlateSolvingControllerCallbackHelper* instance, uint flags)
    {
         DestructPlateSolvingCallbackHelper(instance);
        if (((flags & 1) == 1))
        {
             delete(((void*)(instance)), ((ulong)(16)));
        }
        return instance;
    }
    
    /// <summary>
    /// Saves the old handle value, installs a new handle copied from other, and only then frees the
    /// old one. The order matters for self-assignment: with instance equal to other, freeing first
    /// would destroy the handle before its Target is read. This order instead allocates a second
    /// handle to the same object and then drops the first.
    /// </summary>
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4A* AssignRecord4A(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4A* instance, global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4A* other)
    {
        var _Old = *((long*)(instance));
         ConstructPlateSolvingDataSourceRoot(((global::PlateSolvingDataSourceRoot*)(instance)), ((global::PlateSolvingDataSourceRoot*)(other)));
        FreePreviousHandle(_Old);
         return instance;
    }
    
    /// <summary>
    /// Frees a handle given as its raw value. A value of 0 means the slot was already empty, for
    /// example after ReleasePlateSolvingDataSource, and is skipped, so assigning into a released
    /// record does not throw.
    /// </summary>
    private static void FreePreviousHandle(long value)
    {
        if (value != 0)
        {
            ((System.Runtime.InteropServices.GCHandle)(new System.IntPtr(value))).Free();
        }
    }
    
    /// <summary>
    /// Uses the same save, copy, then free order as AssignRecord4A, for the Record4B layout.
    /// </summary>
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4B* AssignRecord4B(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4B* instance, global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4B* other)
    {
        var _Old = *((long*)(instance));
         ConstructPlateSolvingDataSourceRoot(((global::PlateSolvingDataSourceRoot*)(instance)), ((global::PlateSolvingDataSourceRoot*)(other)));
        FreePreviousHandle(_Old);
         return instance;
    }
    
    /// <summary>
    /// Applies the same ordering for Record4C. Each assign helper frees exactly the one handle the
    /// target held before the call.
    /// </summary>
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4C* AssignRecord4C(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4C* instance, global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4C* other)
    {
        var _Old = *((long*)(instance));
         ConstructPlateSolvingDataSourceRoot(((global::PlateSolvingDataSourceRoot*)(instance)), ((global::PlateSolvingDataSourceRoot*)(other)));
        FreePreviousHandle(_Old);
         return instance;
    }
    
    /// <summary>
    /// The copy constructors for Record4C, Record4B and Record4A delegate straight to the shared
    /// slot copy, so every new record gets its own handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4C* ConstructRecord4C(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4C* instance, global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4C* other)
    {
         ConstructPlateSolvingDataSourceRoot(((global::PlateSolvingDataSourceRoot*)(instance)), ((global::PlateSolvingDataSourceRoot*)(other)));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4B* ConstructRecord4B(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4B* instance, global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4B* other)
    {
         ConstructPlateSolvingDataSourceRoot(((global::PlateSolvingDataSourceRoot*)(instance)), ((global::PlateSolvingDataSourceRoot*)(other)));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4A* ConstructRecord4A(global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4A* instance, global::Velmelia.Interop.Persona.Data.Handles.Group4.Record4A* other)
    {
         ConstructPlateSolvingDataSourceRoot(((global::PlateSolvingDataSourceRoot*)(instance)), ((global::PlateSolvingDataSourceRoot*)(other)));
         return instance;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope23.__clr_placement_new_t tag)
    {
    }
    
    /// <summary>
    /// Placement allocation for scope 23; as above, size is not used and the storage comes from the
    /// caller.
    /// </summary>
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope23.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope24.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope25.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    /// <summary>
    /// Implements lifted inequality for nullable bools. Different HasValue gives true (null versus
    /// false yields true), two nulls give false, and two values compare by value (true versus false
    /// yields true, true versus true yields false).
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NullableNotEqual(System.Nullable<bool> left, System.Nullable<bool> right)
    {
        if (left.HasValue != right.HasValue)
             return true;
        // Reached only when HasValue matches on both sides, so failing this test means both are
        // null, and two nulls count as equal.
        if (!(left.HasValue && right.HasValue))
             return false;
         return (bool)((!((bool) (left.Value == right.Value))));
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope26.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope26.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    internal static void delete(void* pointer, void* place, global::PlacementScope27.__clr_placement_new_t tag)
    {
    }
    
    internal static void* AllocatePlacement(ulong size, void* _Where, global::PlacementScope27.__clr_placement_new_t tag)
    {
         return _Where;
    }
    
    /// <summary>
    /// Both wrapper initializers forward to their base layout at the same address, so each base
    /// must start at offset 0 of its wrapper.
    /// </summary>
    internal static void InitNativeBlockWrapperA(global::Kernel.NativeBlockWrapperA* instance)
    {
         InitNativeBlockBaseA(((global::Kernel.NativeBlockBaseA*)(instance)));
    }
    
    internal static void InitNativeBlockWrapperB(global::Kernel.NativeBlockWrapperB* instance)
    {
         InitNativeBlock0333(((global::Kernel.NativeBlock0333*)(instance)));
    }
    
    /// <summary>
    /// The export dialog records follow the plate-solving pattern: the first 8 bytes hold a
    /// GCHandle, and building from __dataSource allocates a new handle to the same
    /// ExportDialogDataSource.
    /// </summary>
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordOne* ConstructNativeRecordOne(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordOne* instance, global::ExportDialogDataSourceRoot* __dataSource)
    {
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(__dataSource)));
         return instance;
    }
    
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordTwo* ConstructNativeRecordTwo(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordTwo* instance, global::ExportDialogDataSourceRoot* __dataSource)
    {
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(__dataSource)));
         return instance;
    }
    
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordThree* ConstructNativeRecordThree(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordThree* instance, global::ExportDialogDataSourceRoot* __dataSource)
    {
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(__dataSource)));
         return instance;
    }
    
    /// <summary>
    /// Resolves the managed export data source from the record's handle and calls OnRequestHide on
    /// it. The record must still hold a live handle when this runs.
    /// </summary>
    internal static void RequestHide(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFour* instance)
    {
         GetExportDataSource(((global::ExportDialogDataSourceRoot*)(instance))).OnRequestHide();
    }
    
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFour* ConstructNativeRecordFour(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFour* instance, global::ExportDialogDataSourceRoot* __dataSource)
    {
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(__dataSource)));
         return instance;
    }
    
    /// <summary>
    /// Performs the same lookup, then calls OnRequestClose with a fixed argument of true; this path
    /// offers no way to pass false.
    /// </summary>
    internal static void RequestClose(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFive* instance)
    {
         GetExportDataSource(((global::ExportDialogDataSourceRoot*)(instance))).OnRequestClose(true);
    }
    
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFive* ConstructNativeRecordFive(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFive* instance, global::ExportDialogDataSourceRoot* __dataSource)
    {
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(__dataSource)));
         return instance;
    }
    
    /// <summary>
    /// Each export record destructor frees its own handle and zeroes the slot through
    /// ReleaseExportDataSource.
    /// </summary>
    internal static void DestructNativeRecordOne(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordOne* instance)
    {
         ReleaseExportDataSource(((global::ExportDialogDataSourceRoot*)(instance)));
    }
    
    internal static void DestructNativeRecordTwo(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordTwo* instance)
    {
         ReleaseExportDataSource(((global::ExportDialogDataSourceRoot*)(instance)));
    }
    
    internal static void DestructNativeRecordThree(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordThree* instance)
    {
         ReleaseExportDataSource(((global::ExportDialogDataSourceRoot*)(instance)));
    }
    
    internal static void DestructNativeRecordFour(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFour* instance)
    {
         ReleaseExportDataSource(((global::ExportDialogDataSourceRoot*)(instance)));
    }
    
    internal static void DestructNativeRecordFive(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFive* instance)
    {
         ReleaseExportDataSource(((global::ExportDialogDataSourceRoot*)(instance)));
    }
    
    /// <summary>
    /// Mirrors GetPlateSolvingDataSource for the export type: the slot must hold a live handle
    /// whose target is an ExportDialogDataSource, or the conversion or cast throws.
    /// </summary>
    [System.Security.SecuritySafeCriticalAttribute()]
    internal static Velmelia.Interop.Persona.Export.ExportDialogDataSource GetExportDataSource(global::ExportDialogDataSourceRoot* instance)
    {
        var _Handle = new System.IntPtr(*((long*)(instance)));
        var _ManagedHandle = (System.Runtime.InteropServices.GCHandle)(_Handle);
         return ((global::Velmelia.Interop.Persona.Export.ExportDialogDataSource)(_ManagedHandle.Target));
    }
    
    /// <summary>
    /// Frees the handle and then zeroes the slot, so a later assignment into this record sees 0 and
    /// skips the free.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Security.SecurityCritical]
    internal static void ReleaseExportDataSource(global::ExportDialogDataSourceRoot* instance)
    {
        var _Handle = new System.IntPtr(*((long*)(instance)));
        var _ManagedHandle = ((System.Runtime.InteropServices.GCHandle)(_Handle));
        _ManagedHandle.Free();
        *((long*)(instance)) = 0;
    }
    
    /// <summary>
    /// Allocates a fresh handle to other's target rather than copying the raw value, so the source
    /// and the copy can each be released once without affecting the other.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::ExportDialogDataSourceRoot* ConstructExportDataSourceRoot(global::ExportDialogDataSourceRoot* instance, global::ExportDialogDataSourceRoot* other)
    {
        var _Handle = new System.IntPtr(*((long*)(other)));
        var _Temp = ((System.Runtime.InteropServices.GCHandle)(_Handle));
        var __ret = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(_Temp.Target)));
        *((long*)(instance)) = (long)(__ret.ToPointer());
         return instance;
    }
    
    /// <summary>
    /// Allocates a Normal GCHandle that roots dataSource until it is freed, and stores its value as
    /// the record's first 8 bytes.
    /// </summary>
    internal static global::ExportDialogDataSourceRoot* ConstructExportDataSourceRoot(global::ExportDialogDataSourceRoot* instance, Velmelia.Interop.Persona.Export.ExportDialogDataSource dataSource)
    {
        var __ret = ((System.IntPtr)(System.Runtime.InteropServices.GCHandle.Alloc(dataSource)));
        *((long*)(instance)) = (long)(__ret.ToPointer());
         return instance;
    }
    
    /// <summary>
    /// Destructs the callback helper, then frees 16 bytes when bit 0 of flags is set. With flags 0
    /// the storage is left to its owner.
    /// </summary>
    internal static void* DeleteExportCallbackHelper(global::Velmelia.Interop.Persona.Export.ExportControllerCallbackHelper* instance, uint flags)
    {
         DestructExportCallbackHelper(instance);
        if (((flags & 1) == 1))
        {
             delete(((void*)(instance)), ((ulong)(16)));
        }
        return instance;
    }
    
    /// <summary>
    /// Uses the save, copy, then free order as in AssignRecord4A, but with the export slot helpers,
    /// so self-assignment still ends with a valid handle.
    /// </summary>
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFour* AssignNativeRecordFour(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFour* instance, global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFour* other)
    {
        var _Old = *((long*)(instance));
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(other)));
        FreePreviousHandle(_Old);
         return instance;
    }
    
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFive* AssignNativeRecordFive(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFive* instance, global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFive* other)
    {
        var _Old = *((long*)(instance));
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(other)));
        FreePreviousHandle(_Old);
         return instance;
    }
    
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordOne* AssignNativeRecordOne(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordOne* instance, global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordOne* other)
    {
        var _Old = *((long*)(instance));
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(other)));
        FreePreviousHandle(_Old);
         return instance;
    }
    
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordTwo* AssignNativeRecordTwo(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordTwo* instance, global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordTwo* other)
    {
        var _Old = *((long*)(instance));
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(other)));
        FreePreviousHandle(_Old);
         return instance;
    }
    
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordThree* AssignNativeRecordThree(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordThree* instance, global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordThree* other)
    {
        var _Old = *((long*)(instance));
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(other)));
        FreePreviousHandle(_Old);
         return instance;
    }
    
    /// <summary>
    /// Follows the same deleting pattern with a size of 24 bytes for the file-type record.
    /// </summary>
    internal static void* DeleteExportFileType(global::Affinity.ExportController.ExportFileType* instance, uint flags)
    {
         DestructExportFileType(instance);
        if (((flags & 1) == 1))
        {
             delete(((void*)(instance)), ((ulong)(24)));
        }
        return instance;
    }
    
    /// <summary>
    /// Follows the same pattern for DisposableRecord8C with 8 bytes: the destructor always runs,
    /// and the storage is freed only when bit 0 of flags is set.
    /// </summary>
    internal static void* DeleteRecord8C(global::Kernel.DisposableRecord8C* instance, uint flags)
    {
         DestructRecord8C(instance);
        if (((flags & 1) == 1))
        {
             delete(((void*)(instance)), ((ulong)(8)));
        }
        return instance;
    }
    
    /// <summary>
    /// The copy constructors for the five export records each allocate an independent handle
    /// through ConstructExportDataSourceRoot.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFive* ConstructNativeRecordFive(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFive* instance, global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFive* other)
    {
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(other)));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFour* ConstructNativeRecordFour(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFour* instance, global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordFour* other)
    {
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(other)));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordThree* ConstructNativeRecordThree(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordThree* instance, global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordThree* other)
    {
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(other)));
         return instance;
    }
    
    [System.Runtime.CompilerServices.SpecialNameAttribute()]
    internal static global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordTwo* ConstructNativeRecordTwo(global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordTwo* instance, global::Velmelia.Interop.Persona.Export.NativeLayouts.NativeRecordTwo* other)
    {
         ConstructExportDataSourceRoot(((global::ExportDialogDataSourceRoot*)(instance)), ((global::ExportDialogDataSourceRoot*)(other)));
         return instance;
    }
}
