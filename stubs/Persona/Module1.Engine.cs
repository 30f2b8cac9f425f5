// Stands in for the native engine (Persona): the Module1 entry points that the interop layer calls
// and that no file of the part defines. The engine is not rebuilt here: each call does nothing and
// returns the default value; @new and delete take and free zeroed memory.

internal partial class Module1
{
    internal static unsafe void delete(void* a0, ulong a1)
    { global::System.Runtime.InteropServices.NativeMemory.Free(a0); }

    internal static unsafe void* @new(ulong a0)
    { return global::System.Runtime.InteropServices.NativeMemory.AllocZeroed((nuint)a0); }

    internal static unsafe void AddReference(void* a0)
    {}

    internal static unsafe void AssignNativeLabel(void* a0, void* a1, int a2)
    {}

    internal static unsafe void AttachController(void* a0, void* a1)
    {}

    internal static unsafe void* bookCollectionGet()
    { return default; }

    internal static unsafe int bookCollectionGetBookCount(object a0)
    { return default; }

    internal static unsafe int bookCollectionGetBookCount(void* a0)
    { return default; }

    internal static unsafe void bookCollectionSetUpdateCrossReferencesBeforeOutput(void* a0, bool a1)
    {}

    internal static unsafe void bookCollectionSetUpdateEndnotesBeforeOutput(void* a0, bool a1)
    {}

    internal static unsafe void bookCollectionSetUpdateIndexBeforeOutput(void* a0, bool a1)
    {}

    internal static unsafe void bookCollectionSetUpdateNumbersBeforeOutput(void* a0, bool a1)
    {}

    internal static unsafe void bookCollectionSetUpdatePageNumbersAutomatically(object a0, bool a1)
    {}

    internal static unsafe void bookCollectionSetUpdatePageNumbersAutomatically(void* a0, bool a1)
    {}

    internal static unsafe void bookCollectionSetUpdateTocsBeforeOutput(void* a0, bool a1)
    {}

    internal static unsafe void bsdt(void* a0, int a1)
    {}

    internal static unsafe void cjzz(void* a0)
    {}

    internal static unsafe void cmvc(void* a0)
    {}

    internal static unsafe void ConstructBlock8Record32(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record37(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record38(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record39(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record40(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record41(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record42(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record43(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record44(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record45(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record46(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record48(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructBlock8Record55(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructNativeRecord0362(void* a0)
    {}

    internal static unsafe void ConstructRecordABase(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ConstructRecordBBase(void* a0, void* a1, void* a2)
    {}

    internal static unsafe global::Raster.Curves.Params* CopyConstructCurvesParams(void* a0, void* a1)
    { return default; }

    internal static unsafe void CopyNativeBuffer642(void* a0, void* a1)
    {}

    internal static unsafe global::Kernel.NativeFormatData* CopyNativeFormatData(void* a0, void* a1)
    { return default; }

    internal static unsafe void CopyNativeHandle6(void* a0, void* a1)
    {}

    internal static unsafe global::Kernel.NativeRecord133* CopyNativeRecord(void* a0, void* a1)
    { return default; }

    internal static unsafe void CopyNativeReference(void* a0, void* a1)
    {}

    internal static unsafe void CopyNativeSlot3(void* a0, void* a1)
    {}

    internal static unsafe void csoh(void* a0)
    {}

    internal static unsafe void csoj(void* a0)
    {}

    internal static unsafe void cszu(void* a0)
    {}

    internal static unsafe void cszx(void* a0, void* a1)
    {}

    internal static unsafe void cthq(void* a0, void* a1)
    {}

    internal static unsafe void ctii(void* a0)
    {}

    internal static unsafe void ctkw(void* a0)
    {}

    internal static unsafe void ctsz(void* a0, void* a1)
    {}

    internal static unsafe void* cwhz()
    { return default; }

    internal static unsafe void cwoe(void* a0)
    {}

    internal static unsafe global::DeviceContext* cwoj(void* a0, bool a1)
    { return default; }

    internal static unsafe void cxag(void* a0, void* a1)
    {}

    internal static unsafe string ddfd(object a0)
    { return default; }

    internal static unsafe string ddfd(void* a0)
    { return default; }

    internal static unsafe void DeleteDC(void* a0)
    {}

    internal static unsafe void desi(void* a0)
    {}

    internal static unsafe void desj(void* a0)
    {}

    internal static unsafe void* desr()
    { return default; }

    internal static unsafe void DestroyAssetIdContents(void* a0)
    {}

    internal static unsafe void DestroyBlob49(void* a0)
    {}

    internal static unsafe void DestroyBlob66(void* a0)
    {}

    internal static unsafe void DestroyBlob69(void* a0)
    {}

    internal static unsafe void DestroyFontTreeLeafContents(void* a0)
    {}

    internal static unsafe void DestroyImageAssetPreload(void* a0)
    {}

    internal static unsafe void DestroyLayoutBlock16C(void* a0)
    {}

    internal static unsafe void DestroyMslBuffer(void* a0)
    {}

    internal static unsafe void DestroyNativeBlock041(void* a0)
    {}

    internal static unsafe void DestroyNativeBlock072(void* a0)
    {}

    internal static unsafe void DestroyNativeBlock564(void* a0)
    {}

    internal static unsafe void DestroyNativeBlock613(void* a0)
    {}

    internal static unsafe void DestroyNativeBlock662(void* a0)
    {}

    internal static unsafe void DestroyNativeBuffer(void* a0)
    {}

    internal static unsafe void DestroyNativeBuffer64Base(void* a0)
    {}

    internal static unsafe void DestroyNativeBufferView(void* a0)
    {}

    internal static unsafe void DestroyNativeFormatData(void* a0)
    {}

    internal static unsafe void DestroyNativeHandle6(void* a0)
    {}

    internal static unsafe void DestroyNativeLabel(void* a0)
    {}

    internal static unsafe void DestroyNativeLongRecord08(void* a0)
    {}

    internal static unsafe void DestroyNativeRecord(void* a0)
    {}

    internal static unsafe void DestroyNativeRecord16(void* a0)
    {}

    internal static unsafe void DestroyNativeRecord24(void* a0)
    {}

    internal static unsafe void DestroyNativeRecord24B(void* a0)
    {}

    internal static unsafe void DestroyNativeRecord24C(void* a0)
    {}

    internal static unsafe void DestroyNativeRecord32(void* a0)
    {}

    internal static unsafe void DestroyNativeRecord72A(void* a0)
    {}

    internal static unsafe void DestroyNativeRecord72B(void* a0)
    {}

    internal static unsafe void DestroyNativeRecordContents(void* a0)
    {}

    internal static unsafe void DestroyNativeRecordRBase(void* a0)
    {}

    internal static unsafe void DestroyNativeSlot3(void* a0)
    {}

    internal static unsafe void DestroyOpaqueBlock91(void* a0)
    {}

    internal static unsafe void DestroyReferenceRecord8(void* a0)
    {}

    internal static unsafe void DestroyReferenceRecord8B(void* a0)
    {}

    internal static unsafe void DestroyRemoteInferenceModelContents(void* a0)
    {}

    internal static unsafe void DestroySegmentationBase(void* a0)
    {}

    internal static unsafe void DestroyStyleCollectionRef(void* a0)
    {}

    internal static unsafe void DestroySubmissionSpecContents(void* a0)
    {}

    internal static unsafe void DestructCurvesParams(void* a0)
    {}

    internal static unsafe void DestructExportCallbackHelper(void* a0)
    {}

    internal static unsafe void DestructExportFileType(void* a0)
    {}

    internal static unsafe void DestructPlateSolvingCallbackHelper(void* a0)
    {}

    internal static unsafe void DestructRecord8A(void* a0)
    {}

    internal static unsafe void DestructRecord8B(void* a0)
    {}

    internal static unsafe void DestructRecord8C(void* a0)
    {}

    internal static unsafe void desz(void* a0)
    {}

    internal static unsafe void DetachController(void* a0, void* a1)
    {}

    internal static unsafe void deth(void* a0)
    {}

    internal static unsafe void deth(void* a0, void* a1)
    {}

    internal static unsafe void dett(void* a0)
    {}

    internal static unsafe void detu(void* a0)
    {}

    internal static unsafe void devp(void* a0)
    {}

    internal static unsafe bool deyc(uint a0, void* a1)
    { return default; }

    internal static unsafe void deyo(void* a0)
    {}

    internal static unsafe void deyq(void* a0)
    {}

    internal static unsafe bool dfad(void* a0)
    { return default; }

    internal static unsafe void dfar(void* a0)
    {}

    internal static unsafe void dfav(void* a0, void* a1)
    {}

    internal static unsafe void* dfcm(void* a0)
    { return default; }

    internal static unsafe void* dfgn(void* a0)
    { return default; }

    internal static unsafe global::efz* dfgs(void* a0)
    { return default; }

    internal static unsafe void dfif(void* a0)
    {}

    internal static unsafe void dfih(void* a0)
    {}

    internal static unsafe void dfil(void* a0)
    {}

    internal static unsafe void dfin(void* a0)
    {}

    internal static unsafe void dfiq(void* a0)
    {}

    internal static unsafe void dfis(void* a0)
    {}

    internal static unsafe void dfiu(void* a0)
    {}

    internal static unsafe void dfjn(void* a0, void* a1)
    {}

    internal static unsafe void dfjr(void* a0)
    {}

    internal static unsafe void dfjs(void* a0, void* a1)
    {}

    internal static unsafe void dfjw(void* a0, object a1)
    {}

    internal static unsafe void dfjw(void* a0, void* a1)
    {}

    internal static unsafe void dfkp(void* a0)
    {}

    internal static unsafe void dfku(void* a0)
    {}

    internal static unsafe void dfkv(void* a0, void* a1)
    {}

    internal static unsafe void dflm(void* a0)
    {}

    internal static unsafe void dfmb(void* a0)
    {}

    internal static unsafe void dfmu(void* a0)
    {}

    internal static unsafe void dfmw(void* a0)
    {}

    internal static unsafe global::NativeLayouts.NativeDocument* dfnt(void* a0, object a1)
    { return default; }

    internal static unsafe global::NativeLayouts.NativeDocument* dfnt(void* a0, void* a1)
    { return default; }

    internal static unsafe void dfnu(void* a0, bool a1)
    {}

    internal static unsafe void dfou(void* a0)
    {}

    internal static unsafe void dfpa(void* a0)
    {}

    internal static unsafe void dfpz(void* a0)
    {}

    internal static unsafe void dfqd(void* a0)
    {}

    internal static unsafe void dfqe(void* a0)
    {}

    internal static unsafe void dfqf(void* a0)
    {}

    internal static unsafe void dfqg(void* a0)
    {}

    internal static unsafe void dfqh(void* a0)
    {}

    internal static unsafe void dfqi(void* a0)
    {}

    internal static unsafe void dfqj(void* a0)
    {}

    internal static unsafe void dfqk(void* a0)
    {}

    internal static unsafe void dfql(void* a0)
    {}

    internal static unsafe void dfqm(void* a0)
    {}

    internal static unsafe void dfqn(void* a0)
    {}

    internal static unsafe void dfqo(void* a0)
    {}

    internal static unsafe void dfqp(void* a0)
    {}

    internal static unsafe void dfqq(void* a0)
    {}

    internal static unsafe void dfqr(void* a0)
    {}

    internal static unsafe void dfqs(void* a0)
    {}

    internal static unsafe void dfqt(void* a0)
    {}

    internal static unsafe void dfqu(void* a0)
    {}

    internal static unsafe void dfqv(void* a0)
    {}

    internal static unsafe void dfqw(void* a0)
    {}

    internal static unsafe void dfqx(void* a0)
    {}

    internal static unsafe void dfqy(void* a0)
    {}

    internal static unsafe void dfqz(void* a0)
    {}

    internal static unsafe void dfra(void* a0)
    {}

    internal static unsafe void dfrb(void* a0)
    {}

    internal static unsafe void dfrc(void* a0)
    {}

    internal static unsafe void dfrd(void* a0)
    {}

    internal static unsafe void dfre(void* a0)
    {}

    internal static unsafe void dfrf(void* a0)
    {}

    internal static unsafe void dfrg(void* a0)
    {}

    internal static unsafe void dfrh(void* a0)
    {}

    internal static unsafe void dfri(void* a0)
    {}

    internal static unsafe void dfrj(void* a0)
    {}

    internal static unsafe void dfrk(void* a0)
    {}

    internal static unsafe void dfrl(void* a0)
    {}

    internal static unsafe void dfrm(void* a0)
    {}

    internal static unsafe void dfrn(void* a0)
    {}

    internal static unsafe void dfro(void* a0)
    {}

    internal static unsafe void dfrp(void* a0)
    {}

    internal static unsafe void dfrq(void* a0)
    {}

    internal static unsafe void dfrr(void* a0)
    {}

    internal static unsafe void dfrx(void* a0)
    {}

    internal static unsafe void dfrz(void* a0)
    {}

    internal static unsafe void dfsa(void* a0, void* a1)
    {}

    internal static unsafe void dfsb(void* a0)
    {}

    internal static unsafe void dfsc(void* a0)
    {}

    internal static unsafe void dfsg(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dfta(void* a0, object a1, void* a2)
    {}

    internal static unsafe void dfta(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgax(void* a0)
    {}

    internal static unsafe void dgbo(void* a0)
    {}

    internal static unsafe void dgbu(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgca(void* a0)
    {}

    internal static unsafe void dgcd(void* a0)
    {}

    internal static unsafe void dgcg(void* a0)
    {}

    internal static unsafe global::AssistantOptions* dggp(object a0)
    { return default; }

    internal static unsafe global::AssistantOptions* dggp(void* a0)
    { return default; }

    internal static unsafe void dgip(object a0)
    {}

    internal static unsafe void dgip(void* a0)
    {}

    internal static unsafe void dgkn(void* a0)
    {}

    internal static unsafe void dgkp(void* a0)
    {}

    internal static unsafe void* dgks()
    { return default; }

    internal static unsafe bool dgkt(object a0)
    { return default; }

    internal static unsafe bool dgkt(void* a0)
    { return default; }

    internal static unsafe global::Kernel.NativeLabelHandle* dgoq(void* a0)
    { return default; }

    internal static unsafe void dgqv(void* a0, void* a1)
    {}

    internal static unsafe void dgst(void* a0)
    {}

    internal static unsafe void* dgsu(void* a0)
    { return default; }

    internal static unsafe void dgsv(void* a0)
    {}

    internal static unsafe void dgvc(void* a0)
    {}

    internal static unsafe void dgwf(void* a0)
    {}

    internal static unsafe void dgxc(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgxd(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgxe(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgxf(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgxg(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgxh(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgxi(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgxj(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgxk(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgxl(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dgyf(void* a0, void* a1)
    {}

    internal static unsafe void dhba(void* a0)
    {}

    internal static unsafe void* dhbl(void* a0)
    { return default; }

    internal static unsafe global::Affinity.NativeNode* dhjp(void* a0)
    { return default; }

    internal static unsafe bool dhpb(void* a0, void* a1)
    { return default; }

    internal static unsafe void dhpq(void* a0)
    {}

    internal static unsafe void* dhvn(void* a0)
    { return default; }

    internal static unsafe void dhxc(void* a0)
    {}

    internal static unsafe void dhxj(void* a0, void* a1)
    {}

    internal static unsafe void dhxk(void* a0)
    {}

    internal static unsafe void dhxl(void* a0, void* a1)
    {}

    internal static unsafe void* dhxm(void* a0, ulong a1)
    { return default; }

    internal static unsafe uint dhxn(void* a0)
    { return default; }

    internal static unsafe global::Scripting.LogHistoryView* dhxv(void* a0)
    { return default; }

    internal static unsafe void* dhxw(void* a0)
    { return default; }

    internal static unsafe void dhxy(void* a0)
    {}

    internal static unsafe void dhxz(void* a0)
    {}

    internal static unsafe void diht(void* a0)
    {}

    internal static unsafe void diin(void* a0)
    {}

    internal static unsafe void dijd(void* a0)
    {}

    internal static unsafe void dijg(void* a0)
    {}

    internal static unsafe void diky(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dilc(void* a0)
    {}

    internal static unsafe void dild(void* a0)
    {}

    internal static unsafe void dile(void* a0)
    {}

    internal static unsafe void dilf(void* a0)
    {}

    internal static unsafe void dilg(void* a0)
    {}

    internal static unsafe void dili(void* a0)
    {}

    internal static unsafe void dilk(void* a0)
    {}

    internal static unsafe void dinz(void* a0)
    {}

    internal static unsafe void dipk(void* a0)
    {}

    internal static unsafe void dipl(void* a0)
    {}

    internal static unsafe void dito(void* a0)
    {}

    internal static unsafe void diwh(void* a0)
    {}

    internal static unsafe void dizs(void* a0, void* a1)
    {}

    internal static unsafe void dizu(void* a0)
    {}

    internal static unsafe void dizy(void* a0)
    {}

    internal static unsafe void djac(void* a0, void* a1)
    {}

    internal static unsafe void djad(void* a0)
    {}

    internal static unsafe void djag(void* a0)
    {}

    internal static unsafe void djeg(void* a0)
    {}

    internal static unsafe void djkq(object a0)
    {}

    internal static unsafe void djkq(void* a0)
    {}

    internal static unsafe void djnf(void* a0)
    {}

    internal static unsafe global::Block8A* djpq(void* a0)
    { return default; }

    internal static unsafe global::Block8C* djpt(void* a0)
    { return default; }

    internal static unsafe void djqi(void* a0)
    {}

    internal static unsafe void djqw(void* a0)
    {}

    internal static unsafe void djqx(void* a0, void* a1)
    {}

    internal static unsafe void djrd(void* a0)
    {}

    internal static unsafe void dkhv(void* a0)
    {}

    internal static unsafe void dknw(void* a0)
    {}

    internal static unsafe void dkpn(void* a0)
    {}

    internal static unsafe void dksr(void* a0)
    {}

    internal static unsafe void dkss(void* a0)
    {}

    internal static unsafe void dkst(void* a0)
    {}

    internal static unsafe void dktc(void* a0)
    {}

    internal static unsafe void dkvf(void* a0)
    {}

    internal static unsafe void dkyq(void* a0)
    {}

    internal static unsafe void dlbt(void* a0)
    {}

    internal static unsafe void dlep(void* a0, int a1)
    {}

    internal static unsafe int dler(void* a0)
    { return default; }

    internal static unsafe int dlfc(void* a0)
    { return default; }

    internal static unsafe void dlli(void* a0)
    {}

    internal static unsafe void dllm(void* a0)
    {}

    internal static unsafe void dlne(void* a0)
    {}

    internal static unsafe void dlpe(void* a0, void* a1)
    {}

    internal static unsafe void dlpf(void* a0)
    {}

    internal static unsafe void dlpx(void* a0, bool a1)
    {}

    internal static unsafe void dlpz(void* a0, bool a1)
    {}

    internal static unsafe bool dlqa(void* a0)
    { return default; }

    internal static unsafe bool dlqb(void* a0)
    { return default; }

    internal static unsafe void dlth(void* a0, object a1)
    {}

    internal static unsafe void dlth(void* a0, void* a1)
    {}

    internal static unsafe void dlti(void* a0, bool a1)
    {}

    internal static unsafe void dltp(void* a0, bool a1)
    {}

    internal static unsafe void dltq(void* a0)
    {}

    internal static unsafe void dltr(void* a0)
    {}

    internal static unsafe void dltt(void* a0)
    {}

    internal static unsafe bool dluc(void* a0)
    { return default; }

    internal static unsafe void dmag(void* a0)
    {}

    internal static unsafe void* dmcq(void* a0)
    { return default; }

    internal static unsafe void dmew(void* a0, void* a1)
    {}

    internal static unsafe void dmge(void* a0)
    {}

    internal static unsafe void dmgf(void* a0, void* a1)
    {}

    internal static unsafe void dmgi(void* a0)
    {}

    internal static unsafe void dmgj(void* a0)
    {}

    internal static unsafe void dmgn(void* a0)
    {}

    internal static unsafe void dmhf(void* a0, void* a1)
    {}

    internal static unsafe void dmja(void* a0)
    {}

    internal static unsafe void dmjn(void* a0)
    {}

    internal static unsafe void dmkj(void* a0)
    {}

    internal static unsafe void dmkm(void* a0, void* a1)
    {}

    internal static unsafe void dmky(void* a0)
    {}

    internal static unsafe void dmlu(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dmlx(void* a0, object a1, void* a2)
    {}

    internal static unsafe void dmlx(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dmly(void* a0, object a1, void* a2)
    {}

    internal static unsafe void dmly(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dmlz(void* a0, object a1, void* a2)
    {}

    internal static unsafe void dmlz(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dmma(void* a0, object a1, void* a2)
    {}

    internal static unsafe void dmma(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dmmc(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dmmd(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dmme(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dmmh(void* a0, object a1, void* a2)
    {}

    internal static unsafe void dmmh(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dmmi(void* a0, object a1, void* a2)
    {}

    internal static unsafe void dmmi(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dmmj(void* a0)
    {}

    internal static unsafe void dmmk(void* a0)
    {}

    internal static unsafe void dmml(void* a0)
    {}

    internal static unsafe void dmmm(void* a0)
    {}

    internal static unsafe void dmmn(void* a0)
    {}

    internal static unsafe void dmmo(void* a0)
    {}

    internal static unsafe void dmmp(void* a0)
    {}

    internal static unsafe void dmmq(void* a0)
    {}

    internal static unsafe void dmmr(void* a0)
    {}

    internal static unsafe void dmms(void* a0)
    {}

    internal static unsafe void dmnt(void* a0)
    {}

    internal static unsafe double dmqx()
    { return default; }

    internal static unsafe void dmra(bool a0)
    {}

    internal static unsafe bool dmrb()
    { return default; }

    internal static unsafe void dmrm(void* a0)
    {}

    internal static unsafe void dmrn(void* a0)
    {}

    internal static unsafe void dmro(void* a0)
    {}

    internal static unsafe void dmtp(void* a0)
    {}

    internal static unsafe void dmtq(void* a0)
    {}

    internal static unsafe void dmtr(void* a0)
    {}

    internal static unsafe void dmts(void* a0)
    {}

    internal static unsafe void dmuq(void* a0, void* a1)
    {}

    internal static unsafe void dmuu(void* a0)
    {}

    internal static unsafe void dmwn(void* a0)
    {}

    internal static unsafe void dmzm(void* a0)
    {}

    internal static unsafe void dmzn(void* a0)
    {}

    internal static unsafe void dmzo(void* a0)
    {}

    internal static unsafe void dndj(void* a0)
    {}

    internal static unsafe void dndk(void* a0)
    {}

    internal static unsafe void dndm(void* a0)
    {}

    internal static unsafe void dnek(void* a0)
    {}

    internal static unsafe void dnim(void* a0)
    {}

    internal static unsafe void dnio(void* a0)
    {}

    internal static unsafe void dniq(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dnir(void* a0)
    {}

    internal static unsafe void dnis(void* a0, void* a1)
    {}

    internal static unsafe void dnjc(void* a0)
    {}

    internal static unsafe void dnjw(void* a0)
    {}

    internal static unsafe void dnjy(void* a0)
    {}

    internal static unsafe void dnjz(void* a0)
    {}

    internal static unsafe void dnle(void* a0)
    {}

    internal static unsafe void dnls(void* a0)
    {}

    internal static unsafe void dnty(void* a0, object a1, void* a2)
    {}

    internal static unsafe void dnty(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dnuy(void* a0)
    {}

    internal static unsafe void dnxh(void* a0)
    {}

    internal static unsafe void dnzb(void* a0)
    {}

    internal static unsafe void dnze(void* a0)
    {}

    internal static unsafe void dnzv(void* a0)
    {}

    internal static unsafe void dobx(void* a0)
    {}

    internal static unsafe void dodd(void* a0)
    {}

    internal static unsafe void dofk(void* a0)
    {}

    internal static unsafe void dofm(void* a0)
    {}

    internal static unsafe void dojf(void* a0)
    {}

    internal static unsafe bool? donx()
    { return default; }

    internal static unsafe void dony(bool a0)
    {}

    internal static unsafe uint dooy(void* a0)
    { return default; }

    internal static unsafe void doqj(void* a0)
    {}

    internal static unsafe void doqp(void* a0)
    {}

    internal static unsafe void dori(void* a0)
    {}

    internal static unsafe void* dote(void* a0)
    { return default; }

    internal static unsafe void dotm(void* a0)
    {}

    internal static unsafe int dotw(object a0)
    { return default; }

    internal static unsafe int dotw(void* a0)
    { return default; }

    internal static unsafe void dotz(void* a0)
    {}

    internal static unsafe void doxr(void* a0)
    {}

    internal static unsafe void doym(void* a0)
    {}

    internal static unsafe void doyo(void* a0)
    {}

    internal static unsafe int* dpbu(void* a0, ulong a1)
    { return default; }

    internal static unsafe ulong dpbv(void* a0)
    { return default; }

    internal static unsafe void dpct(void* a0)
    {}

    internal static unsafe void dpcu(void* a0)
    {}

    internal static unsafe void dpea(void* a0)
    {}

    internal static unsafe void dpfp(void* a0)
    {}

    internal static unsafe void dpfq(void* a0)
    {}

    internal static unsafe void dpfs(void* a0)
    {}

    internal static unsafe void dpkb(void* a0)
    {}

    internal static unsafe void dpkc(void* a0)
    {}

    internal static unsafe void dpkl(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dpos(void* a0)
    {}

    internal static unsafe void dppi(void* a0)
    {}

    internal static unsafe void dppr(void* a0)
    {}

    internal static unsafe void dpqk(void* a0)
    {}

    internal static unsafe void dpqn(void* a0)
    {}

    internal static unsafe void dpqu(void* a0)
    {}

    internal static unsafe void dpri(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dprj(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dprk(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dprl(void* a0)
    {}

    internal static unsafe void dprm(void* a0)
    {}

    internal static unsafe void dprn(void* a0)
    {}

    internal static unsafe void dpsq(void* a0)
    {}

    internal static unsafe void dptb(void* a0)
    {}

    internal static unsafe void dptc(void* a0)
    {}

    internal static unsafe void dptd(void* a0)
    {}

    internal static unsafe void dpxh(void* a0)
    {}

    internal static unsafe void dpza(void* a0)
    {}

    internal static unsafe void dqac(void* a0)
    {}

    internal static unsafe void dqak(void* a0)
    {}

    internal static unsafe global::PackageManagerInfo* dqbf(void* a0)
    { return default; }

    internal static unsafe void dqdh(void* a0)
    {}

    internal static unsafe void dqfu(void* a0)
    {}

    internal static unsafe void dqlb(void* a0)
    {}

    internal static unsafe void dqly(void* a0)
    {}

    internal static unsafe void dqmd(void* a0)
    {}

    internal static unsafe void dqme(void* a0)
    {}

    internal static unsafe void dqmf(void* a0)
    {}

    internal static unsafe void dqna(void* a0)
    {}

    internal static unsafe void dqqd(void* a0)
    {}

    internal static unsafe void dqqo(void* a0)
    {}

    internal static unsafe void dqqw(void* a0, ulong a1, void* a2)
    {}

    internal static unsafe void dqqy(void* a0, void* a1)
    {}

    internal static unsafe void dqqz(void* a0, void* a1)
    {}

    internal static unsafe void dqsk(void* a0)
    {}

    internal static unsafe void dqwn(void* a0)
    {}

    internal static unsafe void dqwv(void* a0)
    {}

    internal static unsafe bool drbq(object a0)
    { return default; }

    internal static unsafe bool drbq(void* a0)
    { return default; }

    internal static unsafe bool drbr(object a0)
    { return default; }

    internal static unsafe bool drbr(void* a0)
    { return default; }

    internal static unsafe bool drbv(object a0)
    { return default; }

    internal static unsafe bool drbv(void* a0)
    { return default; }

    internal static unsafe bool drcm(object a0)
    { return default; }

    internal static unsafe bool drcm(void* a0)
    { return default; }

    internal static unsafe bool drcn(object a0)
    { return default; }

    internal static unsafe bool drcn(void* a0)
    { return default; }

    internal static unsafe bool drco(object a0)
    { return default; }

    internal static unsafe bool drco(void* a0)
    { return default; }

    internal static unsafe void drfm(void* a0)
    {}

    internal static unsafe void drfn(void* a0)
    {}

    internal static unsafe void drni(void* a0)
    {}

    internal static unsafe void drry(void* a0)
    {}

    internal static unsafe void drsi(void* a0)
    {}

    internal static unsafe void drsq(void* a0)
    {}

    internal static unsafe void drsr(void* a0)
    {}

    internal static unsafe void drss(void* a0)
    {}

    internal static unsafe void drst(void* a0)
    {}

    internal static unsafe void drsu(void* a0)
    {}

    internal static unsafe void drsv(void* a0)
    {}

    internal static unsafe void drsw(void* a0)
    {}

    internal static unsafe void drsx(void* a0)
    {}

    internal static unsafe void drsy(void* a0)
    {}

    internal static unsafe void drsz(void* a0)
    {}

    internal static unsafe void drta(void* a0)
    {}

    internal static unsafe void drtb(void* a0)
    {}

    internal static unsafe void drtc(void* a0)
    {}

    internal static unsafe void drtd(void* a0)
    {}

    internal static unsafe void drwi(void* a0)
    {}

    internal static unsafe void drxj(void* a0)
    {}

    internal static unsafe void drxl(void* a0)
    {}

    internal static unsafe void drxq(void* a0)
    {}

    internal static unsafe void drxs(void* a0)
    {}

    internal static unsafe void drzg(void* a0)
    {}

    internal static unsafe void drzn(void* a0)
    {}

    internal static unsafe void drzy(void* a0)
    {}

    internal static unsafe void dscw(void* a0)
    {}

    internal static unsafe void dshd(void* a0)
    {}

    internal static unsafe void dshh(void* a0)
    {}

    internal static unsafe void dsjs(void* a0)
    {}

    internal static unsafe void dsjz(void* a0)
    {}

    internal static unsafe void dsle(void* a0)
    {}

    internal static unsafe void dslf(void* a0, void* a1)
    {}

    internal static unsafe void dslp(void* a0)
    {}

    internal static unsafe void dsme(void* a0)
    {}

    internal static unsafe void dsmz(void* a0, void* a1)
    {}

    internal static unsafe void dsnd(void* a0)
    {}

    internal static unsafe void dsod(void* a0)
    {}

    internal static unsafe global::AbortableObject* dsok(void* a0)
    { return default; }

    internal static unsafe void dsom(void* a0)
    {}

    internal static unsafe void dsrt(void* a0)
    {}

    internal static unsafe void dssh(void* a0)
    {}

    internal static unsafe void dstt(void* a0)
    {}

    internal static unsafe void dtbq(void* a0)
    {}

    internal static unsafe void dtbu(void* a0)
    {}

    internal static unsafe void dtco(void* a0)
    {}

    internal static unsafe int dtfd(void* a0)
    { return default; }

    internal static unsafe int dtff(void* a0)
    { return default; }

    internal static unsafe void dtfh(void* a0)
    {}

    internal static unsafe void dtfj(void* a0)
    {}

    internal static unsafe void dtfn(void* a0)
    {}

    internal static unsafe void dtfq(void* a0)
    {}

    internal static unsafe void dtfs(void* a0)
    {}

    internal static unsafe void dtfv(void* a0, double a1)
    {}

    internal static unsafe void dtfw(void* a0, bool a1)
    {}

    internal static unsafe void dtga(void* a0)
    {}

    internal static unsafe void dthn(void* a0)
    {}

    internal static unsafe void dtij(void* a0, void* a1)
    {}

    internal static unsafe void dtin(void* a0)
    {}

    internal static unsafe void dtip(void* a0)
    {}

    internal static unsafe global::PlaceImageState* dtiu(void* a0)
    { return default; }

    internal static unsafe global::PlaceImageState.Item* dtiv(void* a0)
    { return default; }

    internal static unsafe void dtjy(void* a0)
    {}

    internal static unsafe void dtkd(void* a0)
    {}

    internal static unsafe void dtmq(void* a0)
    {}

    internal static unsafe void dtmr(void* a0)
    {}

    internal static unsafe void dtms(void* a0)
    {}

    internal static unsafe void dtmy(void* a0)
    {}

    internal static unsafe void dtmz(void* a0)
    {}

    internal static unsafe void dtng(void* a0)
    {}

    internal static unsafe global::ProceduralTextureEquation* dtni(void* a0)
    { return default; }

    internal static unsafe void dtny(void* a0)
    {}

    internal static unsafe void dtob(void* a0)
    {}

    internal static unsafe void dtoo(void* a0)
    {}

    internal static unsafe bool dtop(void* a0, long a1)
    { return default; }

    internal static unsafe void dtot(void* a0)
    {}

    internal static unsafe void dttf(void* a0)
    {}

    internal static unsafe void dtti(void* a0)
    {}

    internal static unsafe void dttk(void* a0)
    {}

    internal static unsafe void dttl(void* a0)
    {}

    internal static unsafe void dtwf(void* a0)
    {}

    internal static unsafe void dtwk(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dtwl(void* a0)
    {}

    internal static unsafe void dtxa(void* a0)
    {}

    internal static unsafe bool duae(object a0)
    { return default; }

    internal static unsafe bool duae(void* a0)
    { return default; }

    internal static unsafe void duaw(void* a0)
    {}

    internal static unsafe void duba(void* a0)
    {}

    internal static unsafe void dubl(void* a0)
    {}

    internal static unsafe bool duhg(object a0)
    { return default; }

    internal static unsafe bool duhg(void* a0)
    { return default; }

    internal static unsafe bool duhh(object a0)
    { return default; }

    internal static unsafe bool duhh(void* a0)
    { return default; }

    internal static unsafe void duhn(void* a0)
    {}

    internal static unsafe void duhq(void* a0)
    {}

    internal static unsafe void duhr(object a0, bool a1)
    {}

    internal static unsafe void duhr(void* a0, bool a1)
    {}

    internal static unsafe void duhs(object a0, bool a1)
    {}

    internal static unsafe void duhs(void* a0, bool a1)
    {}

    internal static unsafe int duid(object a0)
    { return default; }

    internal static unsafe int duid(void* a0)
    { return default; }

    internal static unsafe bool duie(object a0)
    { return default; }

    internal static unsafe bool duie(void* a0)
    { return default; }

    internal static unsafe bool duif(object a0)
    { return default; }

    internal static unsafe bool duif(void* a0)
    { return default; }

    internal static unsafe void duip(void* a0)
    {}

    internal static unsafe void dumq(void* a0)
    {}

    internal static unsafe void dveb(void* a0)
    {}

    internal static unsafe void dvfh(void* a0)
    {}

    internal static unsafe void dvfm(void* a0)
    {}

    internal static unsafe void dvfr(void* a0)
    {}

    internal static unsafe void dvfy(void* a0)
    {}

    internal static unsafe void dvgf(void* a0)
    {}

    internal static unsafe void dvgo(void* a0)
    {}

    internal static unsafe void dvgw(void* a0)
    {}

    internal static unsafe void dvhm(void* a0)
    {}

    internal static unsafe void dvij(void* a0)
    {}

    internal static unsafe void dvil(void* a0)
    {}

    internal static unsafe void dviu(void* a0)
    {}

    internal static unsafe void dvjd(void* a0)
    {}

    internal static unsafe void dvjf(void* a0)
    {}

    internal static unsafe void dvjg(void* a0)
    {}

    internal static unsafe void dvoc(void* a0)
    {}

    internal static unsafe void dvog(void* a0)
    {}

    internal static unsafe void dvok(void* a0)
    {}

    internal static unsafe void dvol(void* a0)
    {}

    internal static unsafe void dvpw(void* a0)
    {}

    internal static unsafe void* dwbo(void* a0)
    { return default; }

    internal static unsafe global::Kernel.Stemmer* dwbz(void* a0)
    { return default; }

    internal static unsafe global::IndexMarkPreview* dwcb(void* a0)
    { return default; }

    internal static unsafe void* dwcc(void* a0)
    { return default; }

    internal static unsafe void dwfy(void* a0, void* a1)
    {}

    internal static unsafe void dwya(void* a0, void* a1)
    {}

    internal static unsafe void dwyf(void* a0)
    {}

    internal static unsafe void dwyn(void* a0, void* a1)
    {}

    internal static unsafe void dwyo(void* a0)
    {}

    internal static unsafe global::ReflectedSpatialAnchor* dwyt(void* a0)
    { return default; }

    internal static unsafe global::Affinity.TopLevelImageCache* dxbh(void* a0)
    { return default; }

    internal static unsafe void dylc(void* a0)
    {}

    internal static unsafe void dyvh(void* a0, void* a1)
    {}

    internal static unsafe void dzhe(void* a0)
    {}

    internal static unsafe void dzih(void* a0)
    {}

    internal static unsafe void dzii(void* a0)
    {}

    internal static unsafe int dzit(void* a0)
    { return default; }

    internal static unsafe void dziv(void* a0)
    {}

    internal static unsafe void dzix(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dziy(void* a0)
    {}

    internal static unsafe void dzkw(void* a0)
    {}

    internal static unsafe void dzkx(void* a0)
    {}

    internal static unsafe void dzky(void* a0)
    {}

    internal static unsafe void dzkz(void* a0, void* a1)
    {}

    internal static unsafe void dzmj(void* a0)
    {}

    internal static unsafe void dzmn(void* a0)
    {}

    internal static unsafe void dzmy(void* a0)
    {}

    internal static unsafe void dzoa(void* a0)
    {}

    internal static unsafe void dzob(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dzoc(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void dzod(void* a0)
    {}

    internal static unsafe void dzoe(void* a0)
    {}

    internal static unsafe void dzof(void* a0)
    {}

    internal static unsafe void dzog(void* a0)
    {}

    internal static unsafe void dzpn(void* a0)
    {}

    internal static unsafe void dzso(void* a0)
    {}

    internal static unsafe void dzsp(void* a0)
    {}

    internal static unsafe bool? dzwe(object a0)
    { return default; }

    internal static unsafe bool? dzwe(void* a0)
    { return default; }

    internal static unsafe void dzwl(void* a0)
    {}

    internal static unsafe void dzyc(void* a0)
    {}

    internal static unsafe void dzyf(void* a0)
    {}

    internal static unsafe void eaej(void* a0)
    {}

    internal static unsafe void eakv(void* a0)
    {}

    internal static unsafe void ealp(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ealq(void* a0)
    {}

    internal static unsafe void ealr(void* a0)
    {}

    internal static unsafe void eaqo(void* a0)
    {}

    internal static unsafe void earr(void* a0)
    {}

    internal static unsafe void ears(void* a0)
    {}

    internal static unsafe void eart(void* a0)
    {}

    internal static unsafe void earu(void* a0)
    {}

    internal static unsafe void eaxo(void* a0)
    {}

    internal static unsafe void eayf(void* a0)
    {}

    internal static unsafe void eazn(void* a0)
    {}

    internal static unsafe void ebax(void* a0)
    {}

    internal static unsafe void ebbc(void* a0)
    {}

    internal static unsafe void ebou(void* a0)
    {}

    internal static unsafe void ebov(void* a0)
    {}

    internal static unsafe void ebrr(void* a0)
    {}

    internal static unsafe void ebrs(void* a0)
    {}

    internal static unsafe void ebsy(void* a0)
    {}

    internal static unsafe void ebsz(void* a0)
    {}

    internal static unsafe void ebta(void* a0)
    {}

    internal static unsafe void ebth(void* a0)
    {}

    internal static unsafe void ebtw(void* a0)
    {}

    internal static unsafe void ebua(void* a0)
    {}

    internal static unsafe void ebun(void* a0)
    {}

    internal static unsafe void ebus(void* a0)
    {}

    internal static unsafe void ebut(void* a0)
    {}

    internal static unsafe void ebuu(void* a0)
    {}

    internal static unsafe void ebuw(void* a0)
    {}

    internal static unsafe void ebux(void* a0)
    {}

    internal static unsafe void ebuy(void* a0)
    {}

    internal static unsafe void ebuz(void* a0)
    {}

    internal static unsafe void ebvc(void* a0)
    {}

    internal static unsafe void ebve(void* a0)
    {}

    internal static unsafe void ebvg(void* a0)
    {}

    internal static unsafe void ebvi(void* a0)
    {}

    internal static unsafe void ebvk(void* a0)
    {}

    internal static unsafe void ebvn(void* a0)
    {}

    internal static unsafe void ebvq(void* a0)
    {}

    internal static unsafe void ebvu(void* a0)
    {}

    internal static unsafe void ebvv(void* a0)
    {}

    internal static unsafe void ebvw(void* a0)
    {}

    internal static unsafe void ebvx(void* a0)
    {}

    internal static unsafe void ebvy(void* a0)
    {}

    internal static unsafe void ebvz(void* a0)
    {}

    internal static unsafe void ebwa(void* a0)
    {}

    internal static unsafe void ebwb(void* a0)
    {}

    internal static unsafe void ebwc(void* a0)
    {}

    internal static unsafe void ebwd(void* a0)
    {}

    internal static unsafe void ebyi(void* a0)
    {}

    internal static unsafe void ecca(void* a0)
    {}

    internal static unsafe void ecfq(void* a0)
    {}

    internal static unsafe void echd(void* a0)
    {}

    internal static unsafe void echn(void* a0)
    {}

    internal static unsafe void ecjc(void* a0)
    {}

    internal static unsafe void ecmf(void* a0)
    {}

    internal static unsafe void ecob(void* a0)
    {}

    internal static unsafe void ecol(void* a0)
    {}

    internal static unsafe void ecou(void* a0)
    {}

    internal static unsafe void* ecoz(void* a0)
    { return default; }

    internal static unsafe void ecpa(void* a0)
    {}

    internal static unsafe void ecpu(void* a0)
    {}

    internal static unsafe void ecpx(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void ecrn(void* a0)
    {}

    internal static unsafe void ecrq(void* a0)
    {}

    internal static unsafe void ecrs(void* a0)
    {}

    internal static unsafe void ectc(void* a0)
    {}

    internal static unsafe void ectd(void* a0)
    {}

    internal static unsafe void ecte(void* a0)
    {}

    internal static unsafe void ectf(void* a0)
    {}

    internal static unsafe void ectg(void* a0)
    {}

    internal static unsafe void ecya(void* a0)
    {}

    internal static unsafe void edar(void* a0)
    {}

    internal static unsafe void edau(void* a0)
    {}

    internal static unsafe void edcx(void* a0)
    {}

    internal static unsafe void edqe(void* a0)
    {}

    internal static unsafe void edqh(void* a0)
    {}

    internal static unsafe void edqi(void* a0)
    {}

    internal static unsafe void edrb(void* a0)
    {}

    internal static unsafe void edrc(void* a0)
    {}

    internal static unsafe void edty(void* a0)
    {}

    internal static unsafe void edwh(void* a0)
    {}

    internal static unsafe void edyj(void* a0)
    {}

    internal static unsafe void edyk(void* a0)
    {}

    internal static unsafe void eeed(void* a0)
    {}

    internal static unsafe void eeek(void* a0)
    {}

    internal static unsafe void eeem(void* a0)
    {}

    internal static unsafe void eeev(void* a0)
    {}

    internal static unsafe void eefo(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void eefp(void* a0, void* a1, void* a2)
    {}

    internal static unsafe void eefs(void* a0)
    {}

    internal static unsafe void eeft(void* a0)
    {}

    internal static unsafe void eefu(void* a0)
    {}

    internal static unsafe void* eeni(void* a0)
    { return default; }

    internal static unsafe void* eenj(void* a0)
    { return default; }

    internal static unsafe void eero(void* a0)
    {}

    internal static unsafe bool eers()
    { return default; }

    internal static unsafe bool eert()
    { return default; }

    internal static unsafe bool eewt(object a0)
    { return default; }

    internal static unsafe bool eewt(void* a0)
    { return default; }

    internal static unsafe void egbb(void* a0)
    {}

    internal static unsafe void egbc(void* a0, void* a1)
    {}

    internal static unsafe void* ehcb()
    { return default; }

    internal static unsafe void ehcc(object a0)
    {}

    internal static unsafe void ehcc(void* a0)
    {}

    internal static unsafe void galj(void* a0, void* a1)
    {}

    internal static unsafe void galn(void* a0, void* a1)
    {}

    internal static unsafe void galr(void* a0, void* a1)
    {}

    internal static unsafe void gapw(void* a0, void* a1)
    {}

    internal static unsafe void gaqj(void* a0, void* a1)
    {}

    internal static unsafe void garb(void* a0, void* a1)
    {}

    internal static unsafe void garp(void* a0, void* a1)
    {}

    internal static unsafe void garr(void* a0, void* a1)
    {}

    internal static unsafe void gasf(void* a0, void* a1)
    {}

    internal static unsafe void gaxs(void* a0, void* a1)
    {}

    internal static unsafe void gazw(void* a0, void* a1)
    {}

    internal static unsafe void gbbq(void* a0, void* a1)
    {}

    internal static unsafe void gbca(void* a0, void* a1)
    {}

    internal static unsafe void gbdk(void* a0, void* a1)
    {}

    internal static unsafe void gbgj(void* a0, void* a1)
    {}

    internal static unsafe void* gbhe(void* a0, void* a1)
    { return default; }

    internal static unsafe global::NativeLayouts.NativeBlock16* gbhf(void* a0, void* a1)
    { return default; }

    internal static unsafe void gbnf(void* a0, void* a1)
    {}

    internal static unsafe void* GetCellTextStyle(object a0)
    { return default; }

    internal static unsafe void* GetCellTextStyle(void* a0)
    { return default; }

    internal static unsafe void* GetCollectionPointer(object a0)
    { return default; }

    internal static unsafe void* GetCollectionPointer(void* a0)
    { return default; }

    internal static unsafe int GetCollectionSize(object a0)
    { return default; }

    internal static unsafe int GetCollectionSize(void* a0)
    { return default; }

    internal static unsafe ulong GetSelectionCount(void* a0)
    { return default; }

    internal static unsafe global::Affinity.DocumentViewController* GetSharedPointer(void* a0)
    { return default; }

    internal static unsafe void* GetStyleCollectionContents(void* a0)
    { return default; }

    internal static unsafe string GetStyleName(object a0)
    { return default; }

    internal static unsafe string GetStyleName(void* a0)
    { return default; }

    internal static unsafe void* GetTextStyle(object a0)
    { return default; }

    internal static unsafe void* GetTextStyle(void* a0)
    { return default; }

    internal static unsafe Velmelia.Interop.Persona.ViewMode GetViewMode(long a0)
    { return default; }

    internal static unsafe System.WeakReference GetWeakOwner(void* a0)
    { return default; }

    internal static unsafe void InitBaseBlock64(void* a0)
    {}

    internal static unsafe void InitBaseBlockA(void* a0)
    {}

    internal static unsafe void InitBaseBlockC(void* a0)
    {}

    internal static unsafe void InitBlob16Bytes31(void* a0)
    {}

    internal static unsafe void InitNativeBlock0333(void* a0)
    {}

    internal static unsafe void InitNativeBlock16_111(void* a0)
    {}

    internal static unsafe void InitNativeBlockBaseA(void* a0)
    {}

    internal static unsafe bool IsSelectionEmpty(void* a0)
    { return default; }

    internal static unsafe bool IsValidUtf8(void* a0)
    { return default; }

    internal static unsafe string ReadUtf8String(void* a0)
    { return default; }

    internal static unsafe void Release(void* a0)
    {}

    internal static unsafe void ReleaseController(void* a0)
    {}

    internal static unsafe void ReleaseLinkState(void* a0)
    {}

    internal static unsafe void ReleaseNativeReference(void* a0)
    {}

    internal static unsafe void ResetNativeBlock0662(void* a0)
    {}

    internal static unsafe void ResetNativeHandle069(void* a0)
    {}

    internal static unsafe void ResetNativeHandleFoothill(void* a0)
    {}

    internal static unsafe void ResetNativeHandleMarsh(void* a0)
    {}

    internal static unsafe void ResetNativeRecord0732(void* a0)
    {}

    internal static unsafe void ResetNativeSlot038(void* a0)
    {}

    internal static unsafe void ResetNativeSlot039(void* a0)
    {}

    internal static unsafe void ResetRasterResource(void* a0)
    {}

    internal static unsafe void ResetRecord116(void* a0)
    {}

    internal static unsafe void ResetSlot114(void* a0)
    {}

    internal static unsafe global::GcHandleSlot* ResolveHandleSlot(void* a0)
    { return default; }

    internal static unsafe void SetNativeHandle(void* a0, int a1)
    {}
}
