/*
 * Publishes notifications through one private multicast delegate field per notification kind. Each
 * field is exposed as a public event with explicit add and remove accessors and is paired with a
 * protected raise_ method. The accessors are Synchronized, so they serialize on a lock on the
 * InteropService instance itself. The raise_ methods take no lock and read the field once into a
 * local. Delivery is synchronous: calling a raise_ method runs every subscribed handler on the
 * calling thread before it returns, and raising an event with no subscribers does nothing.
 */
using Velmelia.Interop.Persona.Data;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Velmelia.Interop.Persona.Services
{
	/// <summary>
	/// Represents a class used to send notifications to clients.
	/// </summary>
	/// <seealso cref="IService" />
	public partial class InteropService : IService, IDisposable
	{
        /// <summary>
        /// Each field holds the combined invocation list for one event. It is null until a handler
        /// is added and null again once the last handler is removed, which is why every raise_
        /// method tests for null before invoking.
        /// </summary>
        private ExportableConfigClipboardNotificationHandler exportableConfigClipboardHandler;
        /// <summary>
        /// In this file these fields are written only by the synchronized add and remove accessors
        /// and read without the lock by the matching raise_ method. The names of field, accessor
        /// and raise_ method must therefore stay paired.
        /// </summary>
        private ExportableFilenameChangedNotificationHandler exportableFilenameChangedHandler;
        private FileExportPresetsChangedNotificationHandler fileExportPresetsChangedHandler;
        private FillerTextChangedNotificationHandler fillerTextChangedHandler;
        private FilterEffectsChangedNotificationHandler filterEffectsChangedHandler;
        private FindAllResultsNotificationHandler findAllResultsHandler;
        private FindPanoramasNotificationHandler findPanoramasHandler;
        private FontListChangedNotificationHandler fontListChangedHandler;
        private FontPickerPreviewTextModifiedNotificationHandler fontPickerPreviewTextModifiedHandler;
        private FontPickerCurrentPreviewTextModifiedNotificationHandler fontPickerCurrentPreviewTextModifiedHandler;
        private ForceHideMarchingAntsNotificationHandler forceHideMarchingAntsHandler;
        private FocalPointVisibilityChangedNotificationHandler focalPointVisibilityChangedHandler;
        private FocalPointChangedNotificationHandler focalPointChangedHandler;
        private GenerationsChangedNotificationHandler generationsChangedHandler;
        private GuideAddedNotificationHandler guideAddedHandler;
        private GuidesChangedNotificationHandler guidesChangedHandler;
        private HandleToolOptionsChangedNotificationHandler handleToolOptionsChangedHandler;
        private HyperlinkChangedNotificationHandler hyperlinkChangedHandler;
        private HyperlinkDataChangedNotificationHandler hyperlinkDataChangedHandler;
        private ImageDelayLoadedNotificationHandler imageDelayLoadedHandler;
        private ImageEmbeddingChangedNotificationHandler imageEmbeddingChangedHandler;
        /// <summary>
        /// Backs ResourcesChangedNotification. The link to its event is the name used in the
        /// accessors and raise_ method, not the field's position in this list.
        /// </summary>
        private ResourcesChangedNotificationHandler resourcesChangedHandler;
        private ImagesMergedNotificationHandler imagesMergedHandler;
        private InsertionModeChangedNotificationHandler insertionModeChangedHandler;
        /// <summary>
        /// invalidateDocumentAllHandler and invalidateDocumentHandler are independent lists, so
        /// subscribing to one event adds nothing to the other.
        /// </summary>
        private InvalidateDocumentAllNotificationHandler invalidateDocumentAllHandler;
        private InvalidateDocumentNotificationHandler invalidateDocumentHandler;
        private InvalidateRasterSelectionNotificationHandler invalidateRasterSelectionHandler;
        private InvalidateRasterSelectionAllNotificationHandler invalidateRasterSelectionAllHandler;
        private InvalidateToolAllNotificationHandler invalidateToolAllHandler;
    
        /// <summary>
        /// <p>
        /// Occurs when a notification is sent indicating that the clipboard content of the copy of
        /// a document in the Export Manager changed.
        /// </p> <p>
        /// The <see cref="Velmelia.Interop.Persona.Data.ExportableConfigClipboardNotificationEventArgs" />(<see cref="Velmelia.Interop.Persona.Data.ExportableConfigClipboardNotificationEventArgs" />) event arguments contain information about the modified entry, and its new serialized configuration.
        /// </p> 
        /// </summary>
        public event ExportableConfigClipboardNotificationHandler ExportableConfigClipboardNotification
        {
            // Synchronized on an instance accessor locks the InteropService object itself, so two
            // threads subscribing at once cannot lose each other's delegate in the read, combine
            // and write that += performs. Any other code that locks this instance will also hold
            // up subscription.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { exportableConfigClipboardHandler += value; }
            // Removal deletes the last matching occurrence from the invocation list, and removing
            // a delegate that was never added leaves the field unchanged. For example, after
            // adding A, B, A, removing A leaves A, B.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { exportableConfigClipboardHandler -= value; }
        }

        /// <summary>
        /// sender and e are handed to every handler as given, with no null check on either, so a
        /// null e reaches subscribers unchanged.
        /// </summary>
        protected void raise_ExportableConfigClipboardNotification(object sender, ExportableConfigClipboardNotificationEventArgs e)
        {
            // Copying the field into a local before the null test means a remove on another
            // thread, which may set the field to null between test and call, cannot cause a
            // NullReferenceException. Delegates are immutable, so the local still holds the list
            // as it was when read.
            ExportableConfigClipboardNotificationHandler handler = exportableConfigClipboardHandler;
            // With no subscribers the field is null and the notification is dropped without any
            // error.
            if (handler != null)
                handler(sender, e);
        }
    
        /// <summary>
        /// <p>
        /// Occurs when a notification is sent indicating that the filename of an export process
        /// changed.
        /// </p> <p>
        /// The <see cref="Velmelia.Interop.Persona.Data.ExportableFilenameChangedNotificationEventArgs" />(<see cref="Velmelia.Interop.Persona.Data.ExportableFilenameChangedNotificationEventArgs" />) event arguments contain information about the modified process, and its new filename.
        /// </p> 
        /// </summary>
        public event ExportableFilenameChangedNotificationHandler ExportableFilenameChangedNotification
        {
            // Adding the same handler twice puts it in the list twice, so it runs twice for each
            // notification until it is removed twice.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { exportableFilenameChangedHandler += value; }
            // Because remove takes the same instance lock as add, a remove racing an add on
            // another thread works on a complete list, never on one the other thread has half
            // built.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { exportableFilenameChangedHandler -= value; }
        }

        protected void raise_ExportableFilenameChangedNotification(object sender, ExportableFilenameChangedNotificationEventArgs e)
        {
            // If a handler throws, the handlers after it in the snapshot are not called and the
            // exception leaves this method for its caller.
            ExportableFilenameChangedNotificationHandler handler = exportableFilenameChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Outside code can only subscribe or unsubscribe. fileExportPresetsChangedHandler cannot
        /// be read or invoked from outside the class, so the notification is raised through
        /// raise_FileExportPresetsChangedNotification or other code in this class.
        /// </summary>
        public event FileExportPresetsChangedNotificationHandler FileExportPresetsChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { fileExportPresetsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { fileExportPresetsChangedHandler -= value; }
        }

        /// <summary>
        /// Handlers run in the order they were added and all receive the same e instance. So if A
        /// subscribed before B, B sees any change A made to objects reachable from e.
        /// </summary>
        protected void raise_FileExportPresetsChangedNotification(object sender, FileExportPresetsChangedNotificationEventArgs e)
        {
            // A handler that subscribes or unsubscribes while this call is running changes the
            // field but not this local snapshot, so the change applies only from the next raise.
            FileExportPresetsChangedNotificationHandler handler = fileExportPresetsChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Every accessor in this file locks the same InteropService instance, so subscriptions to
        /// different events wait on each other, not only those to the same event.
        /// </summary>
        public event FillerTextChangedNotificationHandler FillerTextChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { fillerTextChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { fillerTextChangedHandler -= value; }
        }

        /// <summary>
        /// Protected, so only this class and classes derived from it can raise the notification.
        /// </summary>
        protected void raise_FillerTextChangedNotification(object sender, FillerTextChangedNotificationEventArgs e)
        {
            // This read takes none of the lock used by add and remove, so a handler being added on
            // another thread at the same moment may or may not be included in this raise.
            FillerTextChangedNotificationHandler handler = fillerTextChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Adding null leaves the field as it was, since combining a delegate with null returns the
        /// other delegate. Removing null likewise changes nothing.
        /// </summary>
        public event FilterEffectsChangedNotificationHandler FilterEffectsChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { filterEffectsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { filterEffectsChangedHandler -= value; }
        }

        /// <summary>
        /// A slow handler delays the caller directly, because nothing here queues delivery or moves
        /// it to another thread.
        /// </summary>
        protected void raise_FilterEffectsChangedNotification(object sender, FilterEffectsChangedNotificationEventArgs e)
        {
            FilterEffectsChangedNotificationHandler handler = filterEffectsChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        public event FindAllResultsNotificationHandler FindAllResultsNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { findAllResultsHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { findAllResultsHandler -= value; }
        }

        protected void raise_FindAllResultsNotification(object sender, FindAllResultsNotificationEventArgs e)
        {
            FindAllResultsNotificationHandler handler = findAllResultsHandler;
            // The test and the call both use the local, never the field, which keeps the pair
            // consistent under concurrent unsubscription.
            if (handler != null)
                handler(sender, e);
        }

        public event FindPanoramasNotificationHandler FindPanoramasNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { findPanoramasHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { findPanoramasHandler -= value; }
        }

        protected void raise_FindPanoramasNotification(object sender, FindPanoramasNotificationEventArgs e)
        {
            FindPanoramasNotificationHandler handler = findPanoramasHandler;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// A subscriber that is never removed stays referenced by fontListChangedHandler, and so
        /// stays reachable as long as this InteropService instance is.
        /// </summary>
        public event FontListChangedNotificationHandler FontListChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { fontListChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { fontListChangedHandler -= value; }
        }

        protected void raise_FontListChangedNotification(object sender, FontListChangedNotificationEventArgs e)
        {
            FontListChangedNotificationHandler handler = fontListChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Kept apart from FontPickerCurrentPreviewTextModifiedNotification by its own field, so a
        /// handler on this event is not called when the other is raised.
        /// </summary>
        public event FontPickerPreviewTextModifiedNotificationHandler FontPickerPreviewTextModifiedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { fontPickerPreviewTextModifiedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { fontPickerPreviewTextModifiedHandler -= value; }
        }

        protected void raise_FontPickerPreviewTextModifiedNotification(object sender, FontPickerPreviewTextModifiedNotificationEventArgs e)
        {
            FontPickerPreviewTextModifiedNotificationHandler handler = fontPickerPreviewTextModifiedHandler;
            if (handler != null)
                handler(sender, e);
        }

        public event FontPickerCurrentPreviewTextModifiedNotificationHandler FontPickerCurrentPreviewTextModifiedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { fontPickerCurrentPreviewTextModifiedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { fontPickerCurrentPreviewTextModifiedHandler -= value; }
        }

        /// <summary>
        /// Raising this notification leaves fontPickerPreviewTextModifiedHandler untouched, because
        /// each raise_ method reads only its own field.
        /// </summary>
        protected void raise_FontPickerCurrentPreviewTextModifiedNotification(object sender, FontPickerCurrentPreviewTextModifiedNotificationEventArgs e)
        {
            FontPickerCurrentPreviewTextModifiedNotificationHandler handler = fontPickerCurrentPreviewTextModifiedHandler;
            if (handler != null)
                handler(sender, e);
        }

        public event ForceHideMarchingAntsNotificationHandler ForceHideMarchingAntsNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { forceHideMarchingAntsHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { forceHideMarchingAntsHandler -= value; }
        }

        protected void raise_ForceHideMarchingAntsNotification(object sender, ForceHideMarchingAntsNotificationEventArgs e)
        {
            ForceHideMarchingAntsNotificationHandler handler = forceHideMarchingAntsHandler;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// FocalPointVisibilityChangedNotification and FocalPointChangedNotification are
        /// independent events, so a listener that needs both subscribes to each.
        /// </summary>
        public event FocalPointVisibilityChangedNotificationHandler FocalPointVisibilityChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { focalPointVisibilityChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { focalPointVisibilityChangedHandler -= value; }
        }

        protected void raise_FocalPointVisibilityChangedNotification(object sender, FocalPointVisibilityChangedNotificationEventArgs e)
        {
            FocalPointVisibilityChangedNotificationHandler handler = focalPointVisibilityChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// A handler removed by another thread after a snapshot was taken may still be called once
        /// more by a raise that is already in progress.
        /// </summary>
        public event FocalPointChangedNotificationHandler FocalPointChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { focalPointChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { focalPointChangedHandler -= value; }
        }

        protected void raise_FocalPointChangedNotification(object sender, FocalPointChangedNotificationEventArgs e)
        {
            FocalPointChangedNotificationHandler handler = focalPointChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// As with every event here, the delegate type GenerationsChangedNotificationHandler fixes
        /// the handler signature, and raise_GenerationsChangedNotification passes sender and e
        /// straight through.
        /// </summary>
        public event GenerationsChangedNotificationHandler GenerationsChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { generationsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { generationsChangedHandler -= value; }
        }

        protected void raise_GenerationsChangedNotification(object sender, GenerationsChangedNotificationEventArgs e)
        {
            GenerationsChangedNotificationHandler handler = generationsChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// GuideAddedNotification and GuidesChangedNotification use separate fields, so raising one
        /// does not raise the other.
        /// </summary>
        public event GuideAddedNotificationHandler GuideAddedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { guideAddedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { guideAddedHandler -= value; }
        }

        protected void raise_GuideAddedNotification(object sender, GuideAddedNotificationEventArgs e)
        {
            GuideAddedNotificationHandler handler = guideAddedHandler;
            if (handler != null)
                handler(sender, e);
        }

        public event GuidesChangedNotificationHandler GuidesChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { guidesChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { guidesChangedHandler -= value; }
        }

        protected void raise_GuidesChangedNotification(object sender, GuidesChangedNotificationEventArgs e)
        {
            GuidesChangedNotificationHandler handler = guidesChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        public event HandleToolOptionsChangedNotificationHandler HandleToolOptionsChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { handleToolOptionsChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { handleToolOptionsChangedHandler -= value; }
        }

        /// <summary>
        /// A handler may raise this notification again from inside its own call. The nested raise
        /// takes a fresh snapshot of the field and runs to completion before the outer one moves on
        /// to its next handler.
        /// </summary>
        protected void raise_HandleToolOptionsChangedNotification(object sender, HandleToolOptionsChangedNotificationEventArgs e)
        {
            HandleToolOptionsChangedNotificationHandler handler = handleToolOptionsChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        public event HyperlinkChangedNotificationHandler HyperlinkChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { hyperlinkChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { hyperlinkChangedHandler -= value; }
        }

        /// <summary>
        /// sender is whatever the caller passes; the raise_ methods do not substitute this instance
        /// for it.
        /// </summary>
        protected void raise_HyperlinkChangedNotification(object sender, HyperlinkChangedNotificationEventArgs e)
        {
            HyperlinkChangedNotificationHandler handler = hyperlinkChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        public event HyperlinkDataChangedNotificationHandler HyperlinkDataChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { hyperlinkDataChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { hyperlinkDataChangedHandler -= value; }
        }

        protected void raise_HyperlinkDataChangedNotification(object sender, HyperlinkDataChangedNotificationEventArgs e)
        {
            HyperlinkDataChangedNotificationHandler handler = hyperlinkDataChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// The raise_ methods hold no lock while handlers run, so a handler can subscribe or
        /// unsubscribe to this or another event without waiting on the raise itself.
        /// </summary>
        public event ImageDelayLoadedNotificationHandler ImageDelayLoadedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { imageDelayLoadedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { imageDelayLoadedHandler -= value; }
        }

        protected void raise_ImageDelayLoadedNotification(object sender, ImageDelayLoadedNotificationEventArgs e)
        {
            ImageDelayLoadedNotificationHandler handler = imageDelayLoadedHandler;
            if (handler != null)
                handler(sender, e);
        }

        public event ImageEmbeddingChangedNotificationHandler ImageEmbeddingChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { imageEmbeddingChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { imageEmbeddingChangedHandler -= value; }
        }

        protected void raise_ImageEmbeddingChangedNotification(object sender, ImageEmbeddingChangedNotificationEventArgs e)
        {
            ImageEmbeddingChangedNotificationHandler handler = imageEmbeddingChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        public event ResourcesChangedNotificationHandler ResourcesChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { resourcesChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { resourcesChangedHandler -= value; }
        }

        protected void raise_ResourcesChangedNotification(object sender, ResourcesChangedNotificationEventArgs e)
        {
            ResourcesChangedNotificationHandler handler = resourcesChangedHandler;
            if (handler != null)
                handler(sender, e);
        }

        public event InsertionModeChangedNotificationHandler InsertionModeChangedNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { insertionModeChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { insertionModeChangedHandler -= value; }
        }

        protected void raise_InsertionModeChangedNotification(object sender, InsertionModeChangedNotificationEventArgs e)
        {
            InsertionModeChangedNotificationHandler handler = insertionModeChangedHandler;
            // Equivalent to handler?.Invoke(sender, e), which also reads the field once before
            // testing and calling.
            if (handler != null)
                handler(sender, e);
        }
    
        /// <summary>
        /// Separate from InvalidateDocumentAllNotification below. Raising one never raises the
        /// other, so a listener that needs both subscribes to both.
        /// </summary>
        public event InvalidateDocumentNotificationHandler InvalidateDocumentNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { invalidateDocumentHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { invalidateDocumentHandler -= value; }
        }

        protected void raise_InvalidateDocumentNotification(object sender, InvalidateDocumentNotificationEventArgs e)
        {
            InvalidateDocumentNotificationHandler handler = invalidateDocumentHandler;
            if (handler != null)
                handler(sender, e);
        }
    
        /// <summary>
        /// Occurs when a notification is sent indicating that all of the document is no longer
        /// valid.
        /// </summary>
        public event InvalidateDocumentAllNotificationHandler InvalidateDocumentAllNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { invalidateDocumentAllHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { invalidateDocumentAllHandler -= value; }
        }

        /// <summary>
        /// Like every raise_ method here, this returns nothing and reports no failure; an exception
        /// from a handler is the only way an error reaches the caller.
        /// </summary>
        protected void raise_InvalidateDocumentAllNotification(object sender, InvalidateDocumentAllNotificationEventArgs e)
        {
            InvalidateDocumentAllNotificationHandler handler = invalidateDocumentAllHandler;
            if (handler != null)
                handler(sender, e);
        }
    
        /// <summary>
        /// Occurs when a notification is sent indicating that all of the tool is no longer valid.
        /// </summary>
        public event InvalidateToolAllNotificationHandler InvalidateToolAllNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { invalidateToolAllHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { invalidateToolAllHandler -= value; }
        }

        protected void raise_InvalidateToolAllNotification(object sender, InvalidateToolAllNotificationEventArgs e)
        {
            InvalidateToolAllNotificationHandler handler = invalidateToolAllHandler;
            if (handler != null)
                handler(sender, e);
        }
    
        /// <summary>
        /// InvalidateRasterSelectionNotification and InvalidateRasterSelectionAllNotification are
        /// distinct events with distinct fields, in the same way as the document pair above.
        /// </summary>
        public event InvalidateRasterSelectionNotificationHandler InvalidateRasterSelectionNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { invalidateRasterSelectionHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { invalidateRasterSelectionHandler -= value; }
        }

        protected void raise_InvalidateRasterSelectionNotification(object sender, InvalidateRasterSelectionNotificationEventArgs e)
        {
            InvalidateRasterSelectionNotificationHandler handler = invalidateRasterSelectionHandler;
            if (handler != null)
                handler(sender, e);
        }
    
        /// <summary>
        /// Occurs when a notification is sent indicating that all of the raster selection in a
        /// document is no longer valid.
        /// </summary>
        public event InvalidateRasterSelectionAllNotificationHandler InvalidateRasterSelectionAllNotification
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { invalidateRasterSelectionAllHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { invalidateRasterSelectionAllHandler -= value; }
        }

        /// <summary>
        /// Raising with no subscribers costs only the field read and the null test.
        /// </summary>
        protected void raise_InvalidateRasterSelectionAllNotification(object sender, InvalidateRasterSelectionAllNotificationEventArgs e)
        {
            InvalidateRasterSelectionAllNotificationHandler handler = invalidateRasterSelectionAllHandler;
            if (handler != null)
                handler(sender, e);
        }
    
        /// <summary>
        /// <p>
        /// Occurs when a notification is sent specifying the images within a document that should be
        /// merged into a single image.
        /// </p> <p>
        /// The <see cref="Velmelia.Interop.Persona.Data.ImagesMergedNotificationEventArgs" />(<see cref="Velmelia.Interop.Persona.Data.ImagesMergedNotificationEventArgs" />) event arguments contain the identifiers corresponding to each of the images in the Resource 
        /// Manager to be merged and represented by a single surface image in the final result. 
        /// </p> <p>
        /// <i>Note: The number of generations is indicative of the depth of the common ancestry 
        /// of the images such that an image resulting from the merger of two images each of 
        /// one generation would itself have two generations unless the component images each 
        /// came from an image that themselves are the result of a merger in which case the 
        /// merged image will be one more generation again, such that the generational depth   
        /// as represented in the hierarchy is always a defined measure rather than a count of 
        /// the total number of images that contributed to the image.</i>
        /// </p> 
        /// </summary>
        public event ImagesMergedNotificationHandler ImagesMergedNotification
        {
            // Subscription to ImagesMergedNotification follows the same instance-locked pattern as
            // every other event in this file, so it also waits on any subscription to another
            // event that is in progress.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { imagesMergedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { imagesMergedHandler -= value; }
        }

        protected void raise_ImagesMergedNotification(object sender, ImagesMergedNotificationEventArgs e)
        {
            // The handlers run against this snapshot. An unsubscribe made by one of them does not
            // stop the remaining handlers in the snapshot from being called.
            ImagesMergedNotificationHandler handler = imagesMergedHandler;
            if (handler != null)
                handler(sender, e);
        }
    }
}
