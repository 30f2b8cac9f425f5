/*
 * Keeps track of floating pinnable windows, keyed by the element that hosts them, and of dock
 * sites, which are visuals registered together with a window handle. Class handlers on
 * PinnableWindow drag events drive the docking: on each drag move it hit-tests the registered
 * sites, shows one adorner window per dock direction around the dock targets under the cursor, and
 * places a docking preview. When the drag completes, it sets the dragged window's pinning target
 * from whatever is under the cursor, then hides the adorners and closes the preview. A visual can
 * only be hit while it is registered through RegisterSite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using Velmelia.Windows;
using Velmelia.Windows.UI;
using Velmelia.Windows.UI.Studio.Controls;
using Velmelia.Windows.UI.Studio;

namespace Velmelia.Affinity.UI.Pinning
{
    public class PinningManager
    {
        /// <summary>
        /// Created on first read and replaced only through the internal setter. Each PinningManager
        /// constructed registers its own class handlers, and class handlers cannot be removed, so
        /// every instance ever created keeps receiving drag events.
        /// </summary>
        public static PinningManager Instance
        {
            get
            {
                return instance ?? (instance = new PinningManager());
            }
            internal set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Gap, in the adorned element's units, between the preview and the element's edges for the
        /// eight edge and corner directions. For Top with an adorned width of 800 and a window
        /// width of 200, left = 400 - 100 = 300 and top = 20.
        /// </summary>
        public const double FloatingBarInset = 20.0;

        /// <summary>
        /// Pairs a window handle with its visual and owns that site's adorner windows. CompareTo
        /// returns 1 when IsBelow reports this handle below the other handle and -1 otherwise.
        /// </summary>
        protected class DockSite : IComparable<DockSite>
        {
            public IntPtr Handle { get; set; }
            public Visual Visual { get; set; }
            #region Dock Type Adorners
            /// <summary>
            /// Holds one adorner window per dock direction for this site. Each is created on first
            /// use and reused on later drags, so each direction always shows in the same window.
            /// </summary>
            private Dictionary<DockDirection, PinningAdornerWindow> adorners = new Dictionary<DockDirection, PinningAdornerWindow>();
            /// <summary>
            /// This gets or instantiates the adorner layer for rendering dock types.
            /// </summary>
            /// <param name="type">The dock type to use to get the adorner.</param>
            /// <returns>The PinningAdorner layer for a given dock type.</returns>
            public PinningAdornerWindow GetAdornerLayer(DockDirection type)
            {
                PinningAdornerWindow adorner;
                if (!adorners.TryGetValue(type, out adorner))
                {
                    // Each new adorner window is built with this site's handle, so all of a site's
                    // adorners are tied to the same native window.
                    adorner = new PinningAdornerWindow(Handle);
                    adorners[type] = adorner;
                }
                return adorner;
            }
            #endregion

            public int CompareTo(DockSite other)
            {
                // Only a site with the same handle compares as equal; two distinct handles never
                // return 0.
                if (other.Handle == Handle)
                {
                    return 0;
                }
                return Handle.IsBelow(other.Handle) ? 1 : -1;
            }
        }
        /// <summary>
        /// This class is a container for hit test results to avoid unnecessary 
        /// hittest being done multiple times in the pinning manager.
        /// </summary>
        protected class DockSiteHitTestResult
        {
            public DockSiteHitTestResult(DockSite site, Visual visualHit)
            {
                DockSite = site;
                VisualHit = visualHit;
            }

            public DockSite DockSite { get; private set; }
            public Visual VisualHit { get; private set; }
        }

        #region Members
        private static PinningManager instance;

        /// <summary>
        /// visualToSite and hwndToSite point at the same DockSite objects. RegisterSite and
        /// UnregisterSite must keep the two maps in step.
        /// </summary>
        private Dictionary<Visual, DockSite> visualToSite = new Dictionary<Visual, DockSite>();
        /// <summary>
        /// If several visuals are registered with one handle, only the last one registered is found
        /// here. Hit testing reaches sites through this map.
        /// </summary>
        private Dictionary<IntPtr, DockSite> hwndToSite = new Dictionary<IntPtr, DockSite>();
        /// <summary>
        /// Maps a host element to its float window. CreateFloat adds an entry, and CloseFloat or
        /// CloseFloats remove it.
        /// </summary>
        private Dictionary<Visual, PinnableWindow> windows = new Dictionary<Visual, PinnableWindow>();
        #endregion Members

        public PinningManager()
        {
            // The three class handlers fire for every PinnableWindow in the application. The
            // started handler does nothing, the move handler refreshes adorners and the preview,
            // and the completed handler decides the pin target.
            EventManager.RegisterClassHandler(typeof(PinnableWindow), PinnableWindow.DragStartedEvent,
                                              new EventHandler<DragAbsoluteEventArgs>(OnPinningDragStarted));
            EventManager.RegisterClassHandler(typeof(PinnableWindow), PinnableWindow.DragAbsoluteEvent,
                                              new EventHandler<DragAbsoluteEventArgs>(OnPinningDragAbsolute));
            EventManager.RegisterClassHandler(typeof(PinnableWindow), PinnableWindow.DragCompletedAbsoluteEvent,
                                              new EventHandler<DragAbsoluteCompletedEventArgs>(OnPinningDragCompleted));
        }

        public void UpdatePositions()
        {
            // Also runs whenever a registered DocumentViewHostControl changes size, so floats
            // follow a resized document view.
            foreach (PinnableWindow w in windows.Values)
            {
                w.UpdatePosition();
            }
        }

        public void CloseFloats()
        {
            foreach (PinnableWindow w in windows.Values)
            {
                // Break some binding chains
                w.Content = null;
                w.Close();
            }
            // Cleared after the loop, so every host needs CreateFloat again before ShowFloat,
            // GetFloat or CloseFloat can find it.
            windows.Clear();
        }

        public void Reparent(Window newOwner)
        {
            foreach (PinnableWindow w in windows.Values)
            {
                // Rebinds every float's owner, for example when the main window is swapped.
                w.Owner = newOwner;
            }
        }

        public PinnableWindow CreateFloat(Type type, FrameworkElement host, DependencyObject elementToFloat)
        {
            // The type must be PinnableWindow or a subclass with a parameterless constructor;
            // otherwise creation or the cast throws.
            PinnableWindow window = (PinnableWindow)Activator.CreateInstance(type);
            // With a starting size of zero and SizeToContent set to WidthAndHeight, the window
            // takes its size from the floated element.
            window.Width = 0;
            window.Height = 0;
            window.ShowInTaskbar = false;
            window.SizeToContent = SizeToContent.WidthAndHeight;
            window.ResizeMode = ResizeMode.NoResize;
            // The floated element is both the content and the DataContext, so bindings inside it
            // resolve against itself.
            window.Content = elementToFloat;
            window.Owner = Application.Current.MainWindow;
			window.DataContext = elementToFloat;
            window.ShowActivated = true;
            // Dictionary.Add throws if the host already has a float, so an existing one must be
            // closed first. The window is not shown here; ShowFloat does that.
            windows.Add(host, window);
            return window;
        }

        public void ShowFloat(FrameworkElement host)
        {
            PinnableWindow window = null;
            // An unknown host is silently ignored.
            if (windows.TryGetValue(host, out window))
            {
                window.Show();
            }
        }

        public void HideFloat(FrameworkElement host)
        {
            PinnableWindow window = null;
            if (windows.TryGetValue(host, out window))
            {
                window.Hide();
            }
        }

        public PinnableWindow GetFloat(FrameworkElement host)
        {
            PinnableWindow window = null;
            // Returns null when the host has no float.
            windows.TryGetValue(host, out window);

            return window;
        }

        public Visual GetHost(PinnableWindow window)
        {
            // Linear reverse lookup over all floats. It returns the first host mapped to the
            // window, or null when the window was not created through CreateFloat.
            foreach (var pair in windows)
            {
                if (pair.Value == window)
                {
                    return pair.Key;
                }
            }
            return null;
        }

        public bool CloseFloat(FrameworkElement host)
        {
            PinnableWindow window = null;
            if (windows.TryGetValue(host, out window))
            {
                // The window is hidden before its entry is removed and closed. The method returns
                // false only when the host has no float.
                windows[host].Hide();
                if (windows.Remove(host))
                {
                    window.Close();
                    return true;
                }
            }
            return false;
        }

        public void RegisterSite(Window window)
        {
            // A window that has not been shown yet has no HwndSource. Registration then waits for
            // SourceInitialized, and until then the window cannot be hit.
            HwndSource source = PresentationSource.FromDependencyObject(window) as HwndSource;
            // If there is no HWND source, assume there will be one eventually.
            if (source == null)
            {
                window.SourceInitialized += OnSourceInitialized;
                return;
            }
            RegisterSite(window, source.Handle);
        }

        public void RegisterSite(Visual visual, IntPtr hwnd)
        {
            // Registering the same visual again with the same handle does nothing, but a different
            // handle throws. Registering another visual with an existing handle takes over that
            // handle's entry in hwndToSite.
            if (visualToSite.ContainsKey(visual))
            {
                if (visualToSite[visual].Handle != hwnd)
                {
                    throw new InvalidOperationException("Visual cannot be used in RegisterSite with two different window handles");
                }
            }
            else
            {
                DockSite site = new DockSite()
                {
                    Handle = hwnd,
                    Visual = visual
                };

                visualToSite[visual] = site;
                hwndToSite[hwnd] = site;

                // Only document view hosts get this subscription, which repositions every float
                // whenever the host resizes.
                if (visual is DocumentViewHostControl)
                {
                    (visual as DocumentViewHostControl).SizeChanged += FE_SizeChanged;
                }
            }
        }

        private void FE_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Goes through Instance, not this, so it updates whichever manager is current.
            if (Instance != null)
            {
                Instance.UpdatePositions();
            }
        }

        public void UnregisterSite(Visual visual)
        {
            DockSite site;
            // Unregistering an unknown visual does nothing.
            if (visualToSite.TryGetValue(visual, out site))
            {
                visualToSite.Remove(visual);
                // The handle entry is removed only if it still points to this site, so a site
                // registered later on the same handle stays reachable.
                if (hwndToSite.TryGetValue(site.Handle, out DockSite mapped) && mapped == site)
                {
                    hwndToSite.Remove(site.Handle);
                }
                if (visual is DocumentViewHostControl)
                {
                    (visual as DocumentViewHostControl).SizeChanged -= FE_SizeChanged;
                }
            }
        }

        #region Drag Event Handlers
        private void OnPinningDragStarted(object sender, DragAbsoluteEventArgs args)
        {
        }

        private void OnPinningDragAbsolute(object sender, DragAbsoluteEventArgs args)
        {
            // Runs on every drag move and recomputes both the adorners and the preview from the
            // current screen point.
            UpdateTargets(args);
        }

        private void OnPinningDragCompleted(object sender, DragAbsoluteEventArgs args)
        {
            PinnableWindow pinnableWindow = args.OriginalSource as PinnableWindow;
            // The dragged window's own site is excluded, so the hit lands on whatever lies beneath
            // it.
            var target = FindHitElement(args.ScreenPoint, s => s.Visual != pinnableWindow);
            if (target != null)
            {
                // A drop on an adorner's direction button pins to the element of the enclosing
                // group adorner, in that button's direction.
                PinningDockSiteAdorner adorner = target.VisualHit.FindAncestorOrSelf<PinningDockSiteAdorner>();
                if (adorner != null)
                {
                    PinningDockGroupAdorner groupAdorner = target.VisualHit.FindAncestorOrSelf<PinningDockGroupAdorner>();
                    pinnableWindow.UpdatePinningTarget(groupAdorner.AdornedElement, adorner != null ? adorner.DockDirection : DockDirection.Fill);
                }
                else
                {
                    PinningDockTarget dockTarget = target.VisualHit.FindAncestorOrSelf<PinningDockTarget>();
                    // Outside any adorner, only a Base dock target accepts a Fill drop. A drop on
                    // any other spot, or on nothing, unpins with None.
                    if (IsValidFillPreviewOperation(dockTarget))
                    {
                        pinnableWindow.UpdatePinningTarget(dockTarget, DockDirection.Fill);
                    }
                    else
                    {
                        pinnableWindow.PinningTarget = DockDirection.None;
                    }
                }
            }
            else
            {
                pinnableWindow.PinningTarget = DockDirection.None;
            }
            // Runs on every outcome, so adorners are hidden and the preview window is closed after
            // each drop.
            ClearAdorners();
        }
        private void OnSourceInitialized(object sender, EventArgs args)
        {
            Window window = (Window)sender;
            // Unsubscribes first so the handler runs once, then retries now that an HwndSource
            // exists.
            window.SourceInitialized -= OnSourceInitialized;
            RegisterSite(window);
        }
        #endregion Drag Event Handlers

        public void UpdateTargets(DragAbsoluteEventArgs args)
        {
            PinnableWindow floatingWindow = (PinnableWindow)args.OriginalSource;
            // Adorners are updated before the preview. This lets the preview's hit test, which
            // does not exclude adorner windows, land on adorners shown for this same cursor
            // position.
            UpdateAdorners(args, floatingWindow);
            UpdateDockingPreview(args, floatingWindow);
        }
        private void UpdateAdorners(DragAbsoluteEventArgs args, PinnableWindow floatingWindow)
        {
            // The default list contains only ToolPanel. It is passed to the overridable checks,
            // and the base IsValidDockTarget ignores it.
            var types = new List<DockSiteType> { DockSiteType.ToolPanel };
            UpdateAdorners(args, floatingWindow, types);
        }

        /// <summary>
        /// This updates the adorners depending on where the cursor is.
        /// </summary>
        /// <param name="args">The drag completed args containing the position.</param>
        /// <param name="floatingElement">The item being dragged.</param>
        protected virtual void UpdateAdorners(DragAbsoluteEventArgs args, PinnableWindow floatingElement, IList<DockSiteType> types)
        {
            // Find the dock target under the cursor.
            var target = FindValidHitElement(args.ScreenPoint, types, s => s.Visual != null && !(s.Visual is PinningAdornerWindow));

            // Starts empty, so when nothing valid is under the cursor every adorner is hidden.
            // Adorner windows are excluded from this hit test so that adorners are not placed over
            // other adorners.
            ICollection<PinningAdornerWindow> addedAdorners = new List<PinningAdornerWindow>();

            if (target != null)
            {
                addedAdorners = AddAdorners(target.DockSite, target.VisualHit, types, floatingElement);
            }
            
            // Clear all adorners that are not currently needed.
            ClearAdorners(visual => !addedAdorners.Contains(visual as PinningAdornerWindow));
        }

        /// <summary>
        /// This hit tests a given point to find an element, then, it yields all possible hit tests including
        ///  windows that reside on top of others.
        /// </summary>
        /// <param name="point">The screen position to look for a hit test.</param>
        /// <param name="includedSites">A predicate determining whether to include a site or not.</param>
        /// <returns>An enumerator of all the hit test results.</returns>
        private IEnumerable<DockSiteHitTestResult> FindHitElements(Point point, Predicate<DockSite> includedSites)
        {
            // Each included site adds at most one result, the first visual hit at the point,
            // because the callback stops. The order of results is the order of the sites.
            var sortedSites = GetSortedDockSites();

            var results = new List<DockSiteHitTestResult>();
            foreach (DockSite site in sortedSites.Where(w => includedSites(w)))
            {
                // A visual with no presentation source is skipped, because PointFromScreen throws
                // on a visual that is not connected.
                if (PresentationSource.FromDependencyObject(site.Visual) != null)
                {
                    VisualTreeHelper.HitTest(site.Visual,
                        ExcludeNonVisualElements,
                        result =>
                        {
                            Visual visualHit = result.VisualHit as Visual;
                            results.Add(new DockSiteHitTestResult(site, visualHit));
                            return HitTestResultBehavior.Stop;
                        },
                        new PointHitTestParameters(site.Visual.PointFromScreen(point)));
                }
            }

            return results;
        }
        private void AddDockSiteFromHwnd(List<DockSite> sortedSites, IntPtr hWnd)
        {
            DockSite site;
            // Handles that were never registered are skipped, so only registered sites are listed.
            if (hwndToSite.TryGetValue(hWnd, out site))
            {
                sortedSites.Add(site);
            }
        }

        private List<DockSite> GetSortedDockSites()
        {
            var sortedSites = new List<DockSite>();
            // No sort is applied. The order comes only from enumerating the current thread's
            // top-level windows. Each top-level window's descendants are added before the window
            // itself, so a child-window site comes before its parent.
            Win32Methods.EnumThreadWindows(Win32Methods.GetCurrentThreadId(), delegate(IntPtr hWnd, IntPtr lParam)
            {
                Win32Methods.EnumChildWindows(hWnd, ((hWndChild, lParamChild) =>
                {
                    AddDockSiteFromHwnd(sortedSites, hWndChild);
                    return true;
                }), IntPtr.Zero);

                AddDockSiteFromHwnd(sortedSites, hWnd);
                return true;
            }, IntPtr.Zero);
            return sortedSites;
        }

        private HitTestFilterBehavior ExcludeNonVisualElements(DependencyObject potentialHitTestTarget)
        {
            // Objects that are not Visuals, and hidden or disabled UIElements, are skipped
            // together with their whole subtrees. A disabled dock target therefore cannot be hit.
            if (!(potentialHitTestTarget is Visual))
            {
                return HitTestFilterBehavior.ContinueSkipSelfAndChildren;
            }
            UIElement uie = potentialHitTestTarget as UIElement;
            if (uie != null)
            {
                if (!uie.IsVisible || !uie.IsEnabled)
                {
                    return HitTestFilterBehavior.ContinueSkipSelfAndChildren;
                }
            }
            return HitTestFilterBehavior.Continue;
        }

        protected DockSiteHitTestResult FindHitElement(Point point, Predicate<DockSite> includedSites)
        {
            // Returns the first result or null. Because FindHitElements builds its full list
            // first, every included site is still hit-tested.
            foreach (var result in FindHitElements(point, includedSites))
            {
                return result;
            }
            return null;
        }

        private DockSiteHitTestResult FindValidHitElement(Point point, IList<DockSiteType> types, Predicate<DockSite> includedSites)
        {
            foreach (var result in FindHitElements(point, includedSites))
            {
                // Walks up from the hit visual through visual or logical parents. The first result
                // with a valid dock target anywhere in that chain wins. No floating element is
                // passed here.
                for (DependencyObject dependencyObject = result.VisualHit; dependencyObject != null; dependencyObject = dependencyObject.GetVisualOrLogicalParent())
                {
                    PinningDockTarget dockTarget = dependencyObject as PinningDockTarget;
                    if (IsValidDockTarget(dockTarget, types, null))
                    {
                        return result;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// This function checks, for a given dock target, whether it should show a 'fill' preview.
        /// </summary>
        /// <param name="dockTarget">The dock target to test.</param>
        /// <returns>True if it should show a fill preview, otherwise false.</returns>
        protected virtual bool IsValidFillPreviewOperation(PinningDockTarget dockTarget)
        {
            bool validFillPreviewOperation = false;
            // Only Base dock targets get a Fill preview or a Fill drop; Content and Column targets
            // do not.
            if (dockTarget != null && dockTarget.DockTargetType == DockTargetType.Base)
            {
                validFillPreviewOperation = true;
            }
            return validFillPreviewOperation;
        }

        /// <summary>
        ///  Checks for dock target availability.
        /// </summary>
        /// <param name="target">The dock target to hit test.</param>
        /// <param name="types">A list of allowed dock types.</param>
        /// <param name="floatingElement">The floating window, may be null.</param>
        /// <returns>True if the dock target can be used, otherwise false.</returns>
        protected virtual bool IsValidDockTarget(PinningDockTarget target, IList<DockSiteType> types, PinnableWindow floatingElement)
        {
            // The base accepts any non-null target. AddAdorners reads DockTargetType right after
            // this check, so an override must still return false for null.
            return target != null;
        }

        /// <summary>
        /// This takes a Visual object in a window, and wraps all parents in adorner targets.
        /// </summary>
        /// <param name="site">The site containing the target.</param>
        /// <param name="ownerVisual">The visual to find the target for.</param>
        /// <param name="types">A list of valid dock site types.</param>
        /// <param name="floatingElement">The floating window.</param>
        /// <returns>An collection of all the adorner windows shown for the specified target.</returns>
        private ICollection<PinningAdornerWindow> AddAdorners(DockSite site, Visual ownerVisual, IList<DockSiteType> types, PinnableWindow floatingElement)
        {
            // Sorted by DockDirection, so adorners are shown in ascending direction order.
            SortedList<DockDirection, PinningDockTarget> visibleTargets = new SortedList<DockDirection, PinningDockTarget>();
            // Walks from the hit visual to the root. Each Whole target overwrites the eight edge
            // and corner directions, so the outermost Whole ancestor keeps them. Fill is set only
            // once, so the innermost Base, Content or Column target keeps it.
            for (DependencyObject dependencyObject = ownerVisual; dependencyObject != null; dependencyObject = dependencyObject.GetVisualOrLogicalParent())
            {
                PinningDockTarget dockTarget = dependencyObject as PinningDockTarget;
                if (IsValidDockTarget(dockTarget, types, floatingElement))
                {
                    if (dockTarget.DockTargetType == DockTargetType.Whole)
                    {
                        // For a hit inside a Content target nested in a Whole target, Fill maps to
                        // the Content target and the eight other directions map to the Whole
                        // target.
                        visibleTargets[DockDirection.TopLeft] = dockTarget;
                        visibleTargets[DockDirection.Top] = dockTarget;
                        visibleTargets[DockDirection.TopRight] = dockTarget;
                        visibleTargets[DockDirection.Left] = dockTarget;
                        visibleTargets[DockDirection.Right] = dockTarget;
                        visibleTargets[DockDirection.BottomLeft] = dockTarget;
                        visibleTargets[DockDirection.Bottom] = dockTarget;
                        visibleTargets[DockDirection.BottomRight] = dockTarget;
                    }
                    else if (dockTarget.DockTargetType == DockTargetType.Base || dockTarget.DockTargetType == DockTargetType.Content || dockTarget.DockTargetType == DockTargetType.Column)
                    {
                        if (!visibleTargets.TryGetValue(DockDirection.Fill, out PinningDockTarget value))
                        {
                            visibleTargets[DockDirection.Fill] = dockTarget;
                        }
                    }                    
                }
            }
            return PrepareAndShowAdornerLayers(visibleTargets, site, floatingElement);
        }


        protected virtual ICollection<PinningAdornerWindow> PrepareAndShowAdornerLayers(SortedList<DockDirection, PinningDockTarget> targets, DockSite site, PinnableWindow floatingElement)
        {
            // Create the HashSet.
            ISet<PinningAdornerWindow> addedAdorners = new HashSet<PinningAdornerWindow>();

            // In this section, we place the pinning adorner windows in a
            // sorted order, by using the 'owned' property. This way we
            // can preserve the HWND ordering routines.
            PinningAdornerWindow lastAdorner = null;

            foreach (KeyValuePair<DockDirection, PinningDockTarget> targetPair in targets)
            {
                // All this does is set the adorned element onto the adorner layer, as well as
                // actually drawing the element.
                PinningAdornerWindow adornerLayer = site.GetAdornerLayer(targetPair.Key);
                addedAdorners.Add(adornerLayer);
                adornerLayer.AdornedElement = targetPair.Value;
                adornerLayer.DockDirection = targetPair.Key;
                // The inner horizontal targets are turned off only while a ContextBarWindow is
                // being dragged.
                adornerLayer.AreInnerHorizontalTargetsEnabled = !(floatingElement is ContextBarWindow);
                // This hook always receives null for its second argument.
                PrepareAdornerLayer(adornerLayer, null);
                // Each layer is shown with the previous one as its argument, which chains them in
                // the order of the sorted list.
                adornerLayer.PrepareAndShow(lastAdorner);
                lastAdorner = adornerLayer;
            }
            // The caller hides every adorner that is not in this set.
            return addedAdorners;
        }

        /// <summary>
        /// The base does nothing. Subclasses can adjust each layer just before it is shown.
        /// </summary>
        protected virtual void PrepareAdornerLayer(PinningAdornerWindow adornerLayer, Velmelia.Windows.UI.Studio.StudioObject floatingElement)
        {
        }

        private void UpdateDockingPreview(DragAbsoluteEventArgs args, PinnableWindow window)
        {
            // A Base target gives a Fill preview, over its AdornmentTarget when one is set. A hit
            // on an adorner's direction button overrides that with the button's direction and the
            // layer's adorned element.
            var target = FindHitElement(args.ScreenPoint, s => s.Visual != window);
            if (target == null)
            {
                // The preview is hidden here, not closed, so the same window is reused on the next
                // move.
                HideDockPreview();
                return;
            }

            var dockSiteAdorner = target.VisualHit.FindAncestorOrSelf<PinningDockSiteAdorner>();
            var adornerLayer = target.VisualHit.FindAncestorOrSelf<PinningAdornerWindow>();
            var dockTarget = target.VisualHit.FindAncestorOrSelf<PinningDockTarget>();
            DockDirection dockDirection = DockDirection.Fill;
            FrameworkElement adornedElement = null;

            if (IsValidFillPreviewOperation(dockTarget))
            {
                dockDirection = DockDirection.Fill;
                if (dockTarget.AdornmentTarget != null)
                {
                    adornedElement = dockTarget.AdornmentTarget;
                }
                else
                {
                    adornedElement = dockTarget;
                }
            }
            if (dockSiteAdorner != null && adornerLayer != null && adornerLayer.AdornedElement != null)
            {
                dockDirection = dockSiteAdorner.DockDirection;
                adornedElement = adornerLayer.AdornedElement;
            }
            // If neither a Fill target nor an adorner button was found, the preview is hidden.
            if (adornedElement != null)
            {
                Rect rect = GetDockPreviewRect(dockDirection, adornedElement, window);
                DockingPreviewWindow.Left = rect.Left;
                DockingPreviewWindow.Top = rect.Top;
                DockingPreviewWindow.Width = rect.Width;
                DockingPreviewWindow.Height = rect.Height;
                // The hook runs after the bounds are set and before Show.
                OnDockingPreviewWindowShowing(DockingPreviewWindow, dockDirection);
                DockingPreviewWindow.Show();
            }
            else
            {
                HideDockPreview();
            }
        }

        public void ClearAdorners()
        {
            // Also closes the preview and drops the reference, so the next drag creates a fresh
            // preview window.
            ClearAdorners(s => true);
            CloseDockPreview();
        }

        protected void ClearAdorners(Predicate<Visual> includeAdorner)
        {
            // A snapshot of the sites is taken so the loop does not enumerate the live dictionary.
            // Only adorner windows that are themselves registered as sites are hidden.
            var sites = new List<DockSite>(visualToSite.Values);
            foreach (PinningAdornerWindow adornerWindow in sites
                .Where(s => s.Visual is PinningAdornerWindow && includeAdorner(s.Visual))
                .Select(s => s.Visual))
            {
                adornerWindow.PrepareAndHide();
            }                
        }

        #region Docking Preview
        private IDockingPreviewWindow dockPreviewWindow;
        private IDockingPreviewWindow DockingPreviewWindow
        {
            get
            {
                // Created on first use through an overridable factory, and reset to null by
                // CloseDockPreview.
                if (dockPreviewWindow == null)
                {
                    dockPreviewWindow = CreateDockingPreviewWindow();
                }
                return dockPreviewWindow;
            }
        }

        protected virtual IDockingPreviewWindow CreateDockingPreviewWindow()
        {
            return new DockingPreviewWindow();
        }

        protected virtual void OnDockingPreviewWindowShowing(IDockingPreviewWindow dockPreviewWindow, DockDirection dockDirection)
        {
        }

        private Rect GetDockPreviewRect(DockDirection dockDirection, FrameworkElement adornedElement, PinnableWindow window)
        {
            double left = 0, top = 0;
            Size size = new Size();
            // When IsNonreal reports either actual dimension, the window's DesiredSize is used
            // instead.
            if (window.ActualHeight.IsNonreal() || window.ActualWidth.IsNonreal())
            {
                size = window.DesiredSize;
            }
            else
            {
                size.Width = window.ActualWidth;
                size.Height = window.ActualHeight;
                // A vertical sub tool panel docked at the top or bottom, or a horizontal one
                // docked left or right, is previewed with width and height swapped.
                if (window is Affinity.UI.Controls.Tools.SubToolPanel)
                {
                    var subToolPanel = (Affinity.UI.Controls.Tools.SubToolPanel)window;
                    if ((subToolPanel.Orientation == Orientation.Vertical && (dockDirection == DockDirection.Top || dockDirection == DockDirection.Bottom))
                        || (subToolPanel.Orientation == Orientation.Horizontal && (dockDirection == DockDirection.Left || dockDirection == DockDirection.Right)))
                    {
                        size.Height= window.ActualWidth;
                        size.Width = window.ActualHeight;
                    }
                }
            }
            // Fill and any direction not listed keep left and top at 0, so the preview starts at
            // the adorned element's top left corner. For BottomRight with an element of 1000 by
            // 600 and a window of 300 by 40, left = 1000 - 300 - 20 = 680 and top = 600 - 40 - 20
            // = 540.
            switch (dockDirection)
            {
                case DockDirection.TopLeft:
                    left = FloatingBarInset;
                    top = FloatingBarInset;
                    break;
                case DockDirection.Top:
                    left = adornedElement.ActualWidth / 2 - size.Width / 2;
                    top = FloatingBarInset;
                    break;
                case DockDirection.TopRight:
                    left = adornedElement.ActualWidth - size.Width - FloatingBarInset;
                    top = FloatingBarInset;
                    break;
                case DockDirection.Left:
                    left = FloatingBarInset;
                    top = adornedElement.ActualHeight / 2 - size.Height / 2;
                    break;
                case DockDirection.Right:
                    left = adornedElement.ActualWidth - size.Width - FloatingBarInset;
                    top = adornedElement.ActualHeight / 2 - size.Height / 2;
                    break;
                case DockDirection.BottomLeft:
                    left = FloatingBarInset;
                    top = adornedElement.ActualHeight - size.Height - FloatingBarInset;
                    break;
                case DockDirection.Bottom:
                    left = adornedElement.ActualWidth / 2 - size.Width / 2;
                    top = top = adornedElement.ActualHeight - size.Height - FloatingBarInset;
                    break;
                case DockDirection.BottomRight:
                    left = adornedElement.ActualWidth - size.Width - FloatingBarInset;
                    top = adornedElement.ActualHeight - size.Height - FloatingBarInset;
                    break;
            }
            // PointToScreen gives device pixels, so the size is also converted to device units
            // before the rectangle is built.
            Point topLeft = adornedElement.PointToScreen(new Point(left, top));
            return new Rect(topLeft, window.LogicalToDeviceUnits(size));
        }
        #endregion Docking Preview

        #region Close Functions
        private void HideDockPreview()
        {
            // Does nothing before the preview has been created.
            if (dockPreviewWindow != null)
            {
                dockPreviewWindow.Hide();
            }
        }

        private void CloseDockPreview()
        {
            if (dockPreviewWindow != null)
            {
                dockPreviewWindow.Close();
            }
            // Clearing the reference makes DockingPreviewWindow build a new window the next time
            // it is used.
            dockPreviewWindow = null;
        }
        #endregion Close Functions
    }
}
