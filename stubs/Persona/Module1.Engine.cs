// Stands in for the native engine (Persona): the Module1 entry points that the interop layer calls
// and that no file of the part defines. The engine is not rebuilt here: each call does nothing and
// returns the default value; @new and delete take and free zeroed memory; a switch that one entry
// point sets and another reads back (dmra/dmrb) keeps what it is set to.

internal partial class Module1
{
    internal static unsafe void delete(void* A_0, ulong A_1)
    { global::System.Runtime.InteropServices.NativeMemory.Free(A_0); }

    /// <summary>
    /// The size is cast to nuint and handed to NativeMemory.AllocZeroed, which throws
    /// OutOfMemoryException when it cannot allocate rather than returning null. A size of 0 still
    /// yields a pointer that must go back through delete. Unlike C++ operator new, which leaves the
    /// bytes unset, every byte arrives as 0. A field read before anything writes it therefore reads
    /// 0 here.
    /// </summary>
    internal static unsafe void* @new(ulong A_0)
    { return global::System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)A_0); }

    internal static unsafe void AddReference(void* A_0)
    {}

    internal static unsafe void AssignNativeLabel(void* A_0, void* A_1, int A_2)
    {}

    internal static unsafe void AttachController(void* A_0, void* A_1)
    {}

    internal static unsafe global::Book.BookCollection* bookCollectionGet()
    { return default; }

    internal static unsafe int bookCollectionGetBookCount(void* A_0)
    { return default; }

    internal static unsafe void bookCollectionSetUpdateCrossReferencesBeforeOutput(void* A_0, bool A_1)
    {}

    internal static unsafe void bookCollectionSetUpdateEndnotesBeforeOutput(void* A_0, bool A_1)
    {}

    internal static unsafe void bookCollectionSetUpdateIndexBeforeOutput(void* A_0, bool A_1)
    {}

    internal static unsafe void bookCollectionSetUpdateNumbersBeforeOutput(void* A_0, bool A_1)
    {}

    internal static unsafe void bookCollectionSetUpdatePageNumbersAutomatically(void* A_0, bool A_1)
    {}

    internal static unsafe void bookCollectionSetUpdateTocsBeforeOutput(void* A_0, bool A_1)
    {}

    internal static unsafe void bsdt(void* A_0, int A_1)
    {}

    internal static unsafe void cjzz(void* A_0)
    {}

    internal static unsafe void cmvc(void* A_0)
    {}

    internal static unsafe void ConstructBlock8Record32(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record37(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record38(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record39(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record40(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record41(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record42(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record43(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record44(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record45(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record46(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record48(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructBlock8Record55(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructNativeRecord0362(void* A_0)
    {}

    internal static unsafe void ConstructRecordABase(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ConstructRecordBBase(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe global::Raster.Curves.Params* CopyConstructCurvesParams(void* A_0, void* A_1)
    { return default; }

    internal static unsafe void CopyNativeBuffer642(void* A_0, void* A_1)
    {}

    internal static unsafe global::Kernel.NativeFormatData* CopyNativeFormatData(void* A_0, void* A_1)
    { return default; }

    internal static unsafe void CopyNativeHandle6(void* A_0, void* A_1)
    {}

    internal static unsafe global::Kernel.NativeRecord133* CopyNativeRecord(void* A_0, void* A_1)
    { return default; }

    internal static unsafe void CopyNativeReference(void* A_0, void* A_1)
    {}

    internal static unsafe void CopyNativeSlot3(void* A_0, void* A_1)
    {}

    internal static unsafe void csoh(void* A_0)
    {}

    internal static unsafe void csoj(void* A_0)
    {}

    internal static unsafe void cszu(void* A_0)
    {}

    internal static unsafe void cszx(void* A_0, void* A_1)
    {}

    internal static unsafe void cthq(void* A_0, void* A_1)
    {}

    internal static unsafe void ctii(void* A_0)
    {}

    internal static unsafe void ctkw(void* A_0)
    {}

    internal static unsafe void ctsz(void* A_0, void* A_1)
    {}

    internal static unsafe void* cwhz()
    { return default; }

    internal static unsafe void cwoe(void* A_0)
    {}

    internal static unsafe global::DeviceContext* cwoj(void* A_0, bool A_1)
    { return default; }

    internal static unsafe void cxag(void* A_0, void* A_1)
    {}

    internal static unsafe string ddfd(void* A_0)
    { return default; }

    internal static unsafe void DeleteDC(void* A_0)
    {}

    internal static unsafe void* desr()
    { return default; }

    internal static unsafe void DestroyAssetIdContents(void* A_0)
    {}

    internal static unsafe void DestroyBlob49(void* A_0)
    {}

    internal static unsafe void DestroyBlob66(void* A_0)
    {}

    internal static unsafe void DestroyBlob69(void* A_0)
    {}

    internal static unsafe void DestroyFontTreeLeafContents(void* A_0)
    {}

    internal static unsafe void DestroyImageAssetPreload(void* A_0)
    {}

    internal static unsafe void DestroyLayoutBlock16C(void* A_0)
    {}

    internal static unsafe void DestroyMslBuffer(void* A_0)
    {}

    internal static unsafe void DestroyNativeBlock041(void* A_0)
    {}

    internal static unsafe void DestroyNativeBlock072(void* A_0)
    {}

    internal static unsafe void DestroyNativeBlock564(void* A_0)
    {}

    internal static unsafe void DestroyNativeBlock613(void* A_0)
    {}

    internal static unsafe void DestroyNativeBlock662(void* A_0)
    {}

    internal static unsafe void DestroyNativeBuffer(void* A_0)
    {}

    internal static unsafe void DestroyNativeBuffer64Base(void* A_0)
    {}

    internal static unsafe void DestroyNativeBufferView(void* A_0)
    {}

    internal static unsafe void DestroyNativeFormatData(void* A_0)
    {}

    internal static unsafe void DestroyNativeHandle6(void* A_0)
    {}

    internal static unsafe void DestroyNativeLabel(void* A_0)
    {}

    internal static unsafe void DestroyNativeLongRecord08(void* A_0)
    {}

    internal static unsafe void DestroyNativeRecord(void* A_0)
    {}

    internal static unsafe void DestroyNativeRecord16(void* A_0)
    {}

    internal static unsafe void DestroyNativeRecord24(void* A_0)
    {}

    internal static unsafe void DestroyNativeRecord24B(void* A_0)
    {}

    internal static unsafe void DestroyNativeRecord24C(void* A_0)
    {}

    internal static unsafe void DestroyNativeRecord32(void* A_0)
    {}

    internal static unsafe void DestroyNativeRecord72A(void* A_0)
    {}

    internal static unsafe void DestroyNativeRecord72B(void* A_0)
    {}

    internal static unsafe void DestroyNativeRecordContents(void* A_0)
    {}

    internal static unsafe void DestroyNativeRecordRBase(void* A_0)
    {}

    internal static unsafe void DestroyNativeSlot3(void* A_0)
    {}

    internal static unsafe void DestroyOpaqueBlock91(void* A_0)
    {}

    internal static unsafe void DestroyReferenceRecord8(void* A_0)
    {}

    internal static unsafe void DestroyReferenceRecord8B(void* A_0)
    {}

    internal static unsafe void DestroyRemoteInferenceModelContents(void* A_0)
    {}

    internal static unsafe void DestroySegmentationBase(void* A_0)
    {}

    internal static unsafe void DestroyStyleCollectionRef(void* A_0)
    {}

    internal static unsafe void DestroySubmissionSpecContents(void* A_0)
    {}

    internal static unsafe void DestructCurvesParams(void* A_0)
    {}

    internal static unsafe void DestructExportCallbackHelper(void* A_0)
    {}

    internal static unsafe void DestructExportFileType(void* A_0)
    {}

    internal static unsafe void DestructPlateSolvingCallbackHelper(void* A_0)
    {}

    internal static unsafe void DestructRecord8A(void* A_0)
    {}

    internal static unsafe void DestructRecord8B(void* A_0)
    {}

    internal static unsafe void DestructRecord8C(void* A_0)
    {}

    internal static unsafe void desz(void* A_0)
    {}

    internal static unsafe void DetachController(void* A_0, void* A_1)
    {}

    internal static unsafe void deth(void* A_0)
    {}

    internal static unsafe void deth(void* A_0, void* A_1)
    {}

    internal static unsafe void dett(void* A_0)
    {}

    internal static unsafe void detu(void* A_0)
    {}

    internal static unsafe void devp(void* A_0)
    {}

    internal static unsafe bool deyc(uint A_0, void* A_1)
    { return default; }

    internal static unsafe void deyo(void* A_0)
    {}

    internal static unsafe void deyq(void* A_0)
    {}

    internal static unsafe bool dfad(void* A_0)
    { return default; }

    internal static unsafe void dfar(void* A_0)
    {}

    internal static unsafe void dfav(void* A_0, void* A_1)
    {}

    internal static unsafe void* dfcm(void* A_0)
    { return default; }

    internal static unsafe void* dfgn(void* A_0)
    { return default; }

    internal static unsafe global::efz* dfgs(void* A_0)
    { return default; }

    internal static unsafe void dfif(void* A_0)
    {}

    internal static unsafe void dfih(void* A_0)
    {}

    internal static unsafe void dfil(void* A_0)
    {}

    internal static unsafe void dfin(void* A_0)
    {}

    internal static unsafe void dfiq(void* A_0)
    {}

    internal static unsafe void dfis(void* A_0)
    {}

    internal static unsafe void dfiu(void* A_0)
    {}

    internal static unsafe void dfjn(void* A_0, void* A_1)
    {}

    internal static unsafe void dfjr(void* A_0)
    {}

    internal static unsafe void dfjs(void* A_0, void* A_1)
    {}

    internal static unsafe void dfjw(void* A_0, void* A_1)
    {}

    internal static unsafe void dfkp(void* A_0)
    {}

    internal static unsafe void dfku(void* A_0)
    {}

    internal static unsafe void dfkv(void* A_0, void* A_1)
    {}

    internal static unsafe void dflm(void* A_0)
    {}

    internal static unsafe void dfmb(void* A_0)
    {}

    internal static unsafe void dfmu(void* A_0)
    {}

    internal static unsafe void dfmw(void* A_0)
    {}

    internal static unsafe global::NativeLayouts.NativeDocument* dfnt(void* A_0, void* A_1)
    { return default; }

    internal static unsafe void dfnu(void* A_0, bool A_1)
    {}

    internal static unsafe void dfou(void* A_0)
    {}

    internal static unsafe void dfpa(void* A_0)
    {}

    internal static unsafe void dfpz(void* A_0)
    {}

    internal static unsafe void dfqd(void* A_0)
    {}

    internal static unsafe void dfqe(void* A_0)
    {}

    internal static unsafe void dfqf(void* A_0)
    {}

    internal static unsafe void dfqg(void* A_0)
    {}

    internal static unsafe void dfqh(void* A_0)
    {}

    internal static unsafe void dfqi(void* A_0)
    {}

    internal static unsafe void dfqj(void* A_0)
    {}

    internal static unsafe void dfqk(void* A_0)
    {}

    internal static unsafe void dfql(void* A_0)
    {}

    internal static unsafe void dfqm(void* A_0)
    {}

    internal static unsafe void dfqn(void* A_0)
    {}

    internal static unsafe void dfqo(void* A_0)
    {}

    internal static unsafe void dfqp(void* A_0)
    {}

    internal static unsafe void dfqq(void* A_0)
    {}

    internal static unsafe void dfqr(void* A_0)
    {}

    internal static unsafe void dfqs(void* A_0)
    {}

    internal static unsafe void dfqt(void* A_0)
    {}

    internal static unsafe void dfqu(void* A_0)
    {}

    internal static unsafe void dfqv(void* A_0)
    {}

    internal static unsafe void dfqw(void* A_0)
    {}

    internal static unsafe void dfqx(void* A_0)
    {}

    internal static unsafe void dfqy(void* A_0)
    {}

    internal static unsafe void dfqz(void* A_0)
    {}

    internal static unsafe void dfra(void* A_0)
    {}

    internal static unsafe void dfrb(void* A_0)
    {}

    internal static unsafe void dfrc(void* A_0)
    {}

    internal static unsafe void dfrd(void* A_0)
    {}

    internal static unsafe void dfre(void* A_0)
    {}

    internal static unsafe void dfrf(void* A_0)
    {}

    internal static unsafe void dfrg(void* A_0)
    {}

    internal static unsafe void dfrh(void* A_0)
    {}

    internal static unsafe void dfri(void* A_0)
    {}

    internal static unsafe void dfrj(void* A_0)
    {}

    internal static unsafe void dfrk(void* A_0)
    {}

    internal static unsafe void dfrl(void* A_0)
    {}

    internal static unsafe void dfrm(void* A_0)
    {}

    internal static unsafe void dfrn(void* A_0)
    {}

    internal static unsafe void dfro(void* A_0)
    {}

    internal static unsafe void dfrp(void* A_0)
    {}

    internal static unsafe void dfrq(void* A_0)
    {}

    internal static unsafe void dfrr(void* A_0)
    {}

    internal static unsafe void dfrx(void* A_0)
    {}

    internal static unsafe void dfrz(void* A_0)
    {}

    internal static unsafe void dfsa(void* A_0, void* A_1)
    {}

    internal static unsafe void dfsb(void* A_0)
    {}

    internal static unsafe void dfsc(void* A_0)
    {}

    internal static unsafe void dfsg(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dfta(void* A_0, object A_1, void* A_2)
    {}

    internal static unsafe void dgax(void* A_0)
    {}

    internal static unsafe void dgbo(void* A_0)
    {}

    internal static unsafe void dgbu(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dgca(void* A_0)
    {}

    internal static unsafe void dgcd(void* A_0)
    {}

    internal static unsafe void dgcg(void* A_0)
    {}

    internal static unsafe global::AssistantOptions* dggp(void* A_0)
    { return default; }

    internal static unsafe void dgip(void* A_0)
    {}

    internal static unsafe void dgkn(void* A_0)
    {}

    internal static unsafe void dgkp(void* A_0)
    {}

    // The caller of dgks/dgkt (the generative image data source) reads no pointer: it only asks
    // whether the account may run inference, which the stand-in refuses.
    internal static nint dgks()
    { return default; }

    internal static bool dgkt(nint A_0)
    { return false; }

    internal static unsafe global::Kernel.NativeLabelHandle* dgoq(void* A_0)
    { return default; }

    internal static unsafe global::Story.StyleType dgoz(void* A_0)
    { return default; }

    internal static unsafe void dgqv(void* A_0, void* A_1)
    {}

    internal static unsafe void dgst(void* A_0)
    {}

    internal static unsafe void* dgsu(void* A_0)
    { return default; }

    internal static unsafe void dgsv(void* A_0)
    {}

    internal static unsafe void dgvc(void* A_0)
    {}

    internal static unsafe void dgwf(void* A_0)
    {}

    internal static unsafe void dgxc(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dgxd(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dgxe(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dgxf(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dgxg(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dgxh(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dgxi(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dgxj(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dgxk(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dgxl(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dgyf(void* A_0, void* A_1)
    {}

    internal static unsafe void dhba(void* A_0)
    {}

    internal static unsafe void* dhbl(void* A_0)
    { return default; }

    internal static unsafe global::Affinity.NativeNode* dhjp(void* A_0)
    { return default; }

    internal static unsafe bool dhpb(void* A_0, void* A_1)
    { return default; }

    internal static unsafe void dhpq(void* A_0)
    {}

    internal static unsafe void* dhvn(void* A_0)
    { return default; }

    internal static unsafe void dhxc(void* A_0)
    {}

    internal static unsafe void dhxj(void* A_0, void* A_1)
    {}

    internal static unsafe void dhxk(void* A_0)
    {}

    internal static unsafe void dhxl(void* A_0, void* A_1)
    {}

    internal static unsafe void* dhxm(void* A_0, ulong A_1)
    { return default; }

    internal static unsafe uint dhxn(void* A_0)
    { return default; }

    internal static unsafe global::Scripting.LogHistoryView* dhxv(void* A_0)
    { return default; }

    internal static unsafe global::Velmelia.Interop.Persona.Data.NativeLayouts.MslBufferHandle* dhxw(void* A_0)
    { return default; }

    internal static unsafe void dhxy(void* A_0)
    {}

    internal static unsafe void dhxz(void* A_0)
    {}

    internal static unsafe void diht(void* A_0)
    {}

    internal static unsafe void diin(void* A_0)
    {}

    internal static unsafe void dijd(void* A_0)
    {}

    internal static unsafe void dijg(void* A_0)
    {}

    internal static unsafe void diky(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dilc(void* A_0)
    {}

    internal static unsafe void dild(void* A_0)
    {}

    internal static unsafe void dile(void* A_0)
    {}

    internal static unsafe void dilf(void* A_0)
    {}

    internal static unsafe void dilg(void* A_0)
    {}

    internal static unsafe void dili(void* A_0)
    {}

    internal static unsafe void dilk(void* A_0)
    {}

    internal static unsafe void dinz(void* A_0)
    {}

    internal static unsafe void dipk(void* A_0)
    {}

    internal static unsafe void dipl(void* A_0)
    {}

    internal static unsafe void dito(void* A_0)
    {}

    internal static unsafe void diwh(void* A_0)
    {}

    internal static unsafe void dizs(void* A_0, void* A_1)
    {}

    internal static unsafe void dizu(void* A_0)
    {}

    internal static unsafe void dizy(void* A_0)
    {}

    internal static unsafe void djac(void* A_0, void* A_1)
    {}

    internal static unsafe void djad(void* A_0)
    {}

    internal static unsafe void djag(void* A_0)
    {}

    internal static unsafe void djeg(void* A_0)
    {}

    internal static unsafe void djkq(void* A_0)
    {}

    internal static unsafe void djnf(void* A_0)
    {}

    internal static unsafe global::Block8A* djpq(void* A_0)
    { return default; }

    internal static unsafe global::Block8C* djpt(void* A_0)
    { return default; }

    internal static unsafe void djqi(void* A_0)
    {}

    internal static unsafe void djqw(void* A_0)
    {}

    internal static unsafe void djqx(void* A_0, void* A_1)
    {}

    internal static unsafe void djrd(void* A_0)
    {}

    internal static unsafe void dkhv(void* A_0)
    {}

    internal static unsafe void dknw(void* A_0)
    {}

    internal static unsafe void dkpn(void* A_0)
    {}

    internal static unsafe void dksr(void* A_0)
    {}

    internal static unsafe void dkss(void* A_0)
    {}

    internal static unsafe void dkst(void* A_0)
    {}

    internal static unsafe void dktc(void* A_0)
    {}

    internal static unsafe void dkvf(void* A_0)
    {}

    internal static unsafe void dkyq(void* A_0)
    {}

    internal static unsafe void dlbt(void* A_0)
    {}

    internal static unsafe void dlep(void* A_0, int A_1)
    {}

    internal static unsafe int dler(void* A_0)
    { return default; }

    internal static unsafe int dlfc(void* A_0)
    { return default; }

    internal static unsafe void dlli(void* A_0)
    {}

    internal static unsafe void dllm(void* A_0)
    {}

    internal static unsafe void dlne(void* A_0)
    {}

    internal static unsafe void dlpe(void* A_0, void* A_1)
    {}

    internal static unsafe void dlpf(void* A_0)
    {}

    internal static unsafe void dlpx(void* A_0, bool A_1)
    {}

    internal static unsafe void dlpz(void* A_0, bool A_1)
    {}

    internal static unsafe bool dlqa(void* A_0)
    { return default; }

    internal static unsafe bool dlqb(void* A_0)
    { return default; }

    internal static unsafe void dlth(void* A_0, global::Affinity.SaveLocationType A_1)
    {}

    internal static unsafe void dlti(void* A_0, bool A_1)
    {}

    internal static unsafe void dltp(void* A_0, bool A_1)
    {}

    internal static unsafe void dltq(void* A_0)
    {}

    internal static unsafe void dltr(void* A_0)
    {}

    internal static unsafe void dltt(void* A_0)
    {}

    internal static unsafe bool dluc(void* A_0)
    { return default; }

    internal static unsafe void dmag(void* A_0)
    {}

    internal static unsafe void* dmcq(void* A_0)
    { return default; }

    internal static unsafe void dmew(void* A_0, void* A_1)
    {}

    internal static unsafe void dmge(void* A_0)
    {}

    internal static unsafe void dmgf(void* A_0, void* A_1)
    {}

    internal static unsafe void dmgi(void* A_0)
    {}

    internal static unsafe void dmgj(void* A_0)
    {}

    internal static unsafe void dmgn(void* A_0)
    {}

    internal static unsafe void dmhf(void* A_0, void* A_1)
    {}

    internal static unsafe void dmja(void* A_0)
    {}

    internal static unsafe void dmjn(void* A_0)
    {}

    internal static unsafe void dmkj(void* A_0)
    {}

    internal static unsafe void dmkm(void* A_0, void* A_1)
    {}

    internal static unsafe void dmky(void* A_0)
    {}

    internal static unsafe void dmlu(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dmlx(void* A_0, object A_1, void* A_2)
    {}

    internal static unsafe void dmly(void* A_0, object A_1, void* A_2)
    {}

    internal static unsafe void dmlz(void* A_0, object A_1, void* A_2)
    {}

    internal static unsafe void dmma(void* A_0, object A_1, void* A_2)
    {}

    internal static unsafe void dmmc(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dmmd(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dmme(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dmmh(void* A_0, object A_1, void* A_2)
    {}

    internal static unsafe void dmmi(void* A_0, object A_1, void* A_2)
    {}

    internal static unsafe void dmmj(void* A_0)
    {}

    internal static unsafe void dmmk(void* A_0)
    {}

    internal static unsafe void dmml(void* A_0)
    {}

    internal static unsafe void dmmm(void* A_0)
    {}

    internal static unsafe void dmmn(void* A_0)
    {}

    internal static unsafe void dmmo(void* A_0)
    {}

    internal static unsafe void dmmp(void* A_0)
    {}

    internal static unsafe void dmmq(void* A_0)
    {}

    internal static unsafe void dmmr(void* A_0)
    {}

    internal static unsafe void dmms(void* A_0)
    {}

    internal static unsafe void dmnt(void* A_0)
    {}

    internal static unsafe double dmqx()
    { return default; }

    // The engine-wide switch that dmra sets and dmrb reads back.
    private static bool s_dmrb;

    internal static unsafe void dmra(bool A_0)
    { s_dmrb = A_0; }

    internal static unsafe bool dmrb()
    { return s_dmrb; }

    internal static unsafe void dmrm(void* A_0)
    {}

    internal static unsafe void dmrn(void* A_0)
    {}

    internal static unsafe void dmro(void* A_0)
    {}

    internal static unsafe void dmtp(void* A_0)
    {}

    internal static unsafe void dmtq(void* A_0)
    {}

    internal static unsafe void dmtr(void* A_0)
    {}

    internal static unsafe void dmts(void* A_0)
    {}

    internal static unsafe void dmuq(void* A_0, void* A_1)
    {}

    internal static unsafe void dmuu(void* A_0)
    {}

    internal static unsafe void dmwn(void* A_0)
    {}

    internal static unsafe void dmzm(void* A_0)
    {}

    internal static unsafe void dmzn(void* A_0)
    {}

    internal static unsafe void dmzo(void* A_0)
    {}

    internal static unsafe void dndj(void* A_0)
    {}

    internal static unsafe void dndk(void* A_0)
    {}

    internal static unsafe void dndm(void* A_0)
    {}

    internal static unsafe void dnek(void* A_0)
    {}

    internal static unsafe void dnim(void* A_0)
    {}

    internal static unsafe void dnio(void* A_0)
    {}

    internal static unsafe void dniq(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dnir(void* A_0)
    {}

    internal static unsafe void dnis(void* A_0, void* A_1)
    {}

    internal static unsafe void dnjc(void* A_0)
    {}

    internal static unsafe void dnjw(void* A_0)
    {}

    internal static unsafe void dnjy(void* A_0)
    {}

    internal static unsafe void dnjz(void* A_0)
    {}

    internal static unsafe void dnle(void* A_0)
    {}

    internal static unsafe void dnls(void* A_0)
    {}

    internal static unsafe void dnty(void* A_0, object A_1, void* A_2)
    {}

    internal static unsafe void dnuy(void* A_0)
    {}

    internal static unsafe void dnxh(void* A_0)
    {}

    internal static unsafe void dnzb(void* A_0)
    {}

    internal static unsafe void dnze(void* A_0)
    {}

    internal static unsafe void dnzv(void* A_0)
    {}

    internal static unsafe void dobx(void* A_0)
    {}

    internal static unsafe void dodd(void* A_0)
    {}

    internal static unsafe void dofk(void* A_0)
    {}

    internal static unsafe void dofm(void* A_0)
    {}

    internal static unsafe void dojf(void* A_0)
    {}

    internal static unsafe bool? donx()
    { return default; }

    internal static unsafe void dony(bool A_0)
    {}

    internal static unsafe uint dooy(void* A_0)
    { return default; }

    internal static unsafe void doqj(void* A_0)
    {}

    internal static unsafe void doqp(void* A_0)
    {}

    internal static unsafe void dori(void* A_0)
    {}

    internal static unsafe void* dote(void* A_0)
    { return default; }

    internal static unsafe void dotm(void* A_0)
    {}

    internal static unsafe int dotw(void* A_0)
    { return default; }

    internal static unsafe void dotz(void* A_0)
    {}

    internal static unsafe void doxr(void* A_0)
    {}

    internal static unsafe void doym(void* A_0)
    {}

    internal static unsafe void doyo(void* A_0)
    {}

    internal static unsafe int* dpbu(void* A_0, ulong A_1)
    { return default; }

    internal static unsafe ulong dpbv(void* A_0)
    { return default; }

    internal static unsafe void dpct(void* A_0)
    {}

    internal static unsafe void dpcu(void* A_0)
    {}

    internal static unsafe void dpea(void* A_0)
    {}

    internal static unsafe void dpfp(void* A_0)
    {}

    internal static unsafe void dpfq(void* A_0)
    {}

    internal static unsafe void dpfs(void* A_0)
    {}

    internal static unsafe void dpkb(void* A_0)
    {}

    internal static unsafe void dpkc(void* A_0)
    {}

    internal static unsafe void dpkl(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dpos(void* A_0)
    {}

    internal static unsafe void dppi(void* A_0)
    {}

    internal static unsafe void dppr(void* A_0)
    {}

    internal static unsafe void dpqk(void* A_0)
    {}

    internal static unsafe void dpqn(void* A_0)
    {}

    internal static unsafe void dpqu(void* A_0)
    {}

    internal static unsafe void dpri(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dprj(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dprk(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dprl(void* A_0)
    {}

    internal static unsafe void dprm(void* A_0)
    {}

    internal static unsafe void dprn(void* A_0)
    {}

    internal static unsafe void dpsq(void* A_0)
    {}

    internal static unsafe void dptb(void* A_0)
    {}

    internal static unsafe void dptc(void* A_0)
    {}

    internal static unsafe void dptd(void* A_0)
    {}

    internal static unsafe void dpxh(void* A_0)
    {}

    internal static unsafe void dpza(void* A_0)
    {}

    internal static unsafe void dqac(void* A_0)
    {}

    internal static unsafe void dqak(void* A_0)
    {}

    internal static unsafe global::PackageManagerInfo* dqbf(void* A_0)
    { return default; }

    internal static unsafe void dqdh(void* A_0)
    {}

    internal static unsafe void dqfu(void* A_0)
    {}

    internal static unsafe void dqlb(void* A_0)
    {}

    internal static unsafe void dqly(void* A_0)
    {}

    internal static unsafe void dqmd(void* A_0)
    {}

    internal static unsafe void dqme(void* A_0)
    {}

    internal static unsafe void dqmf(void* A_0)
    {}

    internal static unsafe void dqna(void* A_0)
    {}

    internal static unsafe void dqqd(void* A_0)
    {}

    internal static unsafe void dqqo(void* A_0)
    {}

    internal static unsafe void dqqw(void* A_0, ulong A_1, void* A_2)
    {}

    internal static unsafe void dqqy(void* A_0, void* A_1)
    {}

    internal static unsafe void dqqz(void* A_0, void* A_1)
    {}

    internal static unsafe void dqsk(void* A_0)
    {}

    internal static unsafe void dqwn(void* A_0)
    {}

    internal static unsafe void dqwv(void* A_0)
    {}

    internal static unsafe bool drbq(void* A_0)
    { return default; }

    internal static unsafe bool drbr(void* A_0)
    { return default; }

    internal static unsafe bool drbv(void* A_0)
    { return default; }

    internal static unsafe bool drcm(void* A_0)
    { return default; }

    internal static unsafe bool drcn(void* A_0)
    { return default; }

    internal static unsafe bool drco(void* A_0)
    { return default; }

    internal static unsafe void drfm(void* A_0)
    {}

    internal static unsafe void drfn(void* A_0)
    {}

    internal static unsafe void drni(void* A_0)
    {}

    internal static unsafe void drry(void* A_0)
    {}

    internal static unsafe void drsi(void* A_0)
    {}

    internal static unsafe void drsq(void* A_0)
    {}

    internal static unsafe void drsr(void* A_0)
    {}

    internal static unsafe void drss(void* A_0)
    {}

    internal static unsafe void drst(void* A_0)
    {}

    internal static unsafe void drsu(void* A_0)
    {}

    internal static unsafe void drsv(void* A_0)
    {}

    internal static unsafe void drsw(void* A_0)
    {}

    internal static unsafe void drsx(void* A_0)
    {}

    internal static unsafe void drsy(void* A_0)
    {}

    internal static unsafe void drsz(void* A_0)
    {}

    internal static unsafe void drta(void* A_0)
    {}

    internal static unsafe void drtb(void* A_0)
    {}

    internal static unsafe void drtc(void* A_0)
    {}

    internal static unsafe void drtd(void* A_0)
    {}

    internal static unsafe void drwi(void* A_0)
    {}

    internal static unsafe void drxj(void* A_0)
    {}

    internal static unsafe void drxl(void* A_0)
    {}

    internal static unsafe void drxq(void* A_0)
    {}

    internal static unsafe void drxs(void* A_0)
    {}

    internal static unsafe void drzg(void* A_0)
    {}

    internal static unsafe void drzn(void* A_0)
    {}

    internal static unsafe void drzy(void* A_0)
    {}

    internal static unsafe void dscw(void* A_0)
    {}

    internal static unsafe void dshd(void* A_0)
    {}

    internal static unsafe void dshh(void* A_0)
    {}

    internal static unsafe void dsjs(void* A_0)
    {}

    internal static unsafe void dsjz(void* A_0)
    {}

    internal static unsafe void dsle(void* A_0)
    {}

    internal static unsafe void dslf(void* A_0, void* A_1)
    {}

    internal static unsafe void dslp(void* A_0)
    {}

    internal static unsafe void dsme(void* A_0)
    {}

    internal static unsafe void dsmz(void* A_0, void* A_1)
    {}

    internal static unsafe void dsnd(void* A_0)
    {}

    internal static unsafe void dsod(void* A_0)
    {}

    internal static unsafe global::AbortableObject* dsok(void* A_0)
    { return default; }

    internal static unsafe void dsom(void* A_0)
    {}

    internal static unsafe void dsrt(void* A_0)
    {}

    internal static unsafe void dssh(void* A_0)
    {}

    internal static unsafe void dstt(void* A_0)
    {}

    internal static unsafe void dtbq(void* A_0)
    {}

    internal static unsafe void dtbu(void* A_0)
    {}

    internal static unsafe void dtco(void* A_0)
    {}

    internal static unsafe int dtfd(void* A_0)
    { return default; }

    internal static unsafe int dtff(void* A_0)
    { return default; }

    internal static unsafe void dtfh(void* A_0)
    {}

    internal static unsafe void dtfj(void* A_0)
    {}

    internal static unsafe void dtfn(void* A_0)
    {}

    internal static unsafe void dtfq(void* A_0)
    {}

    internal static unsafe void dtfs(void* A_0)
    {}

    internal static unsafe void dtfv(void* A_0, double A_1)
    {}

    internal static unsafe void dtfw(void* A_0, bool A_1)
    {}

    internal static unsafe void dtga(void* A_0)
    {}

    internal static unsafe void dthn(void* A_0)
    {}

    internal static unsafe void dtij(void* A_0, void* A_1)
    {}

    internal static unsafe void dtin(void* A_0)
    {}

    internal static unsafe void dtip(void* A_0)
    {}

    internal static unsafe global::PlaceImageState* dtiu(void* A_0)
    { return default; }

    internal static unsafe global::PlaceImageState.Item* dtiv(void* A_0)
    { return default; }

    internal static unsafe void dtjy(void* A_0)
    {}

    internal static unsafe void dtkd(void* A_0)
    {}

    internal static unsafe void dtmq(void* A_0)
    {}

    internal static unsafe void dtmr(void* A_0)
    {}

    internal static unsafe void dtms(void* A_0)
    {}

    internal static unsafe void dtmy(void* A_0)
    {}

    internal static unsafe void dtmz(void* A_0)
    {}

    internal static unsafe void dtng(void* A_0)
    {}

    internal static unsafe global::ProceduralTextureEquation* dtni(void* A_0)
    { return default; }

    internal static unsafe void dtny(void* A_0)
    {}

    internal static unsafe void dtob(void* A_0)
    {}

    internal static unsafe void dtoo(void* A_0)
    {}

    internal static unsafe bool dtop(void* A_0, long A_1)
    { return default; }

    internal static unsafe void dtot(void* A_0)
    {}

    internal static unsafe void dttf(void* A_0)
    {}

    internal static unsafe void dtti(void* A_0)
    {}

    internal static unsafe void dttk(void* A_0)
    {}

    internal static unsafe void dttl(void* A_0)
    {}

    internal static unsafe void dtwf(void* A_0)
    {}

    internal static unsafe void dtwk(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dtwl(void* A_0)
    {}

    internal static unsafe void dtxa(void* A_0)
    {}

    internal static unsafe bool duae(void* A_0)
    { return default; }

    internal static unsafe void duaw(void* A_0)
    {}

    internal static unsafe void duba(void* A_0)
    {}

    internal static unsafe void dubl(void* A_0)
    {}

    internal static unsafe bool duhg(void* A_0)
    { return default; }

    internal static unsafe bool duhh(void* A_0)
    { return default; }

    internal static unsafe void duhn(void* A_0)
    {}

    internal static unsafe void duhq(void* A_0)
    {}

    internal static unsafe void duhr(void* A_0, bool A_1)
    {}

    internal static unsafe void duhs(void* A_0, bool A_1)
    {}

    internal static unsafe int duid(void* A_0)
    { return default; }

    internal static unsafe bool duie(void* A_0)
    { return default; }

    internal static unsafe bool duif(void* A_0)
    { return default; }

    internal static unsafe void duip(void* A_0)
    {}

    internal static unsafe void dumq(void* A_0)
    {}

    internal static unsafe void dveb(void* A_0)
    {}

    internal static unsafe void dvfh(void* A_0)
    {}

    internal static unsafe void dvfm(void* A_0)
    {}

    internal static unsafe void dvfr(void* A_0)
    {}

    internal static unsafe void dvfy(void* A_0)
    {}

    internal static unsafe void dvgf(void* A_0)
    {}

    internal static unsafe void dvgo(void* A_0)
    {}

    internal static unsafe void dvgw(void* A_0)
    {}

    internal static unsafe void dvhm(void* A_0)
    {}

    internal static unsafe void dvij(void* A_0)
    {}

    internal static unsafe void dvil(void* A_0)
    {}

    internal static unsafe void dviu(void* A_0)
    {}

    internal static unsafe void dvjd(void* A_0)
    {}

    internal static unsafe void dvjf(void* A_0)
    {}

    internal static unsafe void dvjg(void* A_0)
    {}

    internal static unsafe void dvoc(void* A_0)
    {}

    internal static unsafe void dvog(void* A_0)
    {}

    internal static unsafe void dvok(void* A_0)
    {}

    internal static unsafe void dvol(void* A_0)
    {}

    internal static unsafe void dvpw(void* A_0)
    {}

    internal static unsafe global::Story.IndexTopic* dwbo(void* A_0)
    { return default; }

    internal static unsafe global::Kernel.Stemmer* dwbz(void* A_0)
    { return default; }

    internal static unsafe global::IndexMarkPreview* dwcb(void* A_0)
    { return default; }

    internal static unsafe global::Story.IndexTopic* dwcc(void* A_0)
    { return default; }

    internal static unsafe void dwfy(void* A_0, void* A_1)
    {}

    internal static unsafe void dwya(void* A_0, void* A_1)
    {}

    internal static unsafe void dwyf(void* A_0)
    {}

    internal static unsafe void dwyn(void* A_0, void* A_1)
    {}

    internal static unsafe void dwyo(void* A_0)
    {}

    internal static unsafe global::ReflectedSpatialAnchor* dwyt(void* A_0)
    { return default; }

    internal static unsafe global::Affinity.TopLevelImageCache* dxbh(void* A_0)
    { return default; }

    internal static unsafe void dylc(void* A_0)
    {}

    internal static unsafe void dyvh(void* A_0, void* A_1)
    {}

    internal static unsafe void dzhe(void* A_0)
    {}

    internal static unsafe void dzih(void* A_0)
    {}

    internal static unsafe void dzii(void* A_0)
    {}

    internal static unsafe int dzit(void* A_0)
    { return default; }

    internal static unsafe void dziv(void* A_0)
    {}

    internal static unsafe void dzix(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dziy(void* A_0)
    {}

    internal static unsafe void dzkw(void* A_0)
    {}

    internal static unsafe void dzkx(void* A_0)
    {}

    internal static unsafe void dzky(void* A_0)
    {}

    internal static unsafe void dzkz(void* A_0, void* A_1)
    {}

    internal static unsafe void dzmj(void* A_0)
    {}

    internal static unsafe void dzmn(void* A_0)
    {}

    internal static unsafe void dzmy(void* A_0)
    {}

    internal static unsafe void dzoa(void* A_0)
    {}

    internal static unsafe void dzob(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dzoc(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void dzod(void* A_0)
    {}

    internal static unsafe void dzoe(void* A_0)
    {}

    internal static unsafe void dzof(void* A_0)
    {}

    internal static unsafe void dzog(void* A_0)
    {}

    internal static unsafe void dzpn(void* A_0)
    {}

    internal static unsafe void dzso(void* A_0)
    {}

    internal static unsafe void dzsp(void* A_0)
    {}

    internal static unsafe bool? dzwe(void* A_0)
    { return default; }

    internal static unsafe void dzwl(void* A_0)
    {}

    internal static unsafe void dzyc(void* A_0)
    {}

    internal static unsafe void dzyf(void* A_0)
    {}

    internal static unsafe void eaej(void* A_0)
    {}

    internal static unsafe void eakv(void* A_0)
    {}

    internal static unsafe void ealp(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ealq(void* A_0)
    {}

    internal static unsafe void ealr(void* A_0)
    {}

    internal static unsafe void eaqo(void* A_0)
    {}

    internal static unsafe void earr(void* A_0)
    {}

    internal static unsafe void ears(void* A_0)
    {}

    internal static unsafe void eart(void* A_0)
    {}

    internal static unsafe void earu(void* A_0)
    {}

    internal static unsafe void eaxo(void* A_0)
    {}

    internal static unsafe void eayf(void* A_0)
    {}

    internal static unsafe void eazn(void* A_0)
    {}

    internal static unsafe void ebax(void* A_0)
    {}

    internal static unsafe void ebbc(void* A_0)
    {}

    internal static unsafe void ebou(void* A_0)
    {}

    internal static unsafe void ebov(void* A_0)
    {}

    internal static unsafe void ebrr(void* A_0)
    {}

    internal static unsafe void ebrs(void* A_0)
    {}

    internal static unsafe void ebsy(void* A_0)
    {}

    internal static unsafe void ebsz(void* A_0)
    {}

    internal static unsafe void ebta(void* A_0)
    {}

    internal static unsafe void ebth(void* A_0)
    {}

    internal static unsafe void ebtw(void* A_0)
    {}

    internal static unsafe void ebua(void* A_0)
    {}

    internal static unsafe void ebun(void* A_0)
    {}

    internal static unsafe void ebus(void* A_0)
    {}

    internal static unsafe void ebut(void* A_0)
    {}

    internal static unsafe void ebuu(void* A_0)
    {}

    internal static unsafe void ebuw(void* A_0)
    {}

    internal static unsafe void ebux(void* A_0)
    {}

    internal static unsafe void ebuy(void* A_0)
    {}

    internal static unsafe void ebuz(void* A_0)
    {}

    internal static unsafe void ebvc(void* A_0)
    {}

    internal static unsafe void ebve(void* A_0)
    {}

    internal static unsafe void ebvg(void* A_0)
    {}

    internal static unsafe void ebvi(void* A_0)
    {}

    internal static unsafe void ebvk(void* A_0)
    {}

    internal static unsafe void ebvn(void* A_0)
    {}

    internal static unsafe void ebvq(void* A_0)
    {}

    internal static unsafe void ebvu(void* A_0)
    {}

    internal static unsafe void ebvv(void* A_0)
    {}

    internal static unsafe void ebvw(void* A_0)
    {}

    internal static unsafe void ebvx(void* A_0)
    {}

    internal static unsafe void ebvy(void* A_0)
    {}

    internal static unsafe void ebvz(void* A_0)
    {}

    internal static unsafe void ebwa(void* A_0)
    {}

    internal static unsafe void ebwb(void* A_0)
    {}

    internal static unsafe void ebwc(void* A_0)
    {}

    internal static unsafe void ebwd(void* A_0)
    {}

    internal static unsafe void ebyi(void* A_0)
    {}

    internal static unsafe void ecca(void* A_0)
    {}

    internal static unsafe void ecfq(void* A_0)
    {}

    internal static unsafe void echd(void* A_0)
    {}

    internal static unsafe void echn(void* A_0)
    {}

    internal static unsafe void ecjc(void* A_0)
    {}

    internal static unsafe void ecmf(void* A_0)
    {}

    internal static unsafe void ecob(void* A_0)
    {}

    internal static unsafe void ecol(void* A_0)
    {}

    internal static unsafe void ecou(void* A_0)
    {}

    internal static unsafe global::DocumentInspector* ecoz(void* A_0)
    { return default; }

    internal static unsafe void ecpa(void* A_0)
    {}

    internal static unsafe void ecpu(void* A_0)
    {}

    internal static unsafe void ecpx(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void ecrn(void* A_0)
    {}

    internal static unsafe void ecrq(void* A_0)
    {}

    internal static unsafe void ecrs(void* A_0)
    {}

    internal static unsafe void ectc(void* A_0)
    {}

    internal static unsafe void ectd(void* A_0)
    {}

    internal static unsafe void ecte(void* A_0)
    {}

    internal static unsafe void ectf(void* A_0)
    {}

    internal static unsafe void ectg(void* A_0)
    {}

    internal static unsafe void ecya(void* A_0)
    {}

    internal static unsafe void edar(void* A_0)
    {}

    internal static unsafe void edau(void* A_0)
    {}

    internal static unsafe void edcx(void* A_0)
    {}

    internal static unsafe void edqe(void* A_0)
    {}

    internal static unsafe void edqh(void* A_0)
    {}

    internal static unsafe void edqi(void* A_0)
    {}

    internal static unsafe void edrb(void* A_0)
    {}

    internal static unsafe void edrc(void* A_0)
    {}

    internal static unsafe void edty(void* A_0)
    {}

    internal static unsafe void edwh(void* A_0)
    {}

    internal static unsafe void edyj(void* A_0)
    {}

    internal static unsafe void edyk(void* A_0)
    {}

    internal static unsafe void eeed(void* A_0)
    {}

    internal static unsafe void eeek(void* A_0)
    {}

    internal static unsafe void eeem(void* A_0)
    {}

    internal static unsafe void eeev(void* A_0)
    {}

    internal static unsafe void eefo(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void eefp(void* A_0, void* A_1, void* A_2)
    {}

    internal static unsafe void eefs(void* A_0)
    {}

    internal static unsafe void eeft(void* A_0)
    {}

    internal static unsafe void eefu(void* A_0)
    {}

    internal static unsafe global::Kernel.PropertyLeaf* eeni(void* A_0)
    { return default; }

    internal static unsafe global::Raster.RasterBrush* eenj(void* A_0)
    { return default; }

    internal static unsafe void eero(void* A_0)
    {}

    internal static unsafe bool eers()
    { return default; }

    internal static unsafe bool eert()
    { return default; }

    internal static unsafe bool eewt(void* A_0)
    { return default; }

    internal static unsafe void egbb(void* A_0)
    {}

    internal static unsafe void egbc(void* A_0, void* A_1)
    {}

    internal static unsafe void* ehcb()
    { return default; }

    internal static unsafe void ehcc(void* A_0)
    {}

    internal static unsafe void galj(void* A_0, void* A_1)
    {}

    internal static unsafe void galn(void* A_0, void* A_1)
    {}

    internal static unsafe void galr(void* A_0, void* A_1)
    {}

    internal static unsafe void gapw(void* A_0, void* A_1)
    {}

    internal static unsafe void gaqj(void* A_0, void* A_1)
    {}

    internal static unsafe void garb(void* A_0, void* A_1)
    {}

    internal static unsafe void garp(void* A_0, void* A_1)
    {}

    internal static unsafe void garr(void* A_0, void* A_1)
    {}

    internal static unsafe void gasf(void* A_0, void* A_1)
    {}

    internal static unsafe void gaxs(void* A_0, void* A_1)
    {}

    internal static unsafe void gazw(void* A_0, void* A_1)
    {}

    internal static unsafe void gbbq(void* A_0, void* A_1)
    {}

    internal static unsafe void gbca(void* A_0, void* A_1)
    {}

    internal static unsafe void gbdk(void* A_0, void* A_1)
    {}

    internal static unsafe void gbgj(void* A_0, void* A_1)
    {}

    internal static unsafe global::NativeLayouts.NativeBlock16* gbhf(void* A_0, void* A_1)
    { return default; }

    internal static unsafe void gbnf(void* A_0, void* A_1)
    {}

    internal static unsafe void* GetCellTextStyle(void* A_0)
    { return default; }

    internal static unsafe global::Kernel.ReflectedUnitRange* GetUnitRange(global::Kernel.RangeSource* A_0)
    { return default; }

    internal static unsafe void* GetCollectionPointer(void* A_0)
    { return default; }

    internal static unsafe int GetCollectionSize(void* A_0)
    { return default; }

    internal static unsafe ulong GetSelectionCount(void* A_0)
    { return default; }

    internal static unsafe global::Affinity.DocumentViewController* GetSharedPointer(void* A_0)
    { return default; }

    internal static unsafe void* GetStyleCollectionContents(void* A_0)
    { return default; }

    internal static unsafe string GetStyleName(void* A_0)
    { return default; }

    internal static unsafe void* GetTextStyle(void* A_0)
    { return default; }

    internal static unsafe Velmelia.Interop.Persona.ViewMode GetViewMode(long A_0)
    { return default; }

    internal static unsafe System.WeakReference GetWeakOwner(void* A_0)
    { return default; }

    internal static unsafe void InitBaseBlock64(void* A_0)
    {}

    internal static unsafe void InitBaseBlockA(void* A_0)
    {}

    internal static unsafe void InitBaseBlockC(void* A_0)
    {}

    internal static unsafe void InitBlob16Bytes31(void* A_0)
    {}

    internal static unsafe void InitNativeBlock0333(void* A_0)
    {}

    internal static unsafe void InitNativeBlock16_111(void* A_0)
    {}

    internal static unsafe void InitNativeBlockBaseA(void* A_0)
    {}

    internal static unsafe bool IsSelectionEmpty(void* A_0)
    { return default; }

    internal static unsafe bool IsValidUtf8(void* A_0)
    { return default; }

    internal static unsafe string ReadUtf8String(void* A_0)
    { return default; }

    internal static unsafe void Release(void* A_0)
    {}

    internal static unsafe void ReleaseController(void* A_0)
    {}

    internal static unsafe void ReleaseLinkState(void* A_0)
    {}

    internal static unsafe void ReleaseNativeReference(void* A_0)
    {}

    internal static unsafe void ResetNativeBlock0662(void* A_0)
    {}

    internal static unsafe void ResetNativeHandle069(void* A_0)
    {}

    internal static unsafe void ResetNativeHandleFoothill(void* A_0)
    {}

    internal static unsafe void ResetNativeHandleMarsh(void* A_0)
    {}

    internal static unsafe void ResetNativeRecord0732(void* A_0)
    {}

    internal static unsafe void ResetNativeSlot038(void* A_0)
    {}

    internal static unsafe void ResetNativeSlot039(void* A_0)
    {}

    internal static unsafe void ResetRasterResource(void* A_0)
    {}

    internal static unsafe void ResetRecord116(void* A_0)
    {}

    internal static unsafe void ResetSlot114(void* A_0)
    {}

    internal static unsafe global::GcHandleSlot* ResolveHandleSlot(void* A_0)
    { return default; }

    internal static unsafe void SetNativeHandle(void* A_0, int A_1)
    {}

    internal static unsafe void PostSetReflectedNode(global::Affinity.NativeNode* A_0, bool A_1)
    {}
}
