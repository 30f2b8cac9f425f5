/*
 * Exposes a set of notification events on InteropService, along with the protected methods that
 * fire them. Each event uses explicit add and remove accessors. These combine a delegate into, or
 * strip it from, a private handler field while holding the monitor of the service instance, so
 * concurrent subscribers cannot lose each other's updates. Each raise_ method reads the matching
 * field once and, if any handler is attached, calls the subscribers synchronously on the calling
 * thread with the sender and arguments it was given. An event and its raise_ method meet only
 * through that shared field, so both must name the same one.
 */
namespace Velmelia.Interop.Persona.Services;

public partial class InteropService
{
    /// <summary>
    /// Subscribing and unsubscribing go through these hand-written accessors, so the backing field
    /// stays a plain delegate that the raise_ methods below can read and invoke directly.
    /// </summary>
    public event LoadingItemsNotificationHandler LoadingItemsNotification
    {
        // Delegates are immutable, so += builds a new combined delegate and stores it. The lock
        // makes the read, combine and write one step; without it, two threads adding at once could
        // each start from the old value and one subscription would be dropped. The monitor is the
        // service object itself, so other code that locks on this instance waits for these
        // accessors, and the accessors wait for it. Adding null leaves the list as it was.
        add { lock (this) { loadingItemsHandler += value; } }
        // Removing a handler that was never added leaves the field unchanged without error. If the
        // same handler was added more than once, -= takes out only its last occurrence: after
        // adding A, B, A and then removing A, the list is A, B. Removing the last subscriber sets
        // the field back to null, which the raise_ methods treat as no subscribers.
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
        // Unsubscribing must target the same field as the add accessor above, or a handler that
        // was removed would keep receiving PlaceStateChangedNotification.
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
        // Every accessor pair in this class follows the same pattern. A pair that named a
        // different field from its raise_ method would let subscriptions succeed while the raise
        // reaches no one.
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
    /// The raise_ methods are protected, so only this class or a derived class can fire these
    /// events. The sender argument is forwarded unchanged and need not be this instance.
    /// </summary>
    protected void raise_LineStyleChangedNotification(object sender, LineStyleChangedNotificationEventArgs e)
    {
        // The ?. operator reads the field once into a temporary, so a handler removed on another
        // thread between the null check and the call cannot cause a NullReferenceException. The
        // call goes to that snapshot, so a handler removed while raising is under way may still be
        // called once. No lock is taken here, so invoking never waits on subscribers changing the
        // list.
        lineStyleChangedHandler?.Invoke(sender, e);
    }
    protected void raise_LoadingItemsNotification(object sender, LoadingItemsNotificationEventArgs e)
    {
        // Subscribers run in the order they were added, one after another on the raising thread.
        // This method returns only after every one of them has returned.
        loadingItemsHandler?.Invoke(sender, e);
    }
    protected void raise_OpenDocumentFailedNotification(object sender, OpenDocumentFailedNotificationEventArgs e)
    {
        // If a subscriber throws, the subscribers after it are skipped and the exception
        // propagates out of this method to whoever raised the event.
        openDocumentFailedHandler?.Invoke(sender, e);
    }
    protected void raise_OpenAssetLoginNotification(object sender, OpenAssetLoginNotificationEventArgs e)
    {
        openAssetLoginHandler?.Invoke(sender, e);
    }
    protected void raise_OpenAssetLoginResponseNotification(object sender, OpenAssetLoginResponseNotificationEventArgs e)
    {
        openAssetLoginResponseHandler?.Invoke(sender, e);
    }
    protected void raise_PostSaveFileNotification(object sender, PostSaveFileNotificationEventArgs e)
    {
        postSaveFileHandler?.Invoke(sender, e);
    }
    protected void raise_LessonsChangedNotification(object sender, LessonsChangedNotificationEventArgs e)
    {
        lessonsChangedHandler?.Invoke(sender, e);
    }
    protected void raise_NewSelectionNotification(object sender, NewSelectionNotificationEventArgs e)
    {
        newSelectionHandler?.Invoke(sender, e);
    }
    protected void raise_NewDocumentNotification(object sender, NewDocumentNotificationEventArgs e)
    {
        // With no subscribers the field is null, so the call costs only the null check and the
        // arguments go nowhere.
        newDocumentHandler?.Invoke(sender, e);
    }
    protected void raise_NewSelectionFromDuplicateNodesCommandNotification(object sender, NewSelectionFromDuplicateNodesCommandNotificationEventArgs e)
    {
        newSelectionFromDuplicateNodesCommandHandler?.Invoke(sender, e);
    }
    protected void raise_NextMisSpeltTextNotification(object sender, NextMisSpeltTextNotificationEventArgs e)
    {
        nextMisSpeltTextHandler?.Invoke(sender, e);
    }
    protected void raise_NodesDataChangedNotification(object sender, NodesDataChangedNotificationEventArgs e)
    {
        nodesDataChangedHandler?.Invoke(sender, e);
    }
    protected void raise_PromptEnhancedNotification(object sender, PromptEnhancedNotificationEventArgs e)
    {
        promptEnhancedHandler?.Invoke(sender, e);
    }
    protected void raise_MLModelsActionNotification(object sender, MLModelsActionNotificationEventArgs e)
    {
        mlModelsActionHandler?.Invoke(sender, e);
    }
    protected void raise_PlaceToolPlacedNotification(object sender, PlaceToolPlacedNotificationEventArgs e)
    {
        placeToolPlacedHandler?.Invoke(sender, e);
    }
    /// <summary>
    /// This invokes placeStateChangedHandler, the same field that the PlaceStateChangedNotification accessors update.
    /// </summary>
    protected void raise_PlaceStateChangedNotification(object sender, PlaceStateChangedNotificationEventArgs e)
    {
        // A handler added through PlaceStateChangedNotification during this call is not in the
        // snapshot being invoked, so it first runs on the next raise.
        placeStateChangedHandler?.Invoke(sender, e);
    }
    protected void raise_NodesVisibilityChangedNotification(object sender, NodesVisibilityChangedNotificationEventArgs e)
    {
        nodesVisibilityChangedHandler?.Invoke(sender, e);
    }
    protected void raise_NodesSnappableChangedNotification(object sender, NodesSnappableChangedNotificationEventArgs e)
    {
        nodesSnappableChangedHandler?.Invoke(sender, e);
    }
    protected void raise_NodesExportVisibilityChangedNotification(object sender, NodesExportVisibilityChangedNotificationEventArgs e)
    {
        nodesExportVisibilityChangedHandler?.Invoke(sender, e);
    }
    protected void raise_LinkedTextChangedNotification(object sender, LinkedTextChangedNotificationEventArgs e)
    {
        linkedTextChangedHandler?.Invoke(sender, e);
    }
    protected void raise_ModelessMessageNotification(object sender, ModelessMessageNotificationEventArgs e)
    {
        modelessMessageHandler?.Invoke(sender, e);
    }
    protected void raise_LocalisableStringChangedNotification(object sender, LocalisableStringChangedNotificationEventArgs e)
    {
        localisableStringChangedHandler?.Invoke(sender, e);
    }
    protected void raise_PrintCompleteNotification(object sender, PrintCompleteNotificationEventArgs e)
    {
        printCompleteHandler?.Invoke(sender, e);
    }
    protected void raise_MacroChangedNotification(object sender, MacroChangedNotificationEventArgs e)
    {
        macroChangedHandler?.Invoke(sender, e);
    }
    protected void raise_RasterBrushChangedNotification(object sender, RasterBrushChangedNotificationEventArgs e)
    {
        rasterBrushChangedHandler?.Invoke(sender, e);
    }
    protected void raise_NodesTransformedNotification(object sender, NodesTransformedNotificationEventArgs e)
    {
        nodesTransformedHandler?.Invoke(sender, e);
    }
    protected void raise_NodesEffectTransformedNotification(object sender, NodesEffectTransformedNotificationEventArgs e)
    {
        nodesEffectTransformedHandler?.Invoke(sender, e);
    }
    protected void raise_LiveMaskParamsChangedNotification(object sender, LiveMaskParamsChangedNotificationEventArgs e)
    {
        // The same arguments instance e is passed to every subscriber of one raise. If its type
        // allows changes, a change one subscriber makes to it is seen by the subscribers that run
        // after it.
        liveMaskParamsChangedHandler?.Invoke(sender, e);
    }
    protected void raise_NodesAttributesChangedNotification(object sender, NodesAttributesChangedNotificationEventArgs e)
    {
        nodesAttributesChangedHandler?.Invoke(sender, e);
    }
    /// <summary>
    /// This invokes newBookHandler, the same field that the NewBookNotification accessors update.
    /// </summary>
    protected void raise_NewBookNotification(object sender, NewBookNotificationEventArgs e)
    {
        // Like the other raise_ methods, this does nothing once newBookHandler is null, which is
        // the case after the last subscriber has been removed.
        newBookHandler?.Invoke(sender, e);
    }
}
