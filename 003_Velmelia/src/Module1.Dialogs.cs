/*
 * Connects native entry points to the managed application. Most methods take an opaque native self
 * pointer, look up a service on Application.Current, and open a dialog, page or command. The rest
 * are thin wrappers that pass native objects to other routines for construction, copying,
 * assignment and teardown. Several groups of distinct native types share one helper by
 * reinterpreting self, so those types must keep the layout that helper expects. Documents cross
 * the boundary as a GCHandle stored in the first eight bytes of an efz slot: SetDocumentHandle or
 * CopyDocumentHandle fills the slot, GetDocumentFromHandle reads it, and FreeDocumentHandle
 * releases and zeroes it, in that order.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using NativeLayouts;
internal partial class Module1 {
/// <summary>
/// Builds a new data source bound to the current application, hands it to the cross-reference
/// strings editor, then disposes it, so the data source lives only for this call.
/// </summary>
internal static unsafe void ShowCrossReferenceStringsEditor(Velmelia.Interop.Persona.anj.__l2.ecj* self)
{
    CrossReferenceStringsEditorDataSource dataSource;
    dataSource = new CrossReferenceStringsEditorDataSource(Application.Current);
    Application.Current.GetService<IUserInterfaceService>().ShowCrossReferenceStringsEditorDialog(dataSource);
    if (dataSource != null) ((IDisposable)dataSource).Dispose();
}
/// <summary>
/// The data source is committed only when ShowDeletePagesDialog returns true. When it returns false
/// the edits are dropped, and Dispose runs in both cases.
/// </summary>
internal static unsafe void ShowDeletePagesDialog2(Velmelia.Interop.Persona.anj.__l2.ecq* self)
{
    DeletePagesDataSource dataSource;
    dataSource = new DeletePagesDataSource(Application.Current);
    if (Application.Current.GetService<IUserInterfaceService>().ShowDeletePagesDialog(dataSource)) dataSource.Commit();
    if (dataSource != null) ((IDisposable)dataSource).Dispose();
}
/// <summary>
/// Like the other one-line show methods here, this looks the service up on Application.Current at
/// call time, so nothing is cached between calls.
/// </summary>
internal static unsafe void ShowOpenTypeDialog2(Velmelia.Interop.Persona.anj.__l2.ecy* self)
{
    Application.Current.GetService<IPanelService>().ShowOpenTypeDialog();
}
internal static unsafe void ShowTextWrapDialog2(Velmelia.Interop.Persona.anj.__l2.ecz* self)
{
    Application.Current.GetService<IPanelService>().ShowTextWrapDialog();
}
internal static unsafe void ShowPreferencesDialog2(Velmelia.Interop.Persona.anj.__l2.eda* self)
{
    Application.Current.GetService<IUserInterfaceService>().ShowPreferencesDialog();
}
/// <summary>
/// Runs document setup through the command object so its CanExecute gate applies; with a null
/// parameter, a false result means nothing happens.
/// </summary>
internal static unsafe void RunDocumentSetupCommand(Velmelia.Interop.Persona.anj.__l2.edb* self)
{
    DocumentSetupCommand command;
    command = new DocumentSetupCommand();
    if (command.CanExecute(null)) command.Execute(null);
}
internal static unsafe void ShowConvertNotesDialog2(Velmelia.Interop.Persona.anj.__l2.edc* self)
{
    Application.Current.GetService<IPanelService>().ShowConvertNotesDialog();
}
internal static unsafe void ShowPreflightPage2(Velmelia.Interop.Persona.anj.__l2.edk* self)
{
    Application.Current.GetService<IUserInterfaceService>().ShowPreflightPage();
}
internal static unsafe void ShowAssistantOptions2(Velmelia.Interop.Persona.anj.__l2.edl* self)
{
    Application.Current.GetService<IUserInterfaceService>().ShowAssistantOptions();
}
/// <summary>
/// Fetches two services: the brush gallery supplies the manager for BrushType.Raster, which is
/// passed to the brush editor together with the flag true.
/// </summary>
internal static unsafe void ShowBrushEditorDialog(Velmelia.Interop.Persona.anj.__l2.edm* self)
{
    IUserInterfaceService userInterfaceService;
    IBrushGalleryService brushGalleryService;
    userInterfaceService = Application.Current.GetService<IUserInterfaceService>();
    brushGalleryService = Application.Current.GetService<IBrushGalleryService>();
    userInterfaceService.ShowBrushEditorDialog(brushGalleryService.GetManager(BrushType.Raster), true);
}
internal static unsafe void ShowDevelopAssistantOptions2(Velmelia.Interop.Persona.anj.__l2.edn* self)
{
    Application.Current.GetService<IUserInterfaceService>().ShowDevelopAssistantOptions();
}
internal static unsafe void ShowBaselineGridManager2(Velmelia.Interop.Persona.anj.__l2.edo* self)
{
    Application.Current.GetService<IPanelService>().ShowBaselineGridManager();
}
internal static unsafe void ShowMachineLearningOptions2(Velmelia.Interop.Persona.anj.__l2.edp* self)
{
    Application.Current.GetService<IUserInterfaceService>().ShowMachineLearningOptions();
}
/// <summary>
/// Opens the new-document dialog on the Home category rather than letting the dialog pick one.
/// </summary>
internal static unsafe void ShowHomeNewDocumentDialog(Velmelia.Interop.Persona.anj.__l2.edq* self)
{
    Application.Current.GetService<IUserInterfaceService>().ShowNewDocumentDialogWithCategory(Velmelia.Interop.Persona.Data.Home.HomePageType.Home);
}
internal static unsafe void ShowSnappingManager2(Velmelia.Interop.Persona.anj.__l2.edr* self)
{
    Application.Current.GetService<IPanelService>().ShowSnappingManager();
}
internal static unsafe void ShowHelpContents(Velmelia.Interop.Persona.anj.__l2.edx* self)
{
    Application.Current.GetService<IUserInterfaceService>().Help();
}
internal static unsafe void ShowHelp2(Velmelia.Interop.Persona.anj.__l2.edy* self)
{
    Application.Current.GetService<IUserInterfaceService>().ShowHelp();
}
/// <summary>
/// Calls SignIn with false directly on the application object, not through a service.
/// </summary>
internal static unsafe void SignInUser(Velmelia.Interop.Persona.anj.__l2.edz* self)
{
    Application.Current.SignIn(false);
}
/// <summary>
/// Flips a studio page: if IsStudioPageSelected reports pageID as selected it is hidden, otherwise
/// it is shown. Selection, not visibility, drives the choice, and if no page service is registered
/// the call does nothing.
/// </summary>
internal static unsafe void ToggleStudioPage(Velmelia.Interop.Persona.anj.__l2.eea* self, uint pageID, [MarshalAs(UnmanagedType.U1)] bool popToRoot)
{
    IPageService pageService;
    pageService = Application.Current.GetService<IPageService>();
    if (pageService != null)
        if (pageService.IsStudioPageSelected(pageID))
            pageService.HideStudioPage(pageID);
        else pageService.ShowStudioPage(pageID);
}
/// <summary>
/// Reports pageID's visibility from the page service, or false when no page service is available,
/// so callers cannot tell a hidden page from a missing service.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool IsStudioPageVisible(Velmelia.Interop.Persona.anj.__l2.eeb* self, uint pageID)
{
    IPageService pageService;
    pageService = Application.Current.GetService<IPageService>();
    if (pageService != null) return (pageService.IsStudioPageVisible(pageID));
    return false;
}
/// <summary>
/// Initializes the controller block by passing self, viewed as dmf, and __pController to garb.
/// CopyController uses the same routine with another block as the source, and ReleaseEef is the
/// matching teardown. Returns self for chaining.
/// </summary>
internal static unsafe Velmelia.Interop.Persona.NativeStructs17.NativeBlock19* ConstructController(Velmelia.Interop.Persona.NativeStructs17.NativeBlock19* self, Kernel.dmf* __pController)
{
    garb((Kernel.dmf*)(self),__pController);
    return self;
}
internal static unsafe void CompleteChoice(Velmelia.Interop.Persona.NativeStructs14.NativeBlock16* self, Affinity.MessageChoice choice)
{
    dgax((cgn*)(self));
}
/// <summary>
/// Initializes the completion-handler block from __onComplete through gapw and returns self;
/// ReleaseEek is the matching teardown.
/// </summary>
internal static unsafe Velmelia.Interop.Persona.NativeStructs14.NativeBlock16* AttachCompletionHandler(Velmelia.Interop.Persona.NativeStructs14.NativeBlock16* self, bmf* __onComplete)
{
    gapw((bmf*)(self),__onComplete);
    return self;
}
/// <summary>
/// Maps the user's choice to a flag: only MessageChoice.OK gives true, every other value gives
/// false. The flag is then passed to dfnu with self viewed as bkx.
/// </summary>
internal static unsafe void SetFlagFromChoice(Velmelia.Interop.Persona.NativeStructs15.NativeBlock17* self, Affinity.MessageChoice choice)
{
    bool returnValue;
    if (choice == Affinity.MessageChoice.OK) returnValue = true;
    else returnValue = false;
    dfnu((bkx*)(self),returnValue);
}
/// <summary>
/// Initializes the callback block from __onComplete through garr; ReleaseEer is the matching
/// teardown.
/// </summary>
internal static unsafe Velmelia.Interop.Persona.NativeStructs15.NativeBlock17* InitializeCallback(Velmelia.Interop.Persona.NativeStructs15.NativeBlock17* self, der* __onComplete)
{
    garr((der*)(self),__onComplete);
    return self;
}
/// <summary>
/// Initializes the block through garp on a Block64Record75 view of self; DestroyEfe runs its
/// teardown.
/// </summary>
internal static unsafe Velmelia.Interop.Persona.NativeStructs16.NativeBlock18* AttachCallbackE(Velmelia.Interop.Persona.NativeStructs16.NativeBlock18* self, Block64Record75* __onComplete)
{
    garp((Block64Record75*)(self),__onComplete);
    return self;
}
/// <summary>
/// Unlike AttachCallbackE, the handler first goes through dfgn, and dfgn's result is what dfjw
/// receives. DestroyEfd is the matching teardown.
/// </summary>
internal static unsafe Velmelia.Interop.Persona.NativeStructs21.NativeBlock23* AttachCallbackD(Velmelia.Interop.Persona.NativeStructs21.NativeBlock23* self, Block64Record75* __onComplete)
{
    dfjw((Block64Record75*)(self),dfgn(__onComplete));
    return self;
}
/// <summary>
/// Each Destroy wrapper reinterprets self as the type its teardown routine expects and returns
/// nothing.
/// </summary>
internal static unsafe void DestroyEaz(NativeBlock072* self)
{
    dfiu((eoq*)(self));
}
internal static unsafe void DestroyEbc(ebc* self)
{
    dfis((eop*)(self));
}
internal static unsafe void DestroyEbg(Block64Record82* self)
{
    dfiq((eon*)(self));
}
internal static unsafe Kernel.ControllerSource* ReleaseCow(Kernel.ControllerSource* self)
{
    dfmu((Kernel.NativeSlot092*)(self));
    return self;
}
internal static unsafe void DestroyEch(Block64Record51* self)
{
    dfin((eol*)(self));
}
internal static unsafe void DestroyEdh(NativeBlock10* self)
{
    dfil((eok*)(self));
}
/// <summary>
/// efl through efq all tear down through dfku by viewing self as ety, so one routine serves six
/// declared types that must share a layout it accepts.
/// </summary>
internal static unsafe void DestroyEfl(efl* self)
{
    dfku((ety*)(self));
}
internal static unsafe void DestroyEfm(efm* self)
{
    dfku((ety*)(self));
}
internal static unsafe void DestroyEfn(efn* self)
{
    dfku((ety*)(self));
}
internal static unsafe void DestroyEfo(efo* self)
{
    dfku((ety*)(self));
}
internal static unsafe void DestroyEfp(efp* self)
{
    dfku((ety*)(self));
}
internal static unsafe void DestroyEfq(efq* self)
{
    dfku((ety*)(self));
}
internal static unsafe Kernel.coy* ReleaseCoy(Kernel.coy* self)
{
    dfmw((Kernel.NativeSlot088*)(self));
    return self;
}
/// <summary>
/// ReleaseEef, ReleaseEek and ReleaseEer tear down the blocks set up by ConstructController,
/// AttachCompletionHandler and InitializeCallback, through dflm, deyq and DestructBase
/// respectively.
/// </summary>
internal static unsafe void ReleaseEef(Velmelia.Interop.Persona.NativeStructs17.NativeBlock19* self)
{
    dflm((Kernel.dmf*)(self));
}
internal static unsafe void ReleaseEek(Velmelia.Interop.Persona.NativeStructs14.NativeBlock16* self)
{
    deyq((bmf*)(self));
}
internal static unsafe void ReleaseEer(Velmelia.Interop.Persona.NativeStructs15.NativeBlock17* self)
{
    DestructBase((der*)(self));
}
internal static unsafe void DestroyEex(Block64Record76* self)
{
    dfih((eoi*)(self));
}
/// <summary>
/// Assignment for efl, efm, efn and efo forwards to dfkv with both pointers viewed as efp, and
/// returns self so calls can chain.
/// </summary>
[SpecialName]
internal static unsafe efl* AssignEfl(efl* self, efl* other)
{
    dfkv((efp*)(self),(efp*)(other));
    return self;
}
[SpecialName]
internal static unsafe efm* AssignEfm(efm* self, efm* other)
{
    dfkv((efp*)(self),(efp*)(other));
    return self;
}
[SpecialName]
internal static unsafe efn* AssignEfn(efn* self, efn* other)
{
    dfkv((efp*)(self),(efp*)(other));
    return self;
}
[SpecialName]
internal static unsafe efo* AssignEfo(efo* self, efo* other)
{
    dfkv((efp*)(self),(efp*)(other));
    return self;
}
/// <summary>
/// DestroyEfc, DestroyEfe and DestroyEfd all reach dfif through an eoh view, although their
/// declared types differ.
/// </summary>
internal static unsafe void DestroyEfc(Block64Record75* self)
{
    dfif((eoh*)(self));
}
/// <summary>
/// efr through efw share dfjr teardown through an esd view of self.
/// </summary>
internal static unsafe void DestroyEfr(efr* self)
{
    dfjr((esd*)(self));
}
internal static unsafe void DestroyEfs(efs* self)
{
    dfjr((esd*)(self));
}
internal static unsafe void DestroyEft(eft* self)
{
    dfjr((esd*)(self));
}
internal static unsafe void DestroyEfu(efu* self)
{
    dfjr((esd*)(self));
}
internal static unsafe void DestroyEfv(efv* self)
{
    dfjr((esd*)(self));
}
internal static unsafe void DestroyEfw(efw* self)
{
    dfjr((esd*)(self));
}
/// <summary>
/// efr through efu assign by calling dfjs on efv views of both operands.
/// </summary>
[SpecialName]
internal static unsafe efr* AssignEfr(efr* self, efr* other)
{
    dfjs((efv*)(self),(efv*)(other));
    return self;
}
[SpecialName]
internal static unsafe efs* AssignEfs(efs* self, efs* other)
{
    dfjs((efv*)(self),(efv*)(other));
    return self;
}
[SpecialName]
internal static unsafe eft* AssignEft(eft* self, eft* other)
{
    dfjs((efv*)(self),(efv*)(other));
    return self;
}
[SpecialName]
internal static unsafe efu* AssignEfu(efu* self, efu* other)
{
    dfjs((efv*)(self),(efv*)(other));
    return self;
}
internal static unsafe void DestroyEfe(Velmelia.Interop.Persona.NativeStructs16.NativeBlock18* self)
{
    dfif((eoh*)(self));
}
internal static unsafe void DestroyEfd(Velmelia.Interop.Persona.NativeStructs21.NativeBlock23* self)
{
    dfif((eoh*)(self));
}
/// <summary>
/// Copy construction for efl, efm and efn uses galj on efo views. The efr, efs and eft copies below
/// use galn on efu views instead.
/// </summary>
internal static unsafe efl* CopyEfl(efl* self, efl* other)
{
    galj((efo*)(self),(efo*)(other));
    return self;
}
internal static unsafe efm* CopyEfm(efm* self, efm* other)
{
    galj((efo*)(self),(efo*)(other));
    return self;
}
internal static unsafe efn* CopyEfn(efn* self, efn* other)
{
    galj((efo*)(self),(efo*)(other));
    return self;
}
internal static unsafe efr* CopyEfr(efr* self, efr* other)
{
    galn((efu*)(self),(efu*)(other));
    return self;
}
internal static unsafe efs* CopyEfs(efs* self, efs* other)
{
    galn((efu*)(self),(efu*)(other));
    return self;
}
internal static unsafe eft* CopyEft(eft* self, eft* other)
{
    galn((efu*)(self),(efu*)(other));
    return self;
}
/// <summary>
/// Recovers the managed Document from the handle stored at the start of self and passes it to the
/// export dialog. The slot must already hold a live handle, set by AttachDocumentHandle.
/// </summary>
internal static unsafe void ShowExportDialog2(aip.__l2.efy* self)
{
    IUserInterfaceService userInterfaceService;
    userInterfaceService = Application.Current.GetService<IUserInterfaceService>();
    userInterfaceService.ShowExportDialog(Module1.GetDocumentFromHandle((efz*)(self)));
}
/// <summary>
/// Gives self its own handle to the document that dfgs(__doc) refers to. The source slot keeps its
/// handle, so each must later be freed on its own.
/// </summary>
internal static unsafe aip.__l2.efy* AttachDocumentHandle(aip.__l2.efy* self, efz* __doc)
{
    Module1.CopyDocumentHandle((efz*)(self),dfgs(__doc));
    return self;
}
/// <summary>
/// Releases the handle that AttachDocumentHandle stored; afterwards the slot reads zero.
/// </summary>
internal static unsafe void ReleaseDocumentHandle(aip.__l2.efy* self)
{
    Module1.FreeDocumentHandle((efz*)(self));
}
/// <summary>
/// Reads the first eight bytes of self as a GCHandle value and returns its Target as a Document. A
/// zero slot, as left by FreeDocumentHandle, makes the conversion to GCHandle throw
/// InvalidOperationException. A target of another type makes the cast throw InvalidCastException.
/// </summary>
[SecuritySafeCritical()]
internal static unsafe Velmelia.Interop.Persona.Document GetDocumentFromHandle(efz* self)
{
    IntPtr handlePointer;
    GCHandle handle;
    handlePointer = (IntPtr)(*((long*)self));
    handle = (GCHandle)(handlePointer);
    return ((Velmelia.Interop.Persona.Document)(handle.Target));
}
/// <summary>
/// Frees the GCHandle in the slot, so the document can be collected once nothing else holds it. It
/// then writes zero so the slot no longer names the freed handle.
/// </summary>
[DebuggerStepThrough()]
[SecurityCritical()]
internal static unsafe void FreeDocumentHandle(efz* self)
{
    IntPtr handlePointer;
    GCHandle handle;
    handlePointer = (IntPtr)(*((long*)self));
    handle = (GCHandle)(handlePointer);
    handle.Free();
    *((long*)self) = (long)(0);
}
/// <summary>
/// Allocates a new handle to the same target as r rather than copying r's value, so self and r own
/// separate handles and freeing one leaves the other valid. Self's previous value is overwritten
/// without being freed, so pair each copy with one FreeDocumentHandle.
/// </summary>
[SpecialName]
internal static unsafe efz* CopyDocumentHandle(efz* self, efz* r)
{
    IntPtr sourcePointer;
    GCHandle sourceHandle;
    IntPtr copyPointer;
    sourcePointer = (IntPtr)(*((long*)r));
    sourceHandle = (GCHandle)(sourcePointer);
    // GCHandle.Alloc with no type argument creates a normal handle, which keeps the document alive
    // until Free is called.
    copyPointer = (IntPtr)(GCHandle.Alloc(sourceHandle.Target));
    *((long*)self) = (long)(copyPointer);
    return self;
}
/// <summary>
/// Stores a new normal handle to t in the slot; each call needs exactly one matching
/// FreeDocumentHandle.
/// </summary>
internal static unsafe efz* SetDocumentHandle(efz* self, Velmelia.Interop.Persona.Document t)
{
    IntPtr handlePointer;
    handlePointer = (IntPtr)(GCHandle.Alloc(t));
    *((long*)self) = (long)(handlePointer);
    return self;
}
/// <summary>
/// Copies the eight-byte value from other into self without calling any helper, so both ends hold
/// the same value afterwards and nothing is duplicated or released.
/// </summary>
[SpecialName]
internal static unsafe Raster.Pool5A.Pool5ABlock1* AssignDoq(Raster.Pool5A.Pool5ABlock1* self, Raster.Pool5A.Pool5ABlock1* other)
{
    *((long*)self) = *((long*)other);
    return self;
}
/// <summary>
/// AssignDrt through AssignDrx, and AssignDyy below, do the same raw eight-byte copy.
/// </summary>
[SpecialName]
internal static unsafe Raster.Pool15A.Pool15ABlock1* AssignDrt(Raster.Pool15A.Pool15ABlock1* self, Raster.Pool15A.Pool15ABlock1* other)
{
    *((long*)self) = *((long*)other);
    return self;
}
[SpecialName]
internal static unsafe Raster.Pool17A.Pool17ABlock1* AssignDru(Raster.Pool17A.Pool17ABlock1* self, Raster.Pool17A.Pool17ABlock1* other)
{
    *((long*)self) = *((long*)other);
    return self;
}
[SpecialName]
internal static unsafe Raster.Pool19A.Pool19ABlock1* AssignDrv(Raster.Pool19A.Pool19ABlock1* self, Raster.Pool19A.Pool19ABlock1* other)
{
    *((long*)self) = *((long*)other);
    return self;
}
[SpecialName]
internal static unsafe Raster.Pool21A.Pool21ABlock1* AssignDrw(Raster.Pool21A.Pool21ABlock1* self, Raster.Pool21A.Pool21ABlock1* other)
{
    *((long*)self) = *((long*)other);
    return self;
}
[SpecialName]
internal static unsafe Raster.Pool23A.Pool23ABlock1* AssignDrx(Raster.Pool23A.Pool23ABlock1* self, Raster.Pool23A.Pool23ABlock1* other)
{
    *((long*)self) = *((long*)other);
    return self;
}
/// <summary>
/// dth, dtj, dtk and dtl all assign through dfsa on dtm views of both operands.
/// </summary>
[SpecialName]
internal static unsafe dth* AssignDth(dth* self, dth* other)
{
    dfsa((dtm*)(self),(dtm*)(other));
    return self;
}
[SpecialName]
internal static unsafe dtj* AssignDtj(dtj* self, dtj* other)
{
    dfsa((dtm*)(self),(dtm*)(other));
    return self;
}
[SpecialName]
internal static unsafe dtk* AssignDtk(dtk* self, dtk* other)
{
    dfsa((dtm*)(self),(dtm*)(other));
    return self;
}
[SpecialName]
internal static unsafe dtl* AssignDtl(dtl* self, dtl* other)
{
    dfsa((dtm*)(self),(dtm*)(other));
    return self;
}
[SpecialName]
internal static unsafe httplib.Layout14.NativeBlock15* AssignDyy(httplib.Layout14.NativeBlock15* self, httplib.Layout14.NativeBlock15* other)
{
    *((long*)self) = *((long*)other);
    return self;
}
/// <summary>
/// From here on, each Destroy wrapper maps one declared type to its own teardown routine, casting
/// self to the parameter type that routine takes.
/// </summary>
internal static unsafe void DestroyEli(Block64Record21* self)
{
    dfrz((fvx*)self);
}
internal static unsafe void DestroyElj(elj* self)
{
    dfrc((frn*)self);
}
internal static unsafe void DestroyElk(NativeBlock03* self)
{
    dfrj((fru*)self);
}
internal static unsafe void DestroyEll(Block64Record19* self)
{
    dfrm((etf*)self);
}
internal static unsafe void DestroyElm(Block64Record17* self)
{
    dfrl((frw*)self);
}
internal static unsafe void DestroyEln(Block64Record18* self)
{
    dfrh((frs*)self);
}
internal static unsafe void DestroyElo(Block64Record20* self)
{
    dfre((frp*)self);
}
internal static unsafe void DestroyElp(NativeBlock05* self)
{
    dfrk((frv*)self);
}
internal static unsafe void DestroyElq(NativeBlock04* self)
{
    dfri((frt*)self);
}
internal static unsafe void DestroyElr(Block64Record15* self)
{
    dfrd((fro*)self);
}
internal static unsafe void DestroyEls(NativeBlock02* self)
{
    dfrg((frr*)self);
}
internal static unsafe void DestroyElt(Block64Record16* self)
{
    dfrf((frq*)self);
}
internal static unsafe void DestroyElu(Block64Record44* self)
{
    dfrq((fsc*)self);
}
internal static unsafe void DestroyElv(elv* self)
{
    dfrr((fsd*)self);
}
internal static unsafe void DestroyElw(elw* self)
{
    dfrx((fvw*)self);
}
internal static unsafe void DestroyElx(elx* self)
{
    dfrp((fsb*)self);
}
internal static unsafe void DestroyEly(Block64Record03* self)
{
    dfro((fsa*)self);
}
internal static unsafe void DestroyElz(elz* self)
{
    dfrn((fry*)self);
}
internal static unsafe void DestroyEma(Block64Record37* self)
{
    dfqj((fqu*)self);
}
internal static unsafe void DestroyEmb(Block64Record25* self)
{
    dfqs((frd*)self);
}
internal static unsafe void DestroyEmc(Block64Record42* self)
{
    dfqk((fqv*)self);
}
internal static unsafe void DestroyEmd(Block64Record28* self)
{
    dfqz((frk*)self);
}
internal static unsafe void DestroyEme(Block64Record78* self)
{
    dfqv((frg*)self);
}
internal static unsafe void DestroyEmf(Block64Record32* self)
{
    dfqr((frc*)self);
}
internal static unsafe void DestroyEmg(Block64Record31* self)
{
    dfqq((frb*)self);
}
internal static unsafe void DestroyEmh(Block64Record33* self)
{
    dfqp((fra*)self);
}
internal static unsafe void DestroyEmi(Block64Record54* self)
{
    dfql((fqw*)self);
}
internal static unsafe void DestroyEmj(Block64Record45* self)
{
    dfqm((fqx*)self);
}
internal static unsafe void DestroyEmk(Block64Record29* self)
{
    dfqy((frj*)self);
}
internal static unsafe void DestroyEml(eml* self)
{
    dfra((frl*)self);
}
internal static unsafe void DestroyEmm(Block64Record13* self)
{
    dfqx((fri*)self);
}
internal static unsafe void DestroyEmn(NativeBlock01* self)
{
    dfqw((frh*)self);
}
/// <summary>
/// Release wrappers run their routine on self and return the same pointer, unlike the void Destroy
/// wrappers.
/// </summary>
internal static unsafe Kernel.dlr* ReleaseDlr(Kernel.dlr* self)
{
    dfpz((Kernel.eoj*)(self));
    return self;
}
internal static unsafe void DestroyEmo(Block64Record58* self)
{
    dfrb((frm*)self);
}
internal static unsafe void DestroyEmp(Block64Record34* self)
{
    dfqu((frf*)self);
}
internal static unsafe void DestroyEmq(Block64Record23* self)
{
    dfqt((fre*)self);
}
internal static unsafe void DestroyEmr(NativeBlock11* self)
{
    dfqo((fqz*)self);
}
internal static unsafe void DestroyEms(NativeBlock64C* self)
{
    dfqn((fqy*)self);
}
internal static unsafe void DestroyEmt(Block64Record14* self)
{
    dfqi((etd*)self);
}
internal static unsafe void DestroyEmu(Block64Record24* self)
{
    dfqh((fqr*)self);
}
internal static unsafe void DestroyEmv(Block64Record41* self)
{
    dfqg((fqq*)self);
}
internal static unsafe void DestroyEmw(Block64Record40* self)
{
    dfqf((fqp*)self);
}
internal static unsafe void DestroyEmx(Block64Record38* self)
{
    dfqe((fqo*)self);
}
internal static unsafe void DestroyEmy(Block64Record71* self)
{
    dfqd((fqn*)self);
}
internal static unsafe void DestroyEna(Block64Record48* self)
{
    dfsb((fwh*)self);
}
internal static unsafe Kernel.SizedRecord116* ReleaseCvo(Kernel.SizedRecord116* self)
{
    dfsc((Kernel.LongValueBlock069*)(self));
    return self;
}
/// <summary>
/// Runs cmvc on self, then frees the 16-byte block only when bit 0 of flags is set. For example,
/// flags 1 tears down and frees, while flags 0 tears down and leaves the memory to the caller. The
/// pointer is returned in both cases; after a free it must not be dereferenced.
/// </summary>
internal static unsafe void* DeleteSyncCallbackHelper(SyncStudiosControllerCallbackHelper* self, uint flags)
{
    cmvc(self);
    if ((flags & 1u) != 0u) delete((void*)self,16ul);
    return (void*)self;
}
/// <summary>
/// Same pattern as DeleteSyncCallbackHelper, with dfkp teardown and a 64-byte block. Flags 3 also
/// frees, since only bit 0 is tested.
/// </summary>
internal static unsafe void* DeleteDnf(NativeDocument* self, uint flags)
{
    dfkp((NativeState*)(self));
    if ((flags & 1u) != 0u) delete((void*)self,64ul);
    return (void*)self;
}
/// <summary>
/// Assigns through dfjn with both operands viewed as dvb, returning self.
/// </summary>
[SpecialName]
internal static unsafe Concurrency.details.Barriers.BarrierState* AssignDvd(Concurrency.details.Barriers.BarrierState* self, Concurrency.details.Barriers.BarrierState* other)
{
    dfjn((dvb*)(self),(dvb*)(other));
    return self;
}
/// <summary>
/// The size passed to delete differs per type: 8 bytes here, 24 for the account identifier, 8 for
/// DeleteCrg and 120 for DeleteGcd.
/// </summary>
internal static unsafe void* DeleteBjl(Kernel.bjl* self, uint flags)
{
    dgcd(self);
    if ((flags & 1u) != 0u) delete((void*)self,8ul);
    return (void*)self;
}
internal static unsafe void* DeleteAccountIdentifier(Affinity.CloudServices.AccountIdentifier* self, uint flags)
{
    dfar(self);
    if ((flags & 1u) != 0u) delete((void*)self,24ul);
    return (void*)self;
}
/// <summary>
/// Copies tag into a local, then hands it with label to dfta on an ety view of self.
/// ConstructEfnFromInPlace does the same for efn.
/// </summary>
internal static unsafe efm* ConstructFromInPlace(efm* self, in_place_t tag, Kernel.NativeLabelHandle* label)
{
    in_place_t tagCopy;
    tagCopy = tag;
    dfta((ety*)(self),tagCopy,label);
    return self;
}
/// <summary>
/// This and the other empty Assign methods copy nothing: self is returned unchanged and other is
/// not read.
/// </summary>
[SpecialName]
internal static unsafe ffk* AssignFfk(ffk* self, ffk* other)
{
    return self;
}
[SpecialName]
internal static unsafe ffr* AssignFfr(ffr* self, ffr* other)
{
    return self;
}
[SpecialName]
internal static unsafe fft* AssignFft(fft* self, fft* other)
{
    return self;
}
[SpecialName]
internal static unsafe fgd* AssignFgd(fgd* self, fgd* other)
{
    return self;
}
[SpecialName]
internal static unsafe fgh* AssignFgh(fgh* self, fgh* other)
{
    return self;
}
[SpecialName]
internal static unsafe ete* AssignEte(ete* self, ete* other)
{
    return self;
}
[SpecialName]
internal static unsafe etg* AssignEtg(etg* self, etg* other)
{
    return self;
}
[SpecialName]
internal static unsafe fgp* AssignFgp(fgp* self, fgp* other)
{
    return self;
}
[SpecialName]
internal static unsafe fgt* AssignFgt(fgt* self, fgt* other)
{
    return self;
}
[SpecialName]
internal static unsafe etn* AssignEtn(etn* self, etn* other)
{
    return self;
}
[SpecialName]
internal static unsafe ets* AssignEts(ets* self, ets* other)
{
    return self;
}
[SpecialName]
internal static unsafe fhh* AssignFhh(fhh* self, fhh* other)
{
    return self;
}
[SpecialName]
internal static unsafe fhu* AssignFhu(fhu* self, fhu* other)
{
    return self;
}
[SpecialName]
internal static unsafe fih* AssignFih(fih* self, fih* other)
{
    return self;
}
[SpecialName]
internal static unsafe fiq* AssignFiq(fiq* self, fiq* other)
{
    return self;
}
/// <summary>
/// Tears down through dfou on a SizedRecord116 view, then frees 8 bytes when bit 0 of flags is set.
/// </summary>
internal static unsafe void* DeleteCrg(Kernel.NativeObject2* self, uint flags)
{
    dfou((Kernel.SizedRecord116*)(self));
    if ((flags & 1u) != 0u) delete((void*)self,8ul);
    return (void*)self;
}
/// <summary>
/// Lock-token and job-handle assignment both go through dfav, reinterpreting the operands as
/// cancellation_token_source.
/// </summary>
[SpecialName]
internal static unsafe Concurrency.details.Locks.LockToken* AssignDvq(Concurrency.details.Locks.LockToken* self, Concurrency.details.Locks.LockToken* other)
{
    dfav((Concurrency.cancellation_token_source*)(self),(Concurrency.cancellation_token_source*)(other));
    return self;
}
[SpecialName]
internal static unsafe Concurrency.Jobs.JobHandle* AssignDuw(Concurrency.Jobs.JobHandle* self, Concurrency.Jobs.JobHandle* other)
{
    dfav((Concurrency.cancellation_token_source*)(self),(Concurrency.cancellation_token_source*)(other));
    return self;
}
[SpecialName]
internal static unsafe fev* AssignFev(fev* self, fev* other)
{
    return self;
}
[SpecialName]
internal static unsafe ffn* AssignFfn(ffn* self, ffn* other)
{
    return self;
}
[SpecialName]
internal static unsafe fcy* AssignFcy(fcy* self, fcy* other)
{
    return self;
}
/// <summary>
/// ejf, ejl and erd are all built by dfsg on an eje view, with value and context passed through
/// unchanged.
/// </summary>
internal static unsafe ejf* ConstructEjf(ejf* self, ffo* value, fxh* context)
{
    dfsg((eje*)(self),value,context);
    return self;
}
internal static unsafe ejl* ConstructEjl(ejl* self, ffo* value, fxh* context)
{
    dfsg((eje*)(self),value,context);
    return self;
}
internal static unsafe erd* ConstructErd(erd* self, ffo* value, fxh* context)
{
    dfsg((eje*)(self),value,context);
    return self;
}
[SpecialName]
internal static unsafe ffq* AssignFfq(ffq* self, ffq* other)
{
    return self;
}
[SpecialName]
internal static unsafe fgz* AssignFgz(fgz* self, fgz* other)
{
    return self;
}
[SpecialName]
internal static unsafe fhc* AssignFhc(fhc* self, fhc* other)
{
    return self;
}
[SpecialName]
internal static unsafe fhf* AssignFhf(fhf* self, fhf* other)
{
    return self;
}
[SpecialName]
internal static unsafe fip* AssignFip(fip* self, fip* other)
{
    return self;
}
[SpecialName]
internal static unsafe fit* AssignFit(fit* self, fit* other)
{
    return self;
}
internal static unsafe efn* ConstructEfnFromInPlace(efn* self, in_place_t tag, Kernel.NativeLabelHandle* label)
{
    in_place_t tagCopy;
    tagCopy = tag;
    dfta((ety*)(self),tagCopy,label);
    return self;
}
/// <summary>
/// ReturnBvu and ReturnCjf give back self without reading or changing it.
/// </summary>
internal static unsafe NativeRecord0583* ReturnBvu(NativeRecord0583* self)
{
    return self;
}
internal static unsafe cjf* ReturnCjf(cjf* self)
{
    return self;
}
/// <summary>
/// Copying the controller block and the eeg and eeh blocks all calls garb with dmf views, the same
/// routine ConstructController uses.
/// </summary>
[SpecialName]
internal static unsafe Velmelia.Interop.Persona.NativeStructs17.NativeBlock19* CopyController(Velmelia.Interop.Persona.NativeStructs17.NativeBlock19* self, Velmelia.Interop.Persona.NativeStructs17.NativeBlock19* other)
{
    garb((Kernel.dmf*)(self),(Kernel.dmf*)(other));
    return self;
}
[SpecialName]
internal static unsafe Velmelia.Interop.Persona.NativeStructs01.NativeBlock01* CopyEeg(Velmelia.Interop.Persona.NativeStructs01.NativeBlock01* self, Velmelia.Interop.Persona.NativeStructs01.NativeBlock01* other)
{
    garb((Kernel.dmf*)(self),(Kernel.dmf*)(other));
    return self;
}
[SpecialName]
internal static unsafe Velmelia.Interop.Persona.NativeStructs03.NativeBlock03* CopyEeh(Velmelia.Interop.Persona.NativeStructs03.NativeBlock03* self, Velmelia.Interop.Persona.NativeStructs03.NativeBlock03* other)
{
    garb((Kernel.dmf*)(self),(Kernel.dmf*)(other));
    return self;
}
/// <summary>
/// Calls cjzz on self, then frees the 120-byte block only when bit 0 of flags is set; the pointer
/// is returned either way.
/// </summary>
internal static unsafe void* DeleteGcd(NativeBlock120F* self, uint flags)
{
    Module1.cjzz(self);
    if ((flags & 1u) != 0u) delete((void*)self,120ul);
    return (void*)self;
}
}
