/*
 * Wraps fixed-layout native records reached through raw pointers, handing the real work to
 * routines such as dzih, dzix or cwoj. Every Assign helper returns its target so calls can chain;
 * some copy the first 8 bytes of the source, one forwards to dzkz, and the rest hand the target
 * back. Dispose helpers run a teardown routine and then, only when bit 0 of flags is set, free the
 * record with its byte size. Release and Finalize helpers forward the pointer, cast to another
 * record type, to one routine and never free memory themselves. A few managed helpers map print
 * results, check states, brush ramps, message-choice bits and colour channels.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
  /// <summary>
  /// Copies exactly one 64-bit word from source into target through long pointers. Both pointers
  /// must reach at least 8 readable or writable bytes. Any bytes past the first 8 in target keep
  /// their old values, and passing the same pointer twice leaves the record unchanged.
  /// </summary>
  internal static unsafe nlohmann.json_abi_v3_11_2.Probes.ProbeRecord* AssignAnriValue(
    nlohmann.json_abi_v3_11_2.Probes.ProbeRecord* target,
    nlohmann.json_abi_v3_11_2.Probes.ProbeRecord* source)
  {
    *(long*) target = *(long*) source;
    // Returning target instead of void lets a caller use the assignment as a value, for example
    // passing its result straight into another call.
    return target;
  }

  /// <summary>
  /// Same single-word copy as AssignAnriValue, applied to beacon records; only the leading 8 bytes
  /// move.
  /// </summary>
  internal static unsafe nlohmann.json_abi_v3_11_2.Beacons.BeaconRecord* AssignIorValue(
    nlohmann.json_abi_v3_11_2.Beacons.BeaconRecord* target,
    nlohmann.json_abi_v3_11_2.Beacons.BeaconRecord* source)
  {
    *(long*) target = *(long*) source;
    return target;
  }

  /// <summary>
  /// Same 8-byte copy, here for JsonHandleIok, so the handle's identity is whatever those first 8
  /// bytes hold.
  /// </summary>
  internal static unsafe nlohmann.json_abi_v3_11_2.JsonHandleIok* AssignIokValue(
    nlohmann.json_abi_v3_11_2.JsonHandleIok* target,
    nlohmann.json_abi_v3_11_2.JsonHandleIok* source)
  {
    *(long*) target = *(long*) source;
    return target;
  }

  internal static unsafe nlohmann.json_abi_v3_11_2.JsonHandleIof* AssignIofValue(
    nlohmann.json_abi_v3_11_2.JsonHandleIof* target,
    nlohmann.json_abi_v3_11_2.JsonHandleIof* source)
  {
    *(long*) target = *(long*) source;
    return target;
  }

  /// <summary>
  /// The 8-byte copy is applied to AscBlock too, so any AscBlock state beyond its first word is not
  /// carried over by this call.
  /// </summary>
  internal static unsafe nlohmann.json_abi_v3_11_2.Asc.AscBlock* AssignIooValue(
    nlohmann.json_abi_v3_11_2.Asc.AscBlock* target,
    nlohmann.json_abi_v3_11_2.Asc.AscBlock* source)
  {
    *(long*) target = *(long*) source;
    return target;
  }

  internal static unsafe nlohmann.json_abi_v3_11_2.Blocks.BlockRecord* AssignAnsmValue(
    nlohmann.json_abi_v3_11_2.Blocks.BlockRecord* target,
    nlohmann.json_abi_v3_11_2.Blocks.BlockRecord* source)
  {
    *(long*) target = *(long*) source;
    return target;
  }

  internal static unsafe nlohmann.json_abi_v3_11_2.JsonHandleAnsn* AssignAnsnValue(
    nlohmann.json_abi_v3_11_2.JsonHandleAnsn* target,
    nlohmann.json_abi_v3_11_2.JsonHandleAnsn* source)
  {
    *(long*) target = *(long*) source;
    return target;
  }

  internal static unsafe nlohmann.json_abi_v3_11_2.JsonHandleAnso* AssignAnsoValue(
    nlohmann.json_abi_v3_11_2.JsonHandleAnso* target,
    nlohmann.json_abi_v3_11_2.JsonHandleAnso* source)
  {
    *(long*) target = *(long*) source;
    return target;
  }

  /// <summary>
  /// Same single-word copy for pointer records; the copied word is taken as raw bits, not followed
  /// or reference-counted here.
  /// </summary>
  internal static unsafe nlohmann.json_abi_v3_11_2.Pointers.PointerRecord* AssignAnspValue(
    nlohmann.json_abi_v3_11_2.Pointers.PointerRecord* target,
    nlohmann.json_abi_v3_11_2.Pointers.PointerRecord* source)
  {
    *(long*) target = *(long*) source;
    return target;
  }

  internal static unsafe NativeLayouts.StdHandleCmv* AssignCmvHandle(NativeLayouts.StdHandleCmv* target, NativeLayouts.StdHandleCmv* source) => target;

  internal static unsafe NativeLayouts.StdHandleCmn* AssignCmnHandle(NativeLayouts.StdHandleCmn* target, NativeLayouts.StdHandleCmn* source) => target;

  internal static unsafe NativeLayouts.StdHandleAnpv* AssignAnpvHandle(NativeLayouts.StdHandleAnpv* target, NativeLayouts.StdHandleAnpv* source) => target;

  internal static unsafe NativeLayouts.StdHandleAnpt* AssignAnptHandle(NativeLayouts.StdHandleAnpt* target, NativeLayouts.StdHandleAnpt* source) => target;

  /// <summary>
  /// Placement delete partner: the memory at place belongs to the caller, so this overload releases
  /// nothing and has an empty body.
  /// </summary>
  internal static unsafe void delete(void* pointer, void* place, wt.__clr_placement_new_t tag)
  {
  }

  /// <summary>
  /// Placement allocation ignores size and returns _Where unchanged; the tag parameter is never
  /// read and only picks this overload. _Where must already point to at least size bytes that the
  /// caller owns and keeps alive for the object's lifetime.
  /// </summary>
  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, wt.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, iw.__clr_placement_new_t tag) => _Where;

  internal static unsafe Kernel.KernelHandleAjyd* ReleaseAjyd(Kernel.KernelHandleAjyd* instance)
  {
    // The handle is reinterpreted as a RegionRecord for dzhe; the storage itself is not freed, so
    // the pointer returned below is still the caller's to release.
    dzhe((Kernel.RegionRecord*) instance);
    return instance;
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, abo.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, kc.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Ignores instance and yields a null ClassProperties pointer, so a caller must test the result
  /// before dereferencing it.
  /// </summary>
  internal static unsafe Kernel.ClassProperties* ResetPrintableNodes(PrintableNodes* instance) => (Kernel.ClassProperties*) 0;

  /// <summary>
  /// Teardown and optional free of a 128-byte PaginatorPage. dzih always runs first; only then is
  /// bit 0 of flags tested, so the memory is never released before the object is taken down.
  /// </summary>
  internal static unsafe void* DisposePaginatorPage(PaginatorPage* instance, uint flags)
  {
    dzih(instance);
    // Only bit 0 matters: flags 1 or 3 run dzih and then delete(instance, 128), while flags 0 or 2
    // run dzih only and leave the memory to its owner, such as a caller that used placement
    // allocation.
    if (((int) flags & 1) != 0)
      delete((void*) instance, 128UL);
    // When bit 0 was set, the returned address has already been freed and must not be
    // dereferenced; it is useful only for comparison.
    return (void*) instance;
  }

  /// <summary>
  /// Same pattern as DisposePaginatorPage, with dzii as teardown and 240 bytes freed when bit 0 of
  /// flags is set.
  /// </summary>
  internal static unsafe void* DisposePaginatorTarget(PaginatorTarget* instance, uint flags)
  {
    dzii(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 240UL);
    return (void*) instance;
  }

  internal static unsafe NativeLayouts.StdHandleAnvw* AssignAnvwHandle(NativeLayouts.StdHandleAnvw* target, NativeLayouts.StdHandleAnvw* source) => target;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, afw.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Treats the size record as a NativeLabelHandle for dett; FinalizeDecimal calls the same
  /// routine, so both records start with a label-compatible layout.
  /// </summary>
  internal static unsafe void FinalizeSizeRec(Velmelia.Interop.Persona.PrinterSize.SizeRec* instance) => dett((Kernel.NativeLabelHandle*) instance);

  /// <summary>
  /// Forwards the opaque block, viewed as NativeBlock16_066, to dziv; nothing is returned and
  /// nothing is freed.
  /// </summary>
  internal static unsafe void FinalizeRqj(NativeLayouts.OpaqueBlock95* instance) => dziv((NativeLayouts.NativeBlock16_066*) instance);

  /// <summary>
  /// Passes the pointer from cwhz to dzit and casts its result to int.
  /// </summary>
  internal static unsafe int QueryRpcCount() => (int) dzit((NativeLayouts.NativeBlock16_066*) cwhz());

  /// <summary>
  /// Hands instance and both parts to dzix, viewing instance as Block8Record51; InitRpgPair calls
  /// the same routine, so both record types must share that 8-byte layout.
  /// </summary>
  internal static unsafe NativeLayouts.StdHandleRpd* InitRpdPair(NativeLayouts.StdHandleRpd* instance, NativeLayouts.StdHandleRpe* first, NativeLayouts.StdHandleRpf* second)
  {
    dzix((NativeLayouts.Block8Record51*) instance, first, second);
    return instance;
  }

  internal static unsafe NativeLayouts.CppRecord8Byte26* InitRpgPair(NativeLayouts.CppRecord8Byte26* instance, NativeLayouts.StdHandleRpe* first, NativeLayouts.StdHandleRpf* second)
  {
    dzix((NativeLayouts.Block8Record51*) instance, first, second);
    return instance;
  }

  /// <summary>
  /// The 16-byte record is passed to dziy as Blob16Bytes57; no memory is freed.
  /// </summary>
  internal static unsafe void FinalizeAnwt(NativeLayouts.Block16Record62* instance) => dziy((NativeLayouts.Blob16Bytes57*) instance);

  internal static unsafe void delete(void* pointer, void* place, cn.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, cn.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// U1 makes native callers see the bool as a single byte. Success and Cancelled both count as
  /// successful, so a print the user cancels is not reported as a failure; every other PrintResult
  /// gives false.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsPrintSuccessful(PrintResult r) => r == PrintResult.Success || r == PrintResult.Cancelled;

  internal static unsafe NativeLayouts.StdHandleAnyg* AssignAnygHandle(NativeLayouts.StdHandleAnyg* target, NativeLayouts.StdHandleAnyg* source) => target;

  internal static unsafe NativeLayouts.StdHandleAnyh* AssignAnyhHandle(NativeLayouts.StdHandleAnyh* target, NativeLayouts.StdHandleAnyh* source) => target;

  internal static unsafe NativeLayouts.StdHandleAnyj* AssignAnyjHandle(NativeLayouts.StdHandleAnyj* target, NativeLayouts.StdHandleAnyj* source) => target;

  internal static unsafe NativeLayouts.StdHandleAnvq* AssignAnvqHandle(NativeLayouts.StdHandleAnvq* target, NativeLayouts.StdHandleAnvq* source) => target;

  internal static unsafe NativeLayouts.StdHandleRph* AssignRphHandle(NativeLayouts.StdHandleRph* target, NativeLayouts.StdHandleRph* source) => target;

  /// <summary>
  /// Gradient point teardown through dzkw, then a 16-byte free when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DisposeGradPoint(PSD.PSDGradient.GradPoint* instance, uint flags)
  {
    dzkw(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 16UL);
    return (void*) instance;
  }

  /// <summary>
  /// Curve teardown through dzkx, then a 24-byte free when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DisposeCurve(PSD.PSDAdjustmentCurves.Curve* instance, uint flags)
  {
    dzkx(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 24UL);
    return (void*) instance;
  }

  /// <summary>
  /// Same shape as DisposePaginatorPage, but with dzky and a 128-byte size.
  /// </summary>
  internal static unsafe void* DisposePaginatorSource(PaginatorSource* instance, uint flags)
  {
    dzky(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 128UL);
    return (void*) instance;
  }

  /// <summary>
  /// Eight-byte kernel handle: dgcg runs, then delete(instance, 8) runs only for odd flags.
  /// </summary>
  internal static unsafe void* DisposeAym(Kernel.KernelHandleAym* instance, uint flags)
  {
    dgcg(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 8UL);
    return (void*) instance;
  }

  internal static unsafe PSD.PSDAdjustmentCurves.Curve* AssignCurve(
    PSD.PSDAdjustmentCurves.Curve* target,
    PSD.PSDAdjustmentCurves.Curve* source)
  {
    // Unlike the word-copy helpers, the curve copy is handed to dzkz with both pointers viewed as
    // StdHandleAobb, so whatever dzkz copies is what moves.
    dzkz((NativeLayouts.StdHandleAobb*) target, (NativeLayouts.StdHandleAobb*) source);
    return target;
  }

  internal static unsafe NativeLayouts.StdHandleAobe* AssignAobeHandle(NativeLayouts.StdHandleAobe* target, NativeLayouts.StdHandleAobe* source) => target;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, um.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Begin and End hooks for a single print item take the command pointer and do nothing with it.
  /// </summary>
  internal static unsafe void BeginPrintItem(Velmelia.Interop.Persona.Commands.PrintItemCommand* command)
  {
  }

  /// <summary>
  /// Constant false whatever the command, so a caller polling this hook sees no cancellation.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsPrintItemCancelled(Velmelia.Interop.Persona.Commands.PrintItemCommand* command) => false;

  internal static unsafe void EndPrintItem(Velmelia.Interop.Persona.Commands.PrintItemCommand* command)
  {
  }

  /// <summary>
  /// Also constant false, so a loop that waits for this hook to report completion will not end on
  /// its result.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsPrintItemComplete(Velmelia.Interop.Persona.Commands.PrintItemCommand* command) => false;

  internal static unsafe void BeginPrintBook(Velmelia.Interop.Persona.Commands.PrintBookCommand* command)
  {
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsPrintBookCancelled(Velmelia.Interop.Persona.Commands.PrintBookCommand* command) => false;

  internal static unsafe void EndPrintBook(Velmelia.Interop.Persona.Commands.PrintBookCommand* command)
  {
  }

  internal static unsafe Kernel.KernelHandleAnaq* ReleaseAnaq(Kernel.KernelHandleAnaq* instance)
  {
    dzoa((Kernel.NativeRecord039*) instance);
    return instance;
  }

  internal static unsafe void ReleaseDefaultItem(Kernel.ClassPropertiesBase.DefaultItem* instance) => dzpn((Kernel.KernelHandleAnaq*) instance);

  internal static unsafe void ReleaseAobm(NativeLayouts.StdHandleAobm* instance) => dzmy((NativeLayouts.SixteenByteRecord15*) instance);

  /// <summary>
  /// Always Indeterminate, so progress for a print item is not given as a fraction.
  /// </summary>
  internal static unsafe DomainCommand.ProgressType GetPrintItemProgressType(Velmelia.Interop.Persona.Commands.PrintItemCommand* command) => DomainCommand.ProgressType.Indeterminate;

  internal static unsafe Kernel.KernelHandleAobo* ReleaseAobo(Kernel.KernelHandleAobo* instance)
  {
    dzmn((Kernel.NativeRecord1202*) instance);
    return instance;
  }

  /// <summary>
  /// Writes nothing to target, so the serialised form of a print item carries no data from this
  /// hook.
  /// </summary>
  internal static unsafe void SerialisePrintItem(Velmelia.Interop.Persona.Commands.PrintItemCommand* command, Kernel.OutSerialiser* target)
  {
  }

  /// <summary>
  /// Reports success without reading serialiser or fileStore, and accepts any schemaVersion,
  /// including 0.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool DeserialisePrintItem(
    Velmelia.Interop.Persona.Commands.PrintItemCommand* command,
    Kernel.InSerialiser* serialiser,
    Kernel.FileStore* fileStore,
    ushort schemaVersion)
  {
    return true;
  }

  internal static unsafe void ReleaseAobs(NativeLayouts.StdHandleAobs* instance) => dzmj((NativeLayouts.SixteenByteRecord14*) instance);

  /// <summary>
  /// Print-book progress is always Indeterminate as well.
  /// </summary>
  internal static unsafe DomainCommand.ProgressType GetPrintBookProgressType(Velmelia.Interop.Persona.Commands.PrintBookCommand* command) => DomainCommand.ProgressType.Indeterminate;

  internal static unsafe void SerialisePrintBook(Velmelia.Interop.Persona.Commands.PrintBookCommand* command, Kernel.OutSerialiser* target)
  {
  }

  /// <summary>
  /// Same as DeserialisePrintItem: true for any input and nothing read.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool DeserialisePrintBook(
    Velmelia.Interop.Persona.Commands.PrintBookCommand* command,
    Kernel.InSerialiser* serialiser,
    Kernel.FileStore* fileStore,
    ushort schemaVersion)
  {
    return true;
  }

  /// <summary>
  /// dzoc receives instance as Block8Record22 with the Aocu/Aocv pair; InitAocmPair and
  /// InitAodqPair call it the same way, so all three types must match that 8-byte layout.
  /// </summary>
  internal static unsafe NativeLayouts.StdHandleAobk* InitAobkPair(NativeLayouts.StdHandleAobk* instance, NativeLayouts.StdHandleAocu* first, NativeLayouts.StdHandleAocv* second)
  {
    dzoc((NativeLayouts.Block8Record22*) instance, first, second);
    return instance;
  }

  /// <summary>
  /// dzob receives instance as Block8Record21 with the Aocw/Aocx pair; InitAociPair and
  /// InitAodkPair share this routine.
  /// </summary>
  internal static unsafe NativeLayouts.StdHandleAobl* InitAoblPair(NativeLayouts.StdHandleAobl* instance, NativeLayouts.StdHandleAocw* first, NativeLayouts.StdHandleAocx* second)
  {
    dzob((NativeLayouts.Block8Record21*) instance, first, second);
    return instance;
  }

  internal static unsafe NativeLayouts.CppRecord8Byte03* InitAocmPair(NativeLayouts.CppRecord8Byte03* instance, NativeLayouts.StdHandleAocu* first, NativeLayouts.StdHandleAocv* second)
  {
    dzoc((NativeLayouts.Block8Record22*) instance, first, second);
    return instance;
  }

  internal static unsafe NativeLayouts.CppRecord8Byte02* InitAociPair(NativeLayouts.CppRecord8Byte02* instance, NativeLayouts.StdHandleAocw* first, NativeLayouts.StdHandleAocx* second)
  {
    dzob((NativeLayouts.Block8Record21*) instance, first, second);
    return instance;
  }

  internal static unsafe NativeLayouts.StdHandleAodk* InitAodkPair(NativeLayouts.StdHandleAodk* instance, NativeLayouts.StdHandleAocw* first, NativeLayouts.StdHandleAocx* second)
  {
    dzob((NativeLayouts.Block8Record21*) instance, first, second);
    return instance;
  }

  internal static unsafe NativeLayouts.StdHandleAodq* InitAodqPair(NativeLayouts.StdHandleAodq* instance, NativeLayouts.StdHandleAocu* first, NativeLayouts.StdHandleAocv* second)
  {
    dzoc((NativeLayouts.Block8Record22*) instance, first, second);
    return instance;
  }

  /// <summary>
  /// Sixteen-byte record forwarded to dzog as Blob16Bytes40; ReleaseAofl does the same with dzof.
  /// </summary>
  internal static unsafe void ReleaseAofk(NativeLayouts.Block16Record49* instance) => dzog((NativeLayouts.Blob16Bytes40*) instance);

  internal static unsafe void ReleaseAofl(NativeLayouts.Block16Record48* instance) => dzof((NativeLayouts.Blob16Bytes39*) instance);

  /// <summary>
  /// Teardown through dzod, then a 16-byte free when bit 0 of flags is set; DisposeAocl mirrors it
  /// with dzoe.
  /// </summary>
  internal static unsafe void* DisposeAoch(NativeLayouts.StdHandleAoch* instance, uint flags)
  {
    dzod(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 16UL);
    return (void*) instance;
  }

  internal static unsafe void* DisposeAocl(NativeLayouts.StdHandleAocl* instance, uint flags)
  {
    dzoe(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 16UL);
    return (void*) instance;
  }

  internal static unsafe void delete(void* pointer, void* place, lh.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, lh.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// The first pointer-sized slot of the session stores the device context that cwoj returns for
  /// pPrinter, called with true. GetSessionDc and DeleteSessionDc read that same slot, so this must
  /// run before either of them.
  /// </summary>
  internal static unsafe Velmelia.Interop.Persona.ICSession* InitPrinterSession(
    Velmelia.Interop.Persona.ICSession* session,
    Velmelia.Interop.Persona.SystemPrinter* pPrinter)
  {
    *(DeviceContext**) session = cwoj(pPrinter, true);
    return session;
  }

  /// <summary>
  /// Passes the stored context to the Win32 DeleteDC but leaves the slot unchanged, so GetSessionDc
  /// afterwards would return a deleted context.
  /// </summary>
  internal static unsafe void DeleteSessionDc(Velmelia.Interop.Persona.ICSession* session) => DeleteDC(*(DeviceContext**) session);

  /// <summary>
  /// Reads the slot without checking it, so it returns whatever InitPrinterSession stored, or stale
  /// bytes if that never ran.
  /// </summary>
  internal static unsafe DeviceContext* GetSessionDc(Velmelia.Interop.Persona.ICSession* session) => *(DeviceContext**) session;

  /// <summary>
  /// Unlike FinalizeSizeRec, which calls dett, this calls deth and returns instance; the record's
  /// memory stays allocated.
  /// </summary>
  internal static unsafe Velmelia.Interop.Persona.PrinterSize.SizeRec* ReleaseSizeRec(Velmelia.Interop.Persona.PrinterSize.SizeRec* instance)
  {
    deth((Kernel.NativeLabelHandle*) instance);
    return instance;
  }

  /// <summary>
  /// Relies on a NullPrinter pointer being usable where cwoe expects a SystemPrinter pointer.
  /// </summary>
  internal static unsafe void FinalizeNullPrinter(Velmelia.Interop.Persona.NullPrinter* instance) => cwoe((Velmelia.Interop.Persona.SystemPrinter*) instance);

  internal static unsafe void delete(void* pointer, void* place, yl.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, yl.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Writes the printerName pointer itself into the first 8 bytes of instance. The name's storage
  /// is not copied, so it must outlive the block.
  /// </summary>
  internal static unsafe Velmelia.Interop.Persona.NativeStructs26.NativeBlock33* InitAohbPrinter(
    Velmelia.Interop.Persona.NativeStructs26.NativeBlock33* instance,
    Kernel.NativeLabelHandle* printerName)
  {
    *(long*) instance = (long) printerName;
    return instance;
  }

  /// <summary>
  /// comparer is never read; equality is decided by dhpb on the two label handles that dgoq returns
  /// for the fonts. The right-hand name is fetched first, then both are passed in left-to-right
  /// order.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool FontsEqual(pk.EqualFont* comparer, Kernel.Font* lhs, Kernel.Font* rhs)
  {
    Kernel.NativeLabelHandle* rightName = dgoq(rhs);
    Kernel.NativeLabelHandle* leftName = dgoq(lhs);
    return dhpb((Kernel.ayb*) leftName, (Kernel.ayb*) rightName);
  }

  internal static unsafe void FinalizeDecimal(Kernel.DelocalisedDecimal* instance) => dett((Kernel.NativeLabelHandle*) instance);

  /// <summary>
  /// Teardown through dzso, then a 32-byte free when bit 0 of flags is set; DisposeContextValue
  /// follows the same pattern with dzsp.
  /// </summary>
  internal static unsafe void* DisposeOpenTypeTag(Story.OpenTypeTagAndName* instance, uint flags)
  {
    dzso(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 32UL);
    return (void*) instance;
  }

  internal static unsafe void* DisposeContextValue(Affinity.FillBaseTarget.ContextValue* instance, uint flags)
  {
    dzsp(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 32UL);
    return (void*) instance;
  }

  internal static unsafe void delete(void* pointer, void* place, pk.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, pk.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* DisposeAojg(NativeLayouts.NativeBlock683* instance, uint flags)
  {
    dzwl(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 16UL);
    return (void*) instance;
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, jc.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, gs.__clr_placement_new_t tag) => _Where;

  internal static unsafe NativeLayouts.StdHandleAoko* AssignAokoHandle(NativeLayouts.StdHandleAoko* target, NativeLayouts.StdHandleAoko* source) => target;

  /// <summary>
  /// Group teardown through dzyc, then a 128-byte free when bit 0 of flags is set; each entry,
  /// disposed by DisposeAstroFile, takes 16 bytes.
  /// </summary>
  internal static unsafe void* DisposeAstroFileGroup(AstroFileGroup* instance, uint flags)
  {
    dzyc(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 128UL);
    return (void*) instance;
  }

  /// <summary>
  /// dhpq runs, then an 8-byte free for odd flags.
  /// </summary>
  internal static unsafe void* DisposeMhy(Kernel.KernelHandleMhy* instance, uint flags)
  {
    dhpq(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 8UL);
    return (void*) instance;
  }

  internal static unsafe NativeLayouts.StdHandleAoky* AssignAokyHandle(NativeLayouts.StdHandleAoky* target, NativeLayouts.StdHandleAoky* source) => target;

  internal static unsafe void* DisposeAstroFile(AstroFileGroup.File* instance, uint flags)
  {
    dzyf(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 16UL);
    return (void*) instance;
  }

  internal static unsafe void delete(void* pointer, void* place, bz.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, bz.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, abt.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Checked gives true and Unchecked gives false. Mixed and any value outside the enum give null,
  /// so null never tells those two cases apart.
  /// </summary>
  internal static bool? ToNullableBool(Affinity.CheckState checkState)
  {
    switch (checkState)
    {
      case Affinity.CheckState.Checked:
        return new bool?(true);
      case Affinity.CheckState.Mixed:
        return new bool?();
      case Affinity.CheckState.Unchecked:
        return new bool?(false);
      default:
        return new bool?();
    }
  }

  /// <summary>
  /// eaej receives the handle as NativeBlock0613; the same pointer is returned with its memory
  /// still allocated.
  /// </summary>
  internal static unsafe Kernel.KernelHandleBht* ReleaseBht(Kernel.KernelHandleBht* instance)
  {
    eaej((Kernel.NativeBlock0613*) instance);
    return instance;
  }

  internal static unsafe void delete(void* pointer, void* place, qm.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, qm.__clr_placement_new_t tag) => _Where;

  internal static unsafe NativeLayouts.StdHandleAopu* AssignAopuHandle(NativeLayouts.StdHandleAopu* target, NativeLayouts.StdHandleAopu* source) => target;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, py.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ex.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(void* pointer, void* place, ib.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ib.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Returns the Maximum of the ramp matching brushType. Any unlisted value returns 100.0 without
  /// touching brush, so a null brush throws only for the twelve listed types.
  /// </summary>
  internal static double GetBrushDynamicMaximum(
    Velmelia.Interop.Persona.Data.IRasterBrushDataSource brush,
    Velmelia.Interop.Persona.Data.BrushDynamicType brushType)
  {
    switch (brushType)
    {
      case Velmelia.Interop.Persona.Data.BrushDynamicType.Size:
        return brush.SizeRamp.Maximum;
      case Velmelia.Interop.Persona.Data.BrushDynamicType.Accumulation:
        return brush.AccumulationRamp.Maximum;
      case Velmelia.Interop.Persona.Data.BrushDynamicType.Flow:
        return brush.FlowRamp.Maximum;
      case Velmelia.Interop.Persona.Data.BrushDynamicType.Rotation:
        return brush.RotationRamp.Maximum;
      case Velmelia.Interop.Persona.Data.BrushDynamicType.ScatterX:
        return brush.ScatterXRamp.Maximum;
      case Velmelia.Interop.Persona.Data.BrushDynamicType.ScatterY:
        return brush.ScatterYRamp.Maximum;
      case Velmelia.Interop.Persona.Data.BrushDynamicType.Hardness:
        return brush.HardnessRamp.Maximum;
      case Velmelia.Interop.Persona.Data.BrushDynamicType.Shape:
        return brush.ShapeRamp.Maximum;
      case Velmelia.Interop.Persona.Data.BrushDynamicType.Hue:
        return brush.HueRamp.Maximum;
      case Velmelia.Interop.Persona.Data.BrushDynamicType.Saturation:
        return brush.SaturationRamp.Maximum;
      case Velmelia.Interop.Persona.Data.BrushDynamicType.Luminance:
        return brush.LuminanceRamp.Maximum;
      case Velmelia.Interop.Persona.Data.BrushDynamicType.Tip:
        return brush.TipRamp.Maximum;
      default:
        return 100.0;
    }
  }

  internal static unsafe Kernel.KernelHandleKps* ReleaseKps(Kernel.KernelHandleKps* instance)
  {
    eakv((Kernel.NativeHandleKnoll*) instance);
    return instance;
  }

  /// <summary>
  /// The ticket handle is passed to dqsk as NativeBlock0733.
  /// </summary>
  internal static unsafe void ReleaseAoqm(Kernel.TicketHandle* instance) => dqsk((Kernel.NativeBlock0733*) instance);

  /// <summary>
  /// ealp receives instance as Block8Record10 with the Sun/Sup pair, and instance is returned
  /// unchanged.
  /// </summary>
  internal static unsafe NativeLayouts.NativeBlock8_006* InitAorbPair(NativeLayouts.NativeBlock8_006* instance, NativeLayouts.StdHandleSun* first, NativeLayouts.StdHandleSup* second)
  {
    ealp((NativeLayouts.Block8Record10*) instance, first, second);
    return instance;
  }

  internal static unsafe Kernel.KernelHandlePni* ReleasePni(Kernel.KernelHandlePni* instance)
  {
    ealq((Kernel.NativeRecord0272*) instance);
    return instance;
  }

  internal static unsafe void ReleaseAoso(NativeLayouts.Block16Record42* instance) => ealr((NativeLayouts.Blob16Bytes30*) instance);

  /// <summary>
  /// dhba runs, then an 8-byte free when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DisposeKpt(Kernel.KernelHandleKpt* instance, uint flags)
  {
    dhba(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 8UL);
    return (void*) instance;
  }

  internal static unsafe void delete(void* pointer, void* place, sv.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, sv.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, os.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(void* pointer, void* place, zc.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, zc.__clr_placement_new_t tag) => _Where;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool HasMessageChoice(
    Velmelia.Interop.Persona.Services.MessageChoice choices,
    Velmelia.Interop.Persona.Services.MessageChoice bits)
  {
    // True only when every bit of bits is set in choices. With choices 6 and bits 2, 6 & 2 = 2
    // gives true; with bits 3, 6 & 3 = 2, not 3, gives false; bits 0 is always true.
    return (choices & bits) == bits;
  }

  internal static unsafe void delete(void* pointer, void* place, sw.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, sw.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, lf.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, cf.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, xz.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(void* pointer, void* place, gw.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, gw.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, fb.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, aaz.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, aam.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, sf.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// eaqo receives the handle as Slot016, and the pointer comes back still allocated.
  /// </summary>
  internal static unsafe Kernel.KernelHandleCnt* ReleaseCnt(Kernel.KernelHandleCnt* instance)
  {
    eaqo((Kernel.Slot016*) instance);
    return instance;
  }

  internal static unsafe void delete(void* pointer, void* place, lr.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, lr.__clr_placement_new_t tag) => _Where;

  internal static unsafe void ReleaseAouf(Kernel.KernelHandleAouf* instance) => dvgw((Kernel.NativeBlock0292*) instance);

  /// <summary>
  /// The Aoug handle is reinterpreted as an Aouk handle for earr.
  /// </summary>
  internal static unsafe void ReleaseAoug(Kernel.KernelHandleAoug* instance) => earr((Kernel.KernelHandleAouk*) instance);

  /// <summary>
  /// earu works on the block as LongValueBlock099; ReleaseAhwb and ReleaseAhwa use eart and ears
  /// with their own long-value views.
  /// </summary>
  internal static unsafe Kernel.NativeBlock0232* ReleaseAhvz(Kernel.NativeBlock0232* instance)
  {
    earu((Kernel.LongValueBlock099*) instance);
    return instance;
  }

  internal static unsafe Kernel.NativeBlock0292* ReleaseAhwb(Kernel.NativeBlock0292* instance)
  {
    eart((Kernel.LongValueBlock105*) instance);
    return instance;
  }

  internal static unsafe Kernel.NativeBlock040* ReleaseAhwa(Kernel.NativeBlock040* instance)
  {
    ears((Kernel.LongValueBlock117*) instance);
    return instance;
  }

  internal static unsafe void delete(void* pointer, void* place, cz.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, cz.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, rh.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(void* pointer, void* place, abq.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, abq.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ey.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(void* pointer, void* place, aag.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, aag.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// eaxo receives the handle as NativeRecord095 and the same pointer is returned.
  /// </summary>
  internal static unsafe Kernel.KernelHandleAmxq* ReleaseAmxq(Kernel.KernelHandleAmxq* instance)
  {
    eaxo((Kernel.NativeRecord095*) instance);
    return instance;
  }

  internal static unsafe void delete(void* pointer, void* place, ew.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, ew.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(void* pointer, void* place, qs.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, qs.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// eayf receives the handle as NativeRecord0332, and the memory is not freed here.
  /// </summary>
  internal static unsafe Kernel.KernelHandleUrc* ReleaseUrc(Kernel.KernelHandleUrc* instance)
  {
    eayf((Kernel.NativeRecord0332*) instance);
    return instance;
  }

  internal static unsafe void delete(void* pointer, void* place, fs.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, fs.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(void* pointer, void* place, aae.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, aae.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, aeu.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Packs a into bits 24-31, r into 16-23, g into 8-15 and b into 0-7. r, g and b are masked to 8
  /// bits, and bits of a above 8 shift out of the int. For example, r 255, g 128, b 0 and a 255
  /// give 0xFFFF8000, which is -32768 as int, and r 300 keeps only 44.
  /// </summary>
  internal static int PackArgb(int r, int g, int b, int a) => (((r & (int) byte.MaxValue | a << 8) << 8 | g & (int) byte.MaxValue) << 8 | b & (int) byte.MaxValue);

  /// <summary>
  /// eazn receives the handle as Slot085, and the same pointer is returned.
  /// </summary>
  internal static unsafe Kernel.KernelHandleAozb* ReleaseAozb(Kernel.KernelHandleAozb* instance)
  {
    eazn((Kernel.Slot085*) instance);
    return instance;
  }

  internal static unsafe void delete(void* pointer, void* place, br.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, br.__clr_placement_new_t tag) => _Where;

  internal static unsafe void delete(void* pointer, void* place, zw.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, zw.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Curve parameters are taken down by csoh, then 56 bytes are freed when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DisposeCurveParams(Raster.Curves.Params* instance, uint flags)
  {
    csoh(instance);
    if (((int) flags & 1) != 0)
      delete((void*) instance, 56UL);
    return (void*) instance;
  }

  internal static unsafe void delete(void* pointer, void* place, nh.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, nh.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// ebbc receives the handle as NativeBlock0483 and the pointer is returned with its memory still
  /// allocated.
  /// </summary>
  internal static unsafe Kernel.KernelHandleApac* ReleaseApac(Kernel.KernelHandleApac* instance)
  {
    ebbc((Kernel.NativeBlock0483*) instance);
    return instance;
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, sr.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, dr.__clr_placement_new_t tag) => _Where;

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, mj.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Empty placement delete paired with the sg allocation overload below; the caller keeps
  /// ownership of the storage.
  /// </summary>
  internal static unsafe void delete(void* pointer, void* place, sg.__clr_placement_new_t tag)
  {
  }

  internal static unsafe void* AllocatePlacement(ulong size, void* _Where, sg.__clr_placement_new_t tag) => _Where;

  /// <summary>
  /// Placement delete for the fc tag releases nothing, consistent with the other tag overloads.
  /// </summary>
  internal static unsafe void delete(void* pointer, void* place, fc.__clr_placement_new_t tag)
  {
  }
}
