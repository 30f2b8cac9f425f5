namespace Velmelia.Interop.Persona.Services;

public partial class InteropService
{
    /// <summary>
    /// Each accessor takes the lock on this instance, so concurrent add and remove calls on the
    /// same handler field are serialized. Without it, two threads could each read the old delegate,
    /// combine their own handler with it, and one write would drop the other's subscription.
    /// </summary>
    public event LoadingItemsNotificationHandler LoadingItemsNotification
    {
        // Delegates are immutable, so += builds a new invocation list and stores it in the field.
        // A raise that has already read the old list is not affected by this change.
        add { lock (this) { loadingItemsHandler += value; } }
        // Removing a handler that was never added leaves the field unchanged. If the same handler
        // was added twice, one remove takes off only its last occurrence, so it is still called
        // once.
        remove { lock (this) { loadingItemsHandler -= value; } }
    }
    public event OpenDocumentFailedNotificationHandler OpenDocumentFailedNotification
    {
        add { lock (this) { openDocumentFailedHandler += value; } }
        remove { lock (this) { openDocumentFailedHandler -= value; } }
    }
    public event OpenAssetLoginNotificationHandler OpenAssetLoginNotification
    {
        add { lock (this) { openAssetLoginHandler += value; } }
        remove { lock (this) { openAssetLoginHandler -= value; } }
    }
    public event OpenAssetLoginResponseNotificationHandler OpenAssetLoginResponseNotification
    {
        add { lock (this) { openAssetLoginResponseHandler += value; } }
        remove { lock (this) { openAssetLoginResponseHandler -= value; } }
    }
    public event PostSaveFileNotificationHandler PostSaveFileNotification
    {
        add { lock (this) { postSaveFileHandler += value; } }
        remove { lock (this) { postSaveFileHandler -= value; } }
    }
    public event LessonsChangedNotificationHandler LessonsChangedNotification
    {
        add { lock (this) { lessonsChangedHandler += value; } }
        remove { lock (this) { lessonsChangedHandler -= value; } }
    }
    public event NewSelectionNotificationHandler NewSelectionNotification
    {
        add { lock (this) { newSelectionHandler += value; } }
        remove { lock (this) { newSelectionHandler -= value; } }
    }
    public event NewDocumentNotificationHandler NewDocumentNotification
    {
        add { lock (this) { newDocumentHandler += value; } }
        remove { lock (this) { newDocumentHandler -= value; } }
    }
    /// <summary>
    /// Subscribing twice with the same handler adds it twice, and it is then called twice per
    /// notification. This holds for every event in this class.
    /// </summary>
    public event NewSelectionFromDuplicateNodesCommandNotificationHandler NewSelectionFromDuplicateNodesCommandNotification
    {
        add { lock (this) { newSelectionFromDuplicateNodesCommandHandler += value; } }
        remove { lock (this) { newSelectionFromDuplicateNodesCommandHandler -= value; } }
    }
    public event NextMisSpeltTextNotificationHandler NextMisSpeltTextNotification
    {
        add { lock (this) { nextMisSpeltTextHandler += value; } }
        remove { lock (this) { nextMisSpeltTextHandler -= value; } }
    }
    public event LineStyleChangedNotificationHandler LineStyleChangedNotification
    {
        add { lock (this) { lineStyleChangedHandler += value; } }
        remove { lock (this) { lineStyleChangedHandler -= value; } }
    }
    public event NodesDataChangedNotificationHandler NodesDataChangedNotification
    {
        add { lock (this) { nodesDataChangedHandler += value; } }
        remove { lock (this) { nodesDataChangedHandler -= value; } }
    }
    public event PromptEnhancedNotificationHandler PromptEnhancedNotification
    {
        add { lock (this) { promptEnhancedHandler += value; } }
        remove { lock (this) { promptEnhancedHandler -= value; } }
    }
    public event MLModelsActionNotificationHandler MLModelsActionNotification
    {
        add { lock (this) { mlModelsActionHandler += value; } }
        remove { lock (this) { mlModelsActionHandler -= value; } }
    }
    public event PlaceToolPlacedNotificationHandler PlaceToolPlacedNotification
    {
        add { lock (this) { placeToolPlacedHandler += value; } }
        remove { lock (this) { placeToolPlacedHandler -= value; } }
    }
    public event PlaceStateChangedNotificationHandler PlaceStateChangedNotification
    {
        // This event is stored in the field placeStateChangedHandler. Its raise method must invoke
        // placeStateChangedHandler as well, or subscribers added here would never be called.
        add { lock (this) { placeStateChangedHandler += value; } }
        remove { lock (this) { placeStateChangedHandler -= value; } }
    }
    public event NodesVisibilityChangedNotificationHandler NodesVisibilityChangedNotification
    {
        add { lock (this) { nodesVisibilityChangedHandler += value; } }
        remove { lock (this) { nodesVisibilityChangedHandler -= value; } }
    }
    public event NodesSnappableChangedNotificationHandler NodesSnappableChangedNotification
    {
        add { lock (this) { nodesSnappableChangedHandler += value; } }
        remove { lock (this) { nodesSnappableChangedHandler -= value; } }
    }
    public event NodesExportVisibilityChangedNotificationHandler NodesExportVisibilityChangedNotification
    {
        add { lock (this) { nodesExportVisibilityChangedHandler += value; } }
        remove { lock (this) { nodesExportVisibilityChangedHandler -= value; } }
    }
    public event LinkedTextChangedNotificationHandler LinkedTextChangedNotification
    {
        add { lock (this) { linkedTextChangedHandler += value; } }
        remove { lock (this) { linkedTextChangedHandler -= value; } }
    }
    public event ModelessMessageNotificationHandler ModelessMessageNotification
    {
        add { lock (this) { modelessMessageHandler += value; } }
        remove { lock (this) { modelessMessageHandler -= value; } }
    }
    public event LocalisableStringChangedNotificationHandler LocalisableStringChangedNotification
    {
        add { lock (this) { localisableStringChangedHandler += value; } }
        remove { lock (this) { localisableStringChangedHandler -= value; } }
    }
    public event PrintCompleteNotificationHandler PrintCompleteNotification
    {
        add { lock (this) { printCompleteHandler += value; } }
        remove { lock (this) { printCompleteHandler -= value; } }
    }
    public event MacroChangedNotificationHandler MacroChangedNotification
    {
        add { lock (this) { macroChangedHandler += value; } }
        remove { lock (this) { macroChangedHandler -= value; } }
    }
    public event RasterBrushChangedNotificationHandler RasterBrushChangedNotification
    {
        add { lock (this) { rasterBrushChangedHandler += value; } }
        remove { lock (this) { rasterBrushChangedHandler -= value; } }
    }
    public event NodesTransformedNotificationHandler NodesTransformedNotification
    {
        add { lock (this) { nodesTransformedHandler += value; } }
        remove { lock (this) { nodesTransformedHandler -= value; } }
    }
    public event NodesEffectTransformedNotificationHandler NodesEffectTransformedNotification
    {
        add { lock (this) { nodesEffectTransformedHandler += value; } }
        remove { lock (this) { nodesEffectTransformedHandler -= value; } }
    }
    public event LiveMaskParamsChangedNotificationHandler LiveMaskParamsChangedNotification
    {
        add { lock (this) { liveMaskParamsChangedHandler += value; } }
        remove { lock (this) { liveMaskParamsChangedHandler -= value; } }
    }
    public event NodesAttributesChangedNotificationHandler NodesAttributesChangedNotification
    {
        add { lock (this) { nodesAttributesChangedHandler += value; } }
        remove { lock (this) { nodesAttributesChangedHandler -= value; } }
    }
    public event NewBookNotificationHandler NewBookNotification
    {
        // This event is stored in the field newBookHandler. The add, remove and raise paths for
        // NewBookNotification must all use newBookHandler for subscriptions to reach the raise.
        add { lock (this) { newBookHandler += value; } }
        remove { lock (this) { newBookHandler -= value; } }
    }
    /// <summary>
    /// Subscribers run in the order they were added, on the thread that calls this method. An
    /// exception thrown by one subscriber propagates to the caller, and the subscribers after it
    /// are not called for that notification.
    /// </summary>
    protected void raise_LineStyleChangedNotification(object value0, LineStyleChangedNotificationEventArgs value1)
    {
        // The field is read once by the null-conditional call, so the null check and the invoke
        // use the same delegate even if another thread unsubscribes in between. Raising takes no
        // lock, so a handler removed while a raise is under way may still receive that one
        // notification.
        lineStyleChangedHandler?.Invoke(value0, value1);
    }
    /// <summary>
    /// When there are no subscribers the field is null, and raising does nothing.
    /// </summary>
    protected void raise_LoadingItemsNotification(object value0, LoadingItemsNotificationEventArgs value1)
    {
        loadingItemsHandler?.Invoke(value0, value1);
    }
    protected void raise_OpenDocumentFailedNotification(object value0, OpenDocumentFailedNotificationEventArgs value1)
    {
        openDocumentFailedHandler?.Invoke(value0, value1);
    }
    protected void raise_OpenAssetLoginNotification(object value0, OpenAssetLoginNotificationEventArgs value1)
    {
        openAssetLoginHandler?.Invoke(value0, value1);
    }
    protected void raise_OpenAssetLoginResponseNotification(object value0, OpenAssetLoginResponseNotificationEventArgs value1)
    {
        openAssetLoginResponseHandler?.Invoke(value0, value1);
    }
    protected void raise_PostSaveFileNotification(object value0, PostSaveFileNotificationEventArgs value1)
    {
        postSaveFileHandler?.Invoke(value0, value1);
    }
    protected void raise_LessonsChangedNotification(object value0, LessonsChangedNotificationEventArgs value1)
    {
        lessonsChangedHandler?.Invoke(value0, value1);
    }
    protected void raise_NewSelectionNotification(object value0, NewSelectionNotificationEventArgs value1)
    {
        newSelectionHandler?.Invoke(value0, value1);
    }
    protected void raise_NewDocumentNotification(object value0, NewDocumentNotificationEventArgs value1)
    {
        newDocumentHandler?.Invoke(value0, value1);
    }
    protected void raise_NewSelectionFromDuplicateNodesCommandNotification(object value0, NewSelectionFromDuplicateNodesCommandNotificationEventArgs value1)
    {
        newSelectionFromDuplicateNodesCommandHandler?.Invoke(value0, value1);
    }
    protected void raise_NextMisSpeltTextNotification(object value0, NextMisSpeltTextNotificationEventArgs value1)
    {
        nextMisSpeltTextHandler?.Invoke(value0, value1);
    }
    protected void raise_NodesDataChangedNotification(object value0, NodesDataChangedNotificationEventArgs value1)
    {
        nodesDataChangedHandler?.Invoke(value0, value1);
    }
    protected void raise_PromptEnhancedNotification(object value0, PromptEnhancedNotificationEventArgs value1)
    {
        promptEnhancedHandler?.Invoke(value0, value1);
    }
    protected void raise_MLModelsActionNotification(object value0, MLModelsActionNotificationEventArgs value1)
    {
        mlModelsActionHandler?.Invoke(value0, value1);
    }
    protected void raise_PlaceToolPlacedNotification(object value0, PlaceToolPlacedNotificationEventArgs value1)
    {
        placeToolPlacedHandler?.Invoke(value0, value1);
    }
    /// <summary>
    /// This invokes placeStateChangedHandler, the same field that the PlaceStateChangedNotification accessors update.
    /// </summary>
    protected void raise_PlaceStateChangedNotification(object value0, PlaceStateChangedNotificationEventArgs value1)
    {
        placeStateChangedHandler?.Invoke(value0, value1);
    }
    protected void raise_NodesVisibilityChangedNotification(object value0, NodesVisibilityChangedNotificationEventArgs value1)
    {
        nodesVisibilityChangedHandler?.Invoke(value0, value1);
    }
    protected void raise_NodesSnappableChangedNotification(object value0, NodesSnappableChangedNotificationEventArgs value1)
    {
        nodesSnappableChangedHandler?.Invoke(value0, value1);
    }
    protected void raise_NodesExportVisibilityChangedNotification(object value0, NodesExportVisibilityChangedNotificationEventArgs value1)
    {
        nodesExportVisibilityChangedHandler?.Invoke(value0, value1);
    }
    protected void raise_LinkedTextChangedNotification(object value0, LinkedTextChangedNotificationEventArgs value1)
    {
        linkedTextChangedHandler?.Invoke(value0, value1);
    }
    protected void raise_ModelessMessageNotification(object value0, ModelessMessageNotificationEventArgs value1)
    {
        modelessMessageHandler?.Invoke(value0, value1);
    }
    protected void raise_LocalisableStringChangedNotification(object value0, LocalisableStringChangedNotificationEventArgs value1)
    {
        localisableStringChangedHandler?.Invoke(value0, value1);
    }
    protected void raise_PrintCompleteNotification(object value0, PrintCompleteNotificationEventArgs value1)
    {
        printCompleteHandler?.Invoke(value0, value1);
    }
    protected void raise_MacroChangedNotification(object value0, MacroChangedNotificationEventArgs value1)
    {
        macroChangedHandler?.Invoke(value0, value1);
    }
    protected void raise_RasterBrushChangedNotification(object value0, RasterBrushChangedNotificationEventArgs value1)
    {
        rasterBrushChangedHandler?.Invoke(value0, value1);
    }
    protected void raise_NodesTransformedNotification(object value0, NodesTransformedNotificationEventArgs value1)
    {
        nodesTransformedHandler?.Invoke(value0, value1);
    }
    protected void raise_NodesEffectTransformedNotification(object value0, NodesEffectTransformedNotificationEventArgs value1)
    {
        nodesEffectTransformedHandler?.Invoke(value0, value1);
    }
    protected void raise_LiveMaskParamsChangedNotification(object value0, LiveMaskParamsChangedNotificationEventArgs value1)
    {
        liveMaskParamsChangedHandler?.Invoke(value0, value1);
    }
    protected void raise_NodesAttributesChangedNotification(object value0, NodesAttributesChangedNotificationEventArgs value1)
    {
        nodesAttributesChangedHandler?.Invoke(value0, value1);
    }
    /// <summary>
    /// This invokes newBookHandler, the same field that the NewBookNotification accessors update.
    /// </summary>
    protected void raise_NewBookNotification(object value0, NewBookNotificationEventArgs value1)
    {
        newBookHandler?.Invoke(value0, value1);
    }
}
