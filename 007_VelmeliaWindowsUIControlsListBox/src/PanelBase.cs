/*
 * Virtualizes a WPF ListBox: only the items that fit the viewport get containers, and scrolling
 * moves in whole-item units. PanelLayoutManager walks the data enumerator forward from the current
 * scroll index and measures each item. An IPositioner places the item, and PanelLayoutManager
 * binds it to a reused or new ListBoxItem, recycling containers that leave the view.
 * PanelScrollManager turns IScrollInfo, wheel and key requests into an immediate or
 * storyboard-animated scroll index; each index change moves the enumerator and starts a new layout
 * pass. A derived panel supplies the positioner, layout mode and average container size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Velmelia.Windows.UI.Controls.ListBox.Animation;
using Velmelia.Windows.UI.Controls.ListBox.Data;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using Panel = System.Windows.Controls.Panel;

namespace Velmelia.Windows.UI.Controls.ListBox
{
    /// <summary>
    /// Derived panels must assign Positioner before the first layout pass. They must also override
    /// GetAverageContainerSize, because the measure path and scroll completion call it and the base
    /// version throws. Scroll offsets and ViewportHeight are counted in items, not pixels, while
    /// ViewportSizeInPixels holds the pixel size that positioners use.
    /// </summary>
    public abstract class PanelBase : Panel, IScrollInfo
    {
        static double LineSize = 1.0;  // We're using item sized for scrolling, '1' refers to an item size
        /// <summary>
        /// One wheel notch scrolls as many items as the system wheel setting has lines. For
        /// example, a setting of 3 gives 3 items per notch.
        /// </summary>
        static double WheelSize = SystemParameters.WheelScrollLines * LineSize;
        static Point EmptyPoint = new Point(0.0, 0.0);
        /// <summary>
        /// Opacity given to containers that are pushed out of view, so a parked container stays
        /// invisible even if part of it could reach the visible area.
        /// </summary>
        static double DefaultContainerOpacity = 0.0;
        /// <summary>
        /// Far-negative offset used to park containers that must stay in the visual tree (focused
        /// or not yet recyclable) without being seen inside the clipped panel.
        /// </summary>
        static Point OutOfViewPoint = new Point(-9999.0, -9999.0);


        /// <summary>
        /// Fractional number of items visible, summed from each placed container's visible
        /// proportion. Page up and page down scroll by this amount, and PrepareViewportContent
        /// copies it into the viewport height.
        /// </summary>
        private double _itemsInViewport;
        /// <summary>
        /// Set by Refresh so the next MeasureOverride rebuilds the viewport content even when sizes
        /// and extents are unchanged. MeasureOverride clears it after one pass.
        /// </summary>
        private bool _forceRefresh;
        /// <summary>
        /// When true, SetVerticalOffsetCore pushes scroll info to the owning ScrollViewer on every
        /// offset change, not only once the scroll completes. Line, page and key operations set it;
        /// scroll completion clears it.
        /// </summary>
        private bool _forceInvalidateIScrollInfo;
        private PanelLayoutManager.IPositioner _positioner;  //keep track on Panel level because its more efficient when layouting items.

        #region Definitions

        /// <summary>
        /// Builds the list of visible item descriptors for the current scroll index and keeps the
        /// DataItem-to-container map in sync with it. It also counts nested layout deferrals so
        /// that measure and arrange requests made during an update are replayed once at the end.
        /// </summary>
        public class PanelLayoutManager
        {
            #region Definitions
            /// <summary>
            /// Describes the generated ListBoxItems within a panel
            /// </summary>
            public class ItemDescriptor
            {
                /// <summary>
                /// Pixel position inside the panel where the container is to be drawn, as computed
                /// by the positioner.
                /// </summary>
                private Point _targetPosition;

                #region Public properties

                /// <summary>
                /// Data associated with this ListBoxItem
                /// </summary>
                public DataItem Data { get; set; }

                /// <summary>
                /// Renderer for this ListBoxItem
                /// </summary>
                public IConfiguration Configuration { get; set; }

                /// <summary>
                /// How opaque should this ListBoxItem be
                /// </summary>
                internal double OpacityFactor { get; set; }

                /// <summary>
                /// The absolute position of this ListBoxItem
                /// </summary>
                public Point TargetPosition
                {
                    get { return this._targetPosition; }
                    set
                    {
                        this._targetPosition = value;
                    }
                }

                #endregion

                #region Constructors

                /// <summary>
                /// Starts at the origin. LayoutItem later sets the real position, the configuration
                /// and an opacity of 1.
                /// </summary>
                public ItemDescriptor(DataItem data)
                {
                    this.Data = data;
                    this._targetPosition = new Point(0d, 0d);
                }

                #endregion
            }

            /// <summary>
            /// Virtualization alignment can be either vertical or horizontal.
            /// </summary>
            public enum ContainerLayoutMode
            {
                /// <summary>
                /// Axis along which containers are stacked and scrolled.
                /// </summary>
                Horizontal, Vertical
            }

            /// <summary>
            /// Container with read support for element with data as key
            /// </summary>
            public class ItemDescriptorList : List<ItemDescriptor>
            {
                /// <summary>
                /// Looks up a descriptor by a linear scan that compares with DataItem.Equals, so
                /// the cost grows with the number of visible items. A null key, or no match,
                /// returns null, and callers use null to mean the item is not in the viewport.
                /// </summary>
                public ItemDescriptor this[DataItem DataItem]
                {
                    get
                    {
                        if (DataItem == null)
                        {
                            return null;
                        }
                        int count = this.Count;
                        for (int i = 0; i < count; i++)
                        {
                            ItemDescriptor itemDescriptor = this[i];
                            if ((itemDescriptor != null) && (itemDescriptor.Data != null))
                            {
                                if (itemDescriptor.Data.Equals(DataItem))
                                {
                                    return itemDescriptor;
                                }
                            }
                        }
                        return null;
                    }
                }

                /// <summary>
                /// Same linear Equals scan as the indexer, but it returns the position instead of
                /// the descriptor; -1 means null input or not found.
                /// </summary>
                public int IndexOf(DataItem DataItem)
                {
                    if (DataItem == null)
                    {
                        return -1;
                    }
                    else
                    {
                        int count = this.Count;
                        for (int i = 0; i < count; i++)
                        {
                            ItemDescriptor itemDescriptor = this[i];
                            if ((itemDescriptor != null) && (itemDescriptor.Data != null))
                            {
                                if (itemDescriptor.Data.Equals(DataItem))
                                {
                                    return i;
                                }
                            }
                        }
                        return -1;
                    }
                }
            } 

            /// <summary>
            /// Vertical positioner
            /// </summary>
            public class VerticalPositioner : PositionerBase
            {
                /// <summary>
                /// Set once the first container of a forward pass has been placed. It makes the
                /// partial-offset correction apply to the first container only.
                /// </summary>
                private bool _firstContainerPlaced;

                /// <summary>
                /// Fraction of the first item already scrolled past, captured by PrepareLayout for
                /// use when the first container is placed.
                /// </summary>
                private double _cachedPartialOffset;

                #region IPositioner Members

                /// <summary>
                /// The effective and extended viewports both run from 0 to the pixel height, so
                /// layout stops as soon as the bottom edge is passed. Both placement cursors are
                /// reset to the start.
                /// </summary>
                public override void UpdateEffectiveViewportSizeInPixels(Size newViewportSizeInPixels)
                {
                    //Effective viewport has to consider partial containers which could be cut off at the bottom
                    this.EffectiveViewportStart = 0;
                    this.EffectiveViewportEnd = newViewportSizeInPixels.Height;

                    this.ExtendedViewportStart = this.EffectiveViewportStart;
                    this.ExtendedViewportEnd = this.EffectiveViewportEnd;

                    this.StartOffsetIndex = this.EffectiveViewportStart;

                    this.ResetPositioningIndexes();
                }

                public override Size GetCorrectedContainerSize(Size containerSize, Size viewportSize)
                {
                    // Caps the width at the viewport width so a wide container is laid out no
                    // wider than the panel, and keeps its height.
                    return new Size(Math.Min(viewportSize.Width, containerSize.Width), containerSize.Height);
                }

                /// <summary>
                /// Replaces the pixel height with the fractional item count, so the viewport height
                /// reported through IScrollInfo is in items and matches the item-based offsets and
                /// extent checks.
                /// </summary>
                public override void CorrectViewportSize(double itemsInViewport, ref Size viewport)
                {
                    viewport.Height = itemsInViewport;
                }

                /// <summary>
                /// Must be called before the first PlaceItemForward of a pass, so that the
                /// first-container flag is cleared and the current fractional offset is used.
                /// </summary>
                public override void PrepareLayout(double partialOffset)
                {
                    this._firstContainerPlaced = false;
                    this._cachedPartialOffset = partialOffset;
                }

                public override void PlaceItemBackward(Size container, out Point containerPosition, out double containerProportionInViewport)
                {
                    double containerLayoutSize =container.Height;
                    // Moves the upward cursor up by the container height and puts the container at
                    // the new top, so each backward placement sits directly above the previous
                    // one.
                    this.IndexPositionBottomTop -= containerLayoutSize;
                    containerPosition = new Point();
                    containerPosition.X = 0.0;
                    containerPosition.Y = this.IndexPositionBottomTop;

                    containerProportionInViewport = GetContainerProportionInEffectiveViewport(container, containerPosition);
                }

                public override void PlaceItemForward(Size container, out Point containerPosition, out double containerProportionInViewport)
                {
                    double containerLayoutSize = container.Height;
                    // Worked example: with partialOffset 0.25 and a 40-pixel container, diff is
                    // 10, so the first item starts at -10 with its top quarter hidden. The next
                    // items start at 30, 70 and so on.
                    if (!this._firstContainerPlaced)
                    {
                        // if this._partialOffset is 0, nothing happens because this.StartOffsetIndex - (0 * container.Height) = this.StartOffsetIndex
                        // if this._partialOffset is between this.effectiveViewportStart and 1, the item so far has been cut off by value this._partialOffset * container.DesiredSize.Height
                        // compensate for that (finally)
                        double diff = this._cachedPartialOffset * container.Height;
                        // Both cursors start from the shifted top, so any later backward placement
                        // stacks directly above the first forward container.
                        this.IndexPositionTopBottom = this.StartOffsetIndex - diff;
                        this.IndexPositionBottomTop = this.StartOffsetIndex - diff;
                        this._firstContainerPlaced = true;
                    }
                    containerPosition = new Point();
                    containerPosition.X = 0.0;
                    // The container takes the current downward cursor, and the cursor then moves
                    // past it; IsFinished(true) compares this cursor with the viewport end.
                    containerPosition.Y = this.IndexPositionTopBottom;
                    this.IndexPositionTopBottom += containerLayoutSize;

                    containerProportionInViewport = GetContainerProportionInEffectiveViewport(container, containerPosition);
                }
                #endregion

                /// <summary>
                /// Returns the visible share of a container, from 0 to 1. For a 100-pixel viewport
                /// and 40-pixel containers at -10, 30 and 70, it returns 0.75, 1.0 and 0.75, which
                /// LayoutFromCurrentToViewportEnd sums to 2.5 items.
                /// </summary>
                public override double GetContainerProportionInEffectiveViewport(Size containerSize, Point containerPosition)
                {
                    double containerHeight = containerSize.Height;
                    double start = containerPosition.Y;
                    double end = containerPosition.Y + containerHeight;

                    // The container starts above the viewport. It is either fully hidden, or only
                    // the part below the top edge counts.
                    if (start < this.EffectiveViewportStart)
                    {
                        if (end < this.EffectiveViewportStart)
                        {
                            return 0.0;
                        }

                        return (end - this.EffectiveViewportStart) / containerHeight;
                    }
                    else if (end <= this.EffectiveViewportEnd)
                    {
                        return 1.0;
                    }
                    else if (start > this.EffectiveViewportEnd)
                    {
                        return 0.0;
                    }

                    // The container starts inside the viewport but runs past its bottom, so only
                    // the part above the bottom edge counts.
                    return (this.EffectiveViewportEnd - start) / containerHeight;
                }
            }

            /// <summary>
            /// Holds the pixel bounds and the two placement cursors shared by concrete positioners.
            /// Forward placement grows the top-to-bottom cursor; backward placement shrinks the
            /// bottom-to-top cursor.
            /// </summary>
            public abstract class PositionerBase : IPositioner
            {
                #region Properties
                protected internal double EffectiveViewportStart { get; set; }
                protected double EffectiveViewportEnd { get; set; }
                protected double ExtendedViewportStart { get; set; }
                protected double ExtendedViewportEnd { get; set; }
                protected double IndexPositionTopBottom { get; set; }
                protected double IndexPositionBottomTop { get; set; }

                protected double StartOffsetIndex { get; set; }
                #endregion
                #region methods

                /// <summary>
                /// Forward layout ends once the downward cursor has passed the extended end.
                /// Backward layout ends once the upward cursor has gone above the extended start. A
                /// container that only reaches the edge still counts as not finished.
                /// </summary>
                public bool IsFinished(bool forward)
                {
                    if (forward)
                    {
                        return this.IndexPositionTopBottom > this.ExtendedViewportEnd;
                    }
                    else
                    {
                        return this.IndexPositionBottomTop < this.ExtendedViewportStart;
                    }
                }

                #endregion

                #region IPositioner Members

                public abstract void UpdateEffectiveViewportSizeInPixels(Size newViewportSizeInPixels);

                public abstract Size GetCorrectedContainerSize(Size containerSize, Size viewportSize);

                public abstract double GetContainerProportionInEffectiveViewport(Size containerSize, Point containerPosition);

                public abstract void PrepareLayout(double partialOffset);

                public abstract void PlaceItemBackward(Size container, out Point containerPosition, out double containerProportionInViewport);

                public abstract void PlaceItemForward(Size container, out Point containerPosition, out double containerProportionInViewport);

                public abstract void CorrectViewportSize(double itemsInViewport, ref Size viewport);

                #endregion

                /// <summary>
                /// Puts both cursors back at the start offset so a new pass does not continue from
                /// the previous pass's positions.
                /// </summary>
                protected void ResetPositioningIndexes()
                {
                    this.IndexPositionBottomTop = this.StartOffsetIndex;
                    this.IndexPositionTopBottom = this.StartOffsetIndex;
                }
            }

            /// <summary>
            /// Interface for item positioners for items ( abstract class Orientation ) 
            /// </summary>
            public interface IPositioner 
            {

                #region Methods

                /// <summary>
                /// Call order per pass: UpdateEffectiveViewportSizeInPixels, then PrepareLayout,
                /// then PlaceItemForward or PlaceItemBackward repeatedly while IsFinished for that
                /// direction is false.
                /// </summary>
                bool IsFinished(bool forward);
                void UpdateEffectiveViewportSizeInPixels(Size newViewportSizeInPixels);

                Size GetCorrectedContainerSize(Size containerSize, Size viewportSize);
                void CorrectViewportSize(double itemsInViewport, ref Size viewport);

                double GetContainerProportionInEffectiveViewport(Size containerSize, Point containerPosition);

                void PrepareLayout(double partialOffset);

                void PlaceItemBackward(Size container, out Point containerPosition, out double containerProportionInViewport);

                void PlaceItemForward(Size container, out Point containerPosition, out double containerProportionInViewport);
                #endregion
            }

            /// <summary>
            /// Comparison helpers for layout values
            /// </summary>
            internal static class LayoutUtils
            {
                /// <summary>
                /// Layout values count as equal when they differ by at most 0.01 absolute, which
                /// absorbs floating-point drift from animation and size averaging. For example,
                /// 4.995 and 5.0 are close, but 4.98 and 5.0 are not.
                /// </summary>
                internal static bool AreClose(double value1, double value2)
                {
                    return value1 == value2 || Distance(value1, value2) <= 0.01;
                }

                private static double Distance(double value1, double value2)
                {
                    return Math.Abs(value1 - value2);
                }
            }
            #endregion

            /// <summary>
            /// Nesting depth of open DeferUpdateViewport scopes. UpdateViewportContent,
            /// MeasureOverride and ArrangeOverride do no work while it is above zero.
            /// </summary>
            private int _inhibitLayoutCount;

            internal bool IsLayoutInhibited
            {
                get 
                {
                    return this._inhibitLayoutCount > 0;
                }
            }

            private PanelBase _panel;
            private PanelLayoutManager.ItemDescriptorList _itemDescriptorList;

            private ListBox ParentListBox
            {
                get
                {
                    return _panel.ParentListBox;
                } 
            }

            public PanelLayoutManager.ItemDescriptorList ItemDescriptors
            {
                get
                {
                    return this._itemDescriptorList;
                }
            }

            /// <summary>
            /// Map from DataItem entries in the virtualized data model
            /// to their respective containers in the visual tree
            /// </summary>
            private Dictionary<DataItem, ListBoxItem> _DataItemToContainerMapping = new Dictionary<DataItem, ListBoxItem>();

            /// <summary>
            /// Containers currently bound to data. Keys are compared with DataItem equality, and a
            /// DataItem maps to at most one container because Add throws on a duplicate key.
            /// </summary>
            internal Dictionary<DataItem, ListBoxItem> DataItemToContainerMapping
            {
                get { return _DataItemToContainerMapping; }
            }

            public PanelLayoutManager(PanelBase panel)
            {
                this._panel = panel;
            }

            #region Helper methods for modifying state

            /// <summary>
            /// Dictionary.Add throws if the DataItem is already mapped, so callers check the map
            /// before binding a new container.
            /// </summary>
            internal void AddDataItemToContainerMapping(DataItem DataItem, ListBoxItem container)
            {
                _DataItemToContainerMapping.Add(DataItem, container);
            }

            public bool RemoveDataItemToContainerMapping(DataItem DataItem)
            {
                return _DataItemToContainerMapping.Remove(DataItem);
            }

            #endregion

            #region Layout Logic (View)

            /// <summary>
            /// Update the ContainerInformation dictionary after a change to the 
            /// visible container set; that is, whenever a container's DataItem changes
            /// as a result of a view port transition (Scroll, Refresh).
            /// </summary>
            private void RecycleContainersBeforeUpdatingViewportContent()
            {
                // Walks a copy of the map, because both RemoveDataItemToContainerMapping and
                // RecycleContainer remove entries and would otherwise break the enumeration.
                // Containers whose data is missing from the freshly built descriptor list are
                // unmapped and sent out of view.
                foreach (KeyValuePair<DataItem, ListBoxItem> kvp in new Dictionary<DataItem, ListBoxItem>(_DataItemToContainerMapping))
                {
                    DataItem DataItem = kvp.Key;
                    ListBoxItem container = kvp.Value;

                    //if we need to recycle the container before it enters the viewport
                    // A null descriptor list keeps none.
                    if (_itemDescriptorList == null || _itemDescriptorList[DataItem] == null)
                    {
                        RemoveDataItemToContainerMapping(DataItem);
                        _panel.RecycleContainerAndLayoutOutOfView(container);
                    }
                }
            }

            #region Layout Orchestration

            /// <summary>
            /// Returns a scope that suppresses layout until it is disposed. Scopes can nest, and
            /// only the disposal of the outermost scope replays suppressed work.
            /// </summary>
            internal IDisposable DeferUpdateViewport()
            {
                return new DeferLayoutUpdateDisposable(this);
            }

            private class DeferLayoutUpdateDisposable : IDisposable
            {
                PanelLayoutManager _layoutManager;

                public DeferLayoutUpdateDisposable(PanelLayoutManager layoutManager)
                {
                    if (layoutManager == null)
                    {
                        throw new ArgumentNullException("layoutManager");
                    }
                    _layoutManager = layoutManager;
                    // Taking the count in the constructor means layout is inhibited from the
                    // moment the using statement starts.
                    _layoutManager._inhibitLayoutCount++;
                }

                public void Dispose()
                {
                    if (_layoutManager == null)
                    {
                        return;
                    }
                    _layoutManager._inhibitLayoutCount--;
                    // Only the last open scope replays a suppressed pass. A suppressed measure
                    // wins because measuring also leads to an arrange; otherwise a suppressed
                    // arrange is requested. Both flags are then cleared.
                    if (_layoutManager._inhibitLayoutCount == 0)
                    {
                        //If during the layout, we identified that the available size changed, that informs us to invalidate our measure.
                        // InvalidateMeasure affects the layout and should be done only at the end of the layout.
                        if (_layoutManager._panel.MeasureOverrideInhibited)
                        {
                            _layoutManager._panel.InvalidateMeasure();
                        }
                        else if (_layoutManager._panel.ArrangeOverrideInhibited)
                        {
                            _layoutManager._panel.InvalidateArrange();
                        }
                        _layoutManager._panel.MeasureOverrideInhibited = false;
                        _layoutManager._panel.ArrangeOverrideInhibited = false;
                    }
                    // Dropping the reference makes a second Dispose call a no-op, so the counter
                    // cannot be decremented twice.
                    _layoutManager = null;
                }
            }

            #endregion

            #region Find a Specific ListBoxItem

            /// <summary>
            /// Given a DataItem return an associated container
            /// </summary>
            /// <param name="dataPath"></param>
            /// <returns>The container if found</returns>
            internal ListBoxItem GetItemFromDataPath(DataItem dataPath, bool selectableOnly)
            {
                // Searches bound containers first. When selectableOnly is true, non-selectable
                // containers are skipped. If nothing matches, it falls back to the focused
                // container, which may be parked off-screen but still hold the requested data.
                if (dataPath == null)
                {
                    return null;
                }
                DataItem itemDataItem;
                foreach (ListBoxItem container in _DataItemToContainerMapping.Values)
                {
                    if(selectableOnly == false || container.IsSelectable)
                    {
                        itemDataItem = container.DataItem;
                        if (itemDataItem != null && itemDataItem.Equals(dataPath))
                        {
                            return container;
                        }
                    }
                }

                //maybe the current item is out of viewport currently
                ListBoxItem focusedItem = _panel.FocusManager.FindFocusedContainer();
                // A recycled focused container may hold no DataItem.
                if (focusedItem != null && focusedItem.DataItem != null && focusedItem.DataItem.Equals(dataPath))
                {
                    return focusedItem;
                }

                return null;
            }

            /// <summary>
            /// Get currently layouted containers.
            /// </summary>
            /// <param name="includeStickyHeader"></param>
            /// <returns></returns>
            internal List<ListBoxItem> GetLayoutedContainers(bool includeStickyHeader)
            {
                // Copies the mapped containers into a new list so callers can act on them, such as
                // InvalidateContainerPreparation, while the map itself may change.
                List<ListBoxItem> layoutedListBoxItems = new List<ListBoxItem>();
                foreach (ListBoxItem container in _DataItemToContainerMapping.Values)
                {
                    layoutedListBoxItems.Add(container);
                }
                return layoutedListBoxItems;
            }

            #endregion


            /// <summary>
            /// Retrieves a view port item set based on the current scroll offsets
            /// and updates the layout
            /// </summary>      
            internal void UpdateViewportContent(Size viewport)
            {
                // A call made inside an open deferral does nothing. MeasureOverride is the usual
                // entry point once the deferral closes and a measure is invalidated.
                if (IsLayoutInhibited)
                {
                    return;
                }

                ListBox parentListBox = this.ParentListBox;

                // Captures focus before recycling, so a focused container whose data stays visible
                // can be rebound instead of replaced by a recycled one.
                ListBoxItem focusedItem = _panel.FocusManager.FindFocusedContainer();

                // Becomes true when a newly prepared container reports a changed cached size. The
                // positions computed this pass then used stale sizes, so the loop stops and the
                // whole update runs again after the deferral ends.
                bool finished = false;
                // Layout requests triggered by measuring and positioning containers below are held
                // until this scope closes.
                using (this.DeferUpdateViewport())
                {
                    // Building the descriptor list moves the enumerator and rewinds it, and it
                    // overwrites the panel's viewport and item count. Recycling must come after it
                    // so that it compares against the new list.
                    this._itemDescriptorList = this.PrepareViewportContent(viewport);

                    // With no descriptors, every mapped container is recycled.
                    this.RecycleContainersBeforeUpdatingViewportContent();

                    if (this._itemDescriptorList == null)
                    {
                        // Leaving here still disposes the deferral.
                        return;
                    }

                    // Descriptors are in top-to-bottom order, and the index is passed as the
                    // z-order for new containers. Index 0 is inserted at the front of Children and
                    // the others are appended.
                    int count = this._itemDescriptorList.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        ItemDescriptor descriptor = this._itemDescriptorList[i];
                        ListBoxItem container = null;

                        DataItem dataItem = descriptor.Data;
                        IConfiguration itemConfiguration = descriptor.Configuration;

                        //If container with the same data exists return it
                        this._DataItemToContainerMapping.TryGetValue(dataItem, out container);

                        //if container was not found, get one from the recycle bin (or generate new if empty)
                        if(container == null && focusedItem != null && focusedItem.DataItem!= null &&  focusedItem.DataItem.Equals(dataItem))
                        {
                            // The focused container may have been parked and not mapped; reusing
                            // it keeps keyboard focus on the same element. Removing it from the
                            // waiting list stops ProcessRecyclingWaitingList from parking it
                            // again.
                            container = focusedItem;
                            _panel._recyclingWaitingList.Remove(container);
                            this.AddDataItemToContainerMapping(dataItem, container);
                        }
                        if (container == null)
                        {
                            // Prefers a waiting container already holding this data, then the
                            // recycle bin, and creates a new container only if neither is
                            // available.
                            container = this._panel.GetAvailableItem(itemConfiguration, i, dataItem);

                            parentListBox.PrepareContainerForItem(container, dataItem);
                  

                            // Measures against the full viewport so the configuration can record
                            // the container's real size; later estimates read that cached size.
                            container.Measure(viewport);
                            if(container.Configuration.UpdateCachedSize(container))
                            {
                                finished = true;
                            }
                            this.AddDataItemToContainerMapping(dataItem, container);
                        }
                        // Prepare container each time that anything is dirty
                        else if (container.IsDirty)
                        {
                            // A container that kept its data but was marked dirty, for example by
                            // Refresh through InvalidatePrepare, is prepared and measured again,
                            // and a size change restarts the layout in the same way.
                            parentListBox.PrepareContainerForItem(container, dataItem);

                            container.Measure(viewport);
                            if (container.Configuration.UpdateCachedSize(container))
                            {
                                finished = true;
                            }
                        }

                        // The container is placed here even when the pass is about to break, so
                        // the container that changed size is already on screen before the rerun.
                        container.AbsoluteOpacity = descriptor.OpacityFactor;

                        // Caps each container at the viewport size in both directions.
                        container.MaximumHeight = viewport.Height;

                        container.MaximumWidth = viewport.Width;

                        container.AbsoluteOffset = descriptor.TargetPosition;
                        container.UpdateLayoutTransform();
                        container.UpdateSize();

                        if(finished)
                        {
                            break;
                        }
                    }
                    //if item is out of viewport, we keep it for reuse when navigating with keyboard and
                    //retrieve focused element from this position 
                    focusedItem = _panel.FocusManager.FindFocusedContainer();
                    // Focus is read again because preparation may have moved it. A focused
                    // container whose data left the viewport is parked off-screen instead of
                    // recycled, so keyboard navigation can still start from it.
                    if(focusedItem != null)
                    {
                        DataItem itemDataItem = focusedItem.DataItem;
                        if(itemDataItem != null && _itemDescriptorList[itemDataItem] == null)
                        {
                            focusedItem.AbsoluteOffset = OutOfViewPoint;
                            focusedItem.UpdateLayoutTransform();
                            focusedItem.UpdateSize();
                        }
                    }
                    // Recycling the waiting containers and updating the average size run only on a
                    // pass whose sizes were stable; a restarted pass does this work itself.
                    if(!finished)
                    {
                        this.OnUpdateViewportCompleted();
                    }
                }
                // Lay out again when a container's cached size changed
                if (finished)
                {
                    // The recursive call runs after the deferral is disposed; otherwise it would
                    // return at once because layout is still inhibited. Each rerun starts from the
                    // cached sizes updated by the previous one, and the calls repeat until a pass
                    // finds no size change.
                    this.UpdateViewportContent(viewport);
                }
            }

            /// <summary>
            /// Fills the given viewport 
            /// </summary>
            /// <param name="viewport"></param>
            /// <returns></returns>
            private ItemDescriptorList PrepareViewportContent(Size viewport)
            {
                // A missing enumerator or an empty source returns null; the caller then recycles
                // every mapped container and places nothing.
                DataSourceEnumeratorManager enumerator = this.ParentListBox.DataSourceEnumerator;
                if (enumerator == null)
                {
                    return null;
                }
                // virtualization with caching enumerator is not possible
                if (enumerator.IsCachingEnumerator)
                {
                    // During the walk, a caching enumerator is allowed to cache without limit so
                    // that stepping forward and back does not evict the items being laid out.
                    enumerator.SetCacheSize(int.MaxValue);
                }
                long enumeratorCount = enumerator.ItemCount;

                if (enumeratorCount == 0)
                {
                    return null;
                }

                ItemDescriptorList itemDescriptorList = new ItemDescriptorList();

                int layoutOffset = 0;

                // The walk advances the enumerator once per successfully laid-out step. Moving
                // back by the returned count leaves the enumerator on the item at the top of the
                // viewport, which SetVerticalOffsetCore relies on when it next moves by an index
                // difference.
                int num = this.LayoutFromCurrentToViewportEnd(viewport, itemDescriptorList);
                layoutOffset += num;
                if (num > 0)
                {
                    _panel.EnumeratorManager.Move(-num);
                }

                // virtualization with caching enumerator is not possible
                if (enumerator.IsCachingEnumerator)
                {
                    // After layout, the cache is bounded relative to what was visible. For
                    // example, 5 forward moves give a cache size of 21.
                    enumerator.SetCacheSize(4 * layoutOffset + 1);
                }

                // The viewport height becomes the fractional visible item count from this pass;
                // for example, 2.5 items in a 100-pixel panel give a ViewportHeight of 2.5.
                this._panel.Positioner.CorrectViewportSize(this._panel._itemsInViewport, ref viewport);
                this._panel._viewport = viewport;

                return itemDescriptorList;
            }

            /// <summary>
            /// Runs only after a stable pass. Containers that could not be recycled earlier are
            /// retried, and the new average item size feeds RoundIndexToClosestItem's snapping
            /// thresholds.
            /// </summary>
            private void OnUpdateViewportCompleted()
            {
                _panel.ProcessRecyclingWaitingList();
                _panel.ScrollManager.AverageItemSize = _panel.GetAverageContainerSize();
            }

            #region Layout Helper methods

            /// <summary>
            /// This method is called to layout items within the viewport region
            /// starting from the currently prepared scroll index.
            /// </summary>
            private int LayoutFromCurrentToViewportEnd(Size viewport, PanelLayoutManager.ItemDescriptorList list)
            {
                // Starting at the current item, lays out items forward until the positioner passes
                // the viewport end or the data runs out. It returns the number of successful
                // forward moves; for example, two items with the second Move failing return 1.
                // This matches exactly how far PrepareViewportContent must rewind.
                int layoutCount = 0;
                double proportionInViewportSum = 0.0;

                bool finishedLayout = false;

                // calculate the rough start index of the layout procedure
                double partialOffset = this._panel.ItemOffset % 1.0;

                // The positioner gets the pixel viewport and the fractional part of the item
                // offset. For example, an offset of 7.25 lays out item 7 shifted up by a quarter
                // of its height.
                IPositioner positioner = this._panel.Positioner;
                positioner.UpdateEffectiveViewportSizeInPixels(_panel.ViewportSizeInPixels);
                positioner.PrepareLayout(partialOffset);

                // layout until viewport's end
                while (!positioner.IsFinished(true) && !finishedLayout)
                {
                    // CurrentData is read before each Move, so the item under the enumerator is
                    // always laid out before stepping past it.
                    DataItem item = this._panel.EnumeratorManager.CurrentData;

                    proportionInViewportSum += this.LayoutItem(true, item, list);

                    layoutCount++;

                    if (!this._panel.EnumeratorManager.Move(1))
                    {
                        finishedLayout = true;
                        // compensate for one item too much
                        layoutCount--;
                    }
                }

                // Assigns rather than adds, so each forward pass starts the visible count from
                // zero; a backward pass would add to this value.
                this._panel._itemsInViewport = proportionInViewportSum;

                return layoutCount;
            }

            /// <summary>
            /// This method is called to layout items within the viewport region
            /// ending the layout at the currently prepared scroll index.
            /// </summary>
            private int LayoutFromCurrentToViewportStart(Size viewport, PanelLayoutManager.ItemDescriptorList list)
            {
                // Counts the starting item, although that item is not laid out by this method; the
                // enumerator is moved back once before the loop begins.
                int layoutCount = 1;

                bool finishedLayout = false;

                double itemsInViewport = 0;

                // Steps back to the item just above the current one. If there is none, the loop
                // never runs, but the two reads below still happen.
                if (!this._panel.EnumeratorManager.Move(-1))
                {
                    finishedLayout = true;
                }
                //this first loop prepares for the other loop. 
                DataItem previousItem = this._panel.EnumeratorManager.CurrentData;
                DataItem item = null;

                // Reads one item further back ahead of time, so the loop knows whether another
                // item exists before it lays out the current one.
                if (this._panel.EnumeratorManager.Move(-1))
                {
                    item = this._panel.EnumeratorManager.CurrentData;
                }
                IPositioner positioner = this._panel.Positioner;
                // Each pass places the pending item above the previous one and shifts the
                // lookahead. The loop ends when the positioner passes the viewport start or when
                // no earlier item exists.
                while (!positioner.IsFinished(false) && !finishedLayout)
                {
                    itemsInViewport += LayoutItem(false, previousItem, list);

                    layoutCount++;
                    previousItem = item;
                    if (previousItem == null)
                    {
                        finishedLayout = true;
                        continue;
                    }
                    item = null;
                    if (this._panel.EnumeratorManager.Move(-1))
                    {
                        item = this._panel.EnumeratorManager.CurrentData;
                    }
                }

                // Moves forward by one when the loop ended on the viewport boundary, undoing one
                // step of the lookahead read.
                if (!finishedLayout)
                {
                    // back to the start data
                    this._panel.EnumeratorManager.Move(1);
                }

                // Adds to the value set by a forward pass, so a combined forward and backward
                // layout reports the total visible item count.
                this._panel._itemsInViewport += itemsInViewport;

                return layoutCount;
            }

            /// <summary>
            /// Places one item and returns its visible share of the viewport. Forward items are
            /// appended and backward items are inserted at the front, so the list stays in
            /// top-to-bottom order in both directions.
            /// </summary>
            private double LayoutItem(bool forward, DataItem item, PanelLayoutManager.ItemDescriptorList list)
            {
                ItemDescriptor itemDescriptor = new ItemDescriptor(item);
                double itemsInViewport = 0.0;
                Point containerPosition;

                //creating the item renderer here even if it turns out we will get the container from the ContainerInformation later
                //in the viewport container preparation.
                IConfiguration containerConfiguration = ParentListBox.GetContainerFactory();
                itemDescriptor.Configuration = containerConfiguration;

                Size viewportSize = _panel.ViewportSizeInPixels;
                // The estimate comes from really preparing and measuring a container; a container
                // borrowed for this is recycled again at once unless its data is already mapped.
                Size estimatedSize = _panel.CalculateEstimatedSizeForConfig(item, viewportSize); 

                // For the vertical positioner, this caps the width at the viewport width before
                // the container is placed.
                Size containerSize = this._panel.Positioner.GetCorrectedContainerSize(estimatedSize, viewportSize);

                if (forward)
                {
                    this._panel.Positioner.PlaceItemForward(containerSize, out containerPosition, out itemsInViewport);
                }
                else
                {
                    this._panel.Positioner.PlaceItemBackward(containerSize, out containerPosition, out itemsInViewport);
                }
                itemDescriptor.Data = item;
                itemDescriptor.OpacityFactor = 1.0F;
                itemDescriptor.TargetPosition = containerPosition;

                if (forward)
                {
                    list.Add(itemDescriptor);
                }
                else
                {
                    list.Insert(0, itemDescriptor);
                }

                return itemsInViewport;
            }

            #endregion

            #region Cleanup

            /// <summary>
            /// Only the DataItem-to-container map is cleared; the descriptor list, the deferral
            /// count and the containers in Children are not changed here.
            /// </summary>
            internal void Reset()
            {
                this.ClearDataItemToContainerMapping();
            }

            private void ClearDataItemToContainerMapping()
            {
                _DataItemToContainerMapping.Clear();
            }

            #endregion

            #region Lifecycle

            public void BringItemCompletelyIntoView(ListBoxItem item)
            {
                
            }

            #endregion

            #endregion
        }

        /// <summary>
        /// Owns the scroll index in item units. It derives from DependencyObject so a Storyboard
        /// can animate the AnimatedActualScrollIndex property, whose change callback feeds every
        /// animated value into ActualScrollIndex and raises ActualScrollIndexChanged.
        /// </summary>
        internal class PanelScrollManager : DependencyObject
        {
            public class ScrollCompletedEventArgs : EventArgs
            {
                internal IPanelNavigationAction NavigationAction { get; private set; }

                internal ScrollCompletedEventArgs(IPanelNavigationAction navigationAction)
                {
                    this.NavigationAction = navigationAction;
                }
            }

            #region Fields

            private PanelBase _panel;
            private Storyboard _scrollStoryboard;
            /// <summary>
            /// Index the current animation started from; ForceScrollIndex shifts it together with
            /// ActualScrollIndex and TargetIndex.
            /// </summary>
            private double _startIndex; //the current index is an interpolated position between _target compared to _start indexes

            private int _animationDuration;
            private IEasingFunction _animationEasingFunction;

            /// <summary>
            /// Defaults to -1, and the change callback ignores negative values, so the default
            /// value and resets below zero never reach ActualScrollIndex.
            /// </summary>
            public static DependencyProperty AnimatedActualScrollIndexProperty =
                DependencyProperty.Register("AnimatedActualScrollIndex", typeof(double), typeof(PanelScrollManager), new PropertyMetadata(-1.0, OnAnimatedActualScrollIndexChanged));

            #endregion 
            private double AnimatedActualScrollIndex
            {
                get { return (double)GetValue(AnimatedActualScrollIndexProperty); }
                set { SetValue(AnimatedActualScrollIndexProperty, value); }
            }

            private static void OnAnimatedActualScrollIndexChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
            {
                PanelScrollManager manager = sender as PanelScrollManager;
                double newValue = (double)e.NewValue;
                // Only values of zero or more are forwarded, so the panel offset never takes a
                // negative index from this path.
                if (newValue >= 0.0)
                {
                    manager.ActualScrollIndex = newValue;
                    manager.RaiseActualScrollIndexChanged();
                }
            }

            #region Events

            internal event EventHandler ActualScrollIndexChanged;
            internal event EventHandler<ScrollCompletedEventArgs> ScrollCompleted; 
            #endregion

            #region Properties

            /// <summary>
            /// True from the start of an animated scroll until its completion is raised. While it
            /// is set, MeasureOverride does not push scroll info and ShouldUpdateIScrollInfo leaves
            /// the offsets alone.
            /// </summary>
            internal bool IsActive { get; set; }
            internal double ActualScrollIndex { get; set; }
            internal IPanelNavigationAction ActiveNavigationAction { get; private set; }
            internal double TargetIndex { get; private set; }
            /// <summary>
            /// Average container size, set after each stable layout pass. At zero or below,
            /// RoundIndexToClosestItem returns its input unchanged.
            /// </summary>
            internal double AverageItemSize { get; set; }

            #endregion

            #region Construction 

            public PanelScrollManager(PanelBase panel)
            {
                this._panel = panel;
            }

            #endregion

            #region Methods

            /// <summary>
            /// Snaps an index to a whole item when it lies within 6 pixels of an item boundary.
            /// With an average size of 60, the thresholds are 0.1 and 0.9, so 4.95 becomes 5, 4.05
            /// becomes 4, and 4.5 stays unchanged.
            /// </summary>
            internal double RoundIndexToClosestItem(double index )
            {
                if(AverageItemSize > 0.0)
                {
                    double roundDownThreshold = 6.0 / AverageItemSize;
                    double roundUpThreshold = 1.0 - roundDownThreshold;
                    double fraction = index % 1.0;
                    // With an average size below 12, the thresholds cross; for example, size 10
                    // gives 0.6 and 0.4. The round-up test runs first, so a fraction of 0.5 rounds
                    // up.
                    if(fraction != 0.0)
                    {
                        if (fraction > roundUpThreshold)
                        {
                            index = Math.Ceiling(index);
                        }
                        else if (fraction < roundDownThreshold)
                        {
                            index = Math.Floor(index);
                        }
                    }
                }
                return index;
            }
            /// <summary>
            /// Scroll to a scroll index animated
            /// </summary>
            /// <param name="index"></param>
            internal void ScrollToIndex(double index,  int duration, IEasingFunction easingFunction, IPanelNavigationAction navigationAction)
            {
                ListBox listBox = _panel.ParentListBox;
                // A locked ListBox ignores scroll requests completely: no target change and no
                // events.
                if(listBox!=null && listBox.IsLocked)
                {
                    return;
                }    
                // Pauses a running animation; StartScrollStoryboard or StopScrollStoryboard below
                // then detaches and replaces it.
                if (this.IsActive)
                {
                    this._scrollStoryboard.Pause();
                }

                if (this.ActiveNavigationAction != navigationAction)
                {
                    this.ActiveNavigationAction = navigationAction;
                }

                // The new animation starts from wherever the previous one had reached, so
                // interrupting a scroll continues smoothly instead of jumping.
                this.TargetIndex = index;
                this._startIndex = this.ActualScrollIndex;
                

                this._animationDuration = duration;
                this._animationEasingFunction = easingFunction;

                // A positive duration animates, and completion is reported later by the
                // storyboard. Zero or less applies the target at once and raises index-changed and
                // completed synchronously.
                if (this._animationDuration > 0)
                {
                    this.StartScrollStoryboard();
                    this.IsActive = true;
                }
                else
                {
                    this.StopScrollStoryboard();
                    this.ActualScrollIndex = this.TargetIndex;
                    this.RaiseActualScrollIndexChanged();
                    this.RaiseScrollingCompleted();
                }
            }

            /// <summary>
            /// Builds a one-child storyboard that animates this object's AnimatedActualScrollIndex
            /// from the start index to the target over the given milliseconds, with the optional
            /// easing function.
            /// </summary>
            private void StartScrollStoryboard()
            {
                this.StopScrollStoryboard();

                DoubleAnimation animation = new DoubleAnimation();

                animation.From = this._startIndex;
                animation.To = this.TargetIndex;
                animation.Duration = TimeSpan.FromMilliseconds(this._animationDuration);
                animation.EasingFunction = this._animationEasingFunction;

                this._scrollStoryboard = new Storyboard();
                this._scrollStoryboard.Children.Add(animation);
                // Completion is wired through Shutdown, which reports the scroll as finished only
                // while IsActive is still set.
                this._scrollStoryboard.Completed += this.OnScrollStoryboardCompleted;

                Storyboard.SetTarget(animation, this);
                Storyboard.SetTargetProperty(animation, new PropertyPath("AnimatedActualScrollIndex"));

                this._scrollStoryboard.Begin();
            }

            /// <summary>
            /// Detaches Completed before pausing so that a storyboard replaced mid-flight never
            /// reports completion for a scroll that has been superseded.
            /// </summary>
            private void StopScrollStoryboard()
            {
                if (this._scrollStoryboard == null)
                {
                    return;
                }

                this._scrollStoryboard.Completed -= this.OnScrollStoryboardCompleted;
                this._scrollStoryboard.Pause();
                this._scrollStoryboard = null;
            }

            private void OnScrollStoryboardCompleted(object sender, EventArgs e)
            {
                this.Shutdown();
            }

            private void Shutdown()
            {
                this.StopScrollStoryboard();

                // A scroll already reported as complete, or an immediate jump, does not raise
                // completion a second time.
                if (!this.IsActive)
                {
                    return;
                }

                this.RaiseScrollingCompleted();
            }

            /// <summary>
            /// Shifts all properties by the same amount to compensate for a scroll offset drift
            /// </summary>
            internal void ForceScrollIndex(double originalIndex, double forcedIndex)
            {
                // Shifts all three indices by the same delta, clamped at 0. For example, with
                // original 5, forced 3 and an actual index of 5.5, the actual index becomes 3.5.
                double delta = forcedIndex - originalIndex;

                this.ActualScrollIndex = Math.Max(0.0, this.ActualScrollIndex + delta);
                this.TargetIndex = Math.Max(0.0, this.TargetIndex + delta);
                this._startIndex = Math.Max(0.0, this._startIndex + delta);
            }

            /// <summary>
            /// Called when extent panel height changes while list scrolling is animated. 
            /// </summary>
            /// <param name="scrollableRange"></param>
            internal void UpdateAnimationSettings(double scrollableRange)
            {
                // Changes the target only while an animation is running. A target beyond the new
                // scrollable range is clamped first; otherwise the active navigation action's
                // target is recomputed and applied if it drifted by more than 0.01.
                if (this.IsActive)
                {
                    if (this.TargetIndex > scrollableRange)
                    {
                        this.UpdateScrollAnimationTarget(scrollableRange);
                    }
                    else if (this.ActiveNavigationAction != null)
                    {
                        double target = this.ActiveNavigationAction.CalculateTargetScrollIndex();
                        if (!PanelLayoutManager.LayoutUtils.AreClose(target, this.TargetIndex))
                        {
                            this.UpdateScrollAnimationTarget(target);
                        }
                    }
                }
            }

            private void UpdateScrollAnimationTarget(double newTarget)
            {
            }


            private void RaiseActualScrollIndexChanged()
            {
                if (this.ActualScrollIndexChanged != null)
                {
                    this.ActualScrollIndexChanged(this, EventArgs.Empty);
                }
            }

            /// <summary>
            /// Clears IsActive before anything else, then snaps the index to the navigation
            /// action's target when the two differ by more than 0.01 pixels after scaling by the
            /// average size. Listeners are told, and the action is forgotten.
            /// </summary>
            private void RaiseScrollingCompleted()
            {
                this.IsActive = false;

                double averageItemSize = this._panel.GetAverageContainerSize();

                if (this.ActiveNavigationAction != null)
                {
                    if (!PanelLayoutManager.LayoutUtils.AreClose((this.ActualScrollIndex*averageItemSize), (this.ActiveNavigationAction.CalculateTargetScrollIndex()*averageItemSize)))
                    {
                        // Writing the animated property directly goes through the change callback.
                        // That callback updates ActualScrollIndex and raises
                        // ActualScrollIndexChanged when the value is zero or more.
                        this.AnimatedActualScrollIndex = this.ActiveNavigationAction.CalculateTargetScrollIndex();
                    }
                }

                if (this.ScrollCompleted != null)
                {
                    this.ScrollCompleted(this, new ScrollCompletedEventArgs(this.ActiveNavigationAction));
                }

                this.ActiveNavigationAction = null;
            }
            #endregion
        }

        #region Monitoring

        /// <summary>
        /// Let us know which ListBox owns this panel, usefull for when we need to manipulate common panel functionalities
        /// </summary>
        internal ListBox ParentListBox
        {
            // Read from the ListBox.ParentListBoxProperty value on this panel; null until that
            // property has been set.
            get
            {
                return GetValue(ListBox.ParentListBoxProperty) as ListBox;
            }
        }

        internal bool IsAnimatingScroll
        {
            get
            {
                // Reports an animated scroll unless the Left Shift key is held at the moment of
                // the call.
                return !Keyboard.IsKeyDown(Key.LeftShift);
            }
        }

        /// <summary>
        /// Entry point for offsets set by the ScrollViewer through IScrollInfo. Vertical offsets
        /// animate only when the ListBox uses animated item scrolling; horizontal offsets use the
        /// default parameters and jump at once.
        /// </summary>
        private void SetScrollInfoOffset(double offset, bool vertical)
        {
            // via IScrollInfo
            if (vertical)
            {
                ListBox listBox = this.ParentListBox;
                this.SetVerticalOffset(offset, false, listBox != null && listBox.ItemScrollingBehavior == ItemScrollingBehavior.Animated);

                return;
            }
            else
            {
                this.SetHorizontalOffset(offset);

                return;
            }
        }

        internal void SetHorizontalOffset(double offset, bool fromIScrollInfoLineOrPageOperation = false, bool animate = true)
        {
            if (this.IsDeferredScrollingEnabled(fromIScrollInfoLineOrPageOperation, false))
            {
                this.SetDeferredOffset(offset, false);
                return;
            }

            // Records whether this change came from a line or page operation, so scroll info is
            // pushed on every step of the resulting scroll.
            this._forceInvalidateIScrollInfo = fromIScrollInfoLineOrPageOperation;

            // Max is applied after Min, so when the extent is smaller than the viewport the offset
            // ends up at 0 instead of a negative value.
            offset = Math.Min(this.ExtentWidth - this.ViewportWidth, offset);
            offset = Math.Max(0, offset);

            // An offset equal to the current one returns before rounding and before any scroll
            // request.
            if (this.HorizontalOffset == offset)
            {
                return;
            }

            offset = ScrollManager.RoundIndexToClosestItem(offset);

            // The horizontal scroll is always applied at once, with duration 0 and no navigation
            // action.
            int duration = 0;

            this.ScrollManager.ScrollToIndex(offset, duration, null, null);
        }


        /// <summary>
        /// Clamps to the scrollable range in items and snaps near-boundary values to whole items.
        /// It then scrolls, animated with the ListBox's thumb-scrolling duration and easing when
        /// animate is set, or at once otherwise.
        /// </summary>
        internal void SetVerticalOffset(double offset, bool fromIScrollInfoLineOrPageOperation, bool animate)
        {
            if (this.IsDeferredScrollingEnabled(fromIScrollInfoLineOrPageOperation, true))
            {
                this.SetDeferredOffset(offset, true);
                return;
            }

            this._forceInvalidateIScrollInfo = fromIScrollInfoLineOrPageOperation;

            offset = Math.Min(this.ExtentHeight - this.ViewportHeight, offset);
            offset = Math.Max(0, offset);

            if (this.VerticalOffset == offset)
            {
                return;
            }

            offset = ScrollManager.RoundIndexToClosestItem(offset);

            int duration = 0;
            IEasingFunction easingFunction = null;
            // ParentListBox is read without a null check here, so an animated call requires the
            // panel to be attached to a ListBox.
            if (animate)
            {
                AnimationProperties animationProperties = this.ParentListBox.AnimationProperties;
                duration = animationProperties.GetThumbScrollingDuration();
                easingFunction = animationProperties.GetThumbScrollingEasingFunction();
            }

            this.ScrollManager.ScrollToIndex(offset, duration, easingFunction, null);
        }

        /// <summary>
        /// Steps relative to the scroll target, not the current offset. For example, if an
        /// animation toward 5 is at 4.3, one line down aims for 6, so repeated presses add up
        /// during an animation.
        /// </summary>
        internal void SetOffset(double jumpSize, bool jumpForward, bool verticalOffset)
        {
            double currentOffset = this.ScrollManager.TargetIndex;

            double newOffset = jumpSize;
            if (!jumpForward)
            {
                newOffset *= -1.0;
            }

            // Line, wheel and page steps animate only when the ListBox uses animated item
            // scrolling; they also mark the change as a line or page operation.
            bool animate = this.ParentListBox.ItemScrollingBehavior == ItemScrollingBehavior.Animated;

            if (verticalOffset)
            {
                this.SetVerticalOffset(currentOffset + newOffset, true, animate);
            }
            else
            {
                this.SetHorizontalOffset(currentOffset + newOffset, true, animate);
            }
        }


        private Rect MakeVisible(Visual visual, Rect rectangle)
        {
            return rectangle;
        }

        private bool IsDeferredScrollingEnabled(bool fromIScrollInfoLineOrPageOperation, bool vertical)
        {
            return false;
        }

        private void SetDeferredOffset(double offset, bool vertical)
        {
        }

        #endregion

        #region Public vars

        /// <summary>
        /// The layout mode of the panel
        /// </summary>
        internal abstract PanelLayoutManager.ContainerLayoutMode GetPositioningContainerLayoutMode();

        /// <summary>
        /// Sets/gets whether or not the horizontally scrolling is enabled
        /// </summary>
        internal bool CanHorizontallyScroll { get; set; }

        /// <summary>
        /// Sets/gets whether or not the vertically scrolling is enabled
        /// </summary>
        internal bool CanVerticallyScroll { get; set; }

        /// <summary>
        /// Height of all the items together
        /// </summary>
        internal double ExtentHeight
        {
            get
            {
                return this._extent.Height;
            }
            set
            {
                this._extent.Height = value;
            }
        }
        /// <summary>
        /// Width of all the items together
        /// </summary>
        internal double ExtentWidth
        {
            get
            {
                return this._extent.Width;
            }
            set
            {
                this._extent.Width = value;
            }
        }

        /// <summary>
        /// Horizontal scroll offset
        /// </summary>
        internal double HorizontalOffset
        {
            get
            {
                return this._offset.X;
            }
            set
            {
                this._offset.X = value;
            }
        }

        /// <summary>
        /// Sets the vertical scroll offset
        /// </summary>
        internal double VerticalOffset
        {
            get
            {
                return this._offset.Y;
            }
            set
            {
                this._offset.Y = value;
            }
        }

        /// <summary>
        /// Gets the width of the view area
        /// </summary>
        internal double ViewportWidth
        {
            get
            {
                return this._viewport.Width;
            }
            set
            {
                this._viewport.Width = value;
            }
        }

        /// <summary>
        /// Gets the height of the view area
        /// </summary>
        internal double ViewportHeight
        {
            // Holds the visible item count written by PrepareViewportContent, not pixels; offset
            // clamping subtracts it from the extent.
            get
            {
                return this._viewport.Height;
            }
            set
            {
                if (this._viewport.Height != value)
                {
                    this._viewport.Height = value;
                }
            }
        }

        /// <summary>
        /// Last available size from measure. A changed value immediately resizes the positioner's
        /// effective viewport.
        /// </summary>
        internal Size ViewportSizeInPixels
        {
            get { return this._viewportSizeInPixels; }
            set
            {
                if (this._viewportSizeInPixels != value)
                {
                    this._viewportSizeInPixels = value;
                    this.UpdatePositioner();
                }
            }
        }

        internal bool ForceInvalidateScrollInfo
        {
            get { return this._forceInvalidateIScrollInfo; }
        }

        /// <summary>
        /// Counts the items that have a descriptor, including partly visible ones, so it is a whole
        /// number; the fractional count used for paging is kept separately.
        /// </summary>
        internal virtual double ItemsInViewport
        {
            get 
            {
                return this.LayoutManager.ItemDescriptors.Count;
            }
        }

        #region Keyboard processing

        /// <summary>
        /// Navigation key most recently handled by ProcessListBoxItemKeyDown, including Space when
        /// it toggled selection.
        /// </summary>
        internal Key LastNavigationKey { get; set; }

        #endregion

        #region Scroll info propagation

        private ScrollViewer _scrollOwner;

        internal ScrollViewer ScrollOwner
        {
            get
            {
                return this._scrollOwner;
            }
            set
            {
                if (value != this._scrollOwner)
                {
                    this._scrollOwner = value;
                }
            }
        }
        #endregion


        #endregion

        #region Layout Instances

        /// <summary>
        /// Scroll position in items. LayoutFromCurrentToViewportEnd uses its fractional part to
        /// shift the first container.
        /// </summary>
        public virtual double ItemOffset
        {
            get
            {
                return VerticalOffset;
            }
        }

        /// <summary>
        /// Assigning the same instance does nothing. The ViewportSizeInPixels setter only updates a
        /// positioner that is already assigned.
        /// </summary>
        public PanelLayoutManager.IPositioner Positioner
        {
            get
            {
                return this._positioner;
            }
            set
            {
                if (!object.ReferenceEquals(this._positioner, value))
                {
                    this._positioner = value;
                }
            }
        }

        internal PanelLayoutManager LayoutManager { get; private set; }

        #endregion

        #region Data Instances

        /// <summary>
        /// Listbox item container queue
        /// </summary>
        private Queue<ListBoxItem> _recycleBin = new Queue<ListBoxItem>();
        /// <summary>
        /// Containers that left the view but were not eligible for recycling. They stay parked
        /// off-screen and are retried after each stable layout pass, or taken back directly when
        /// their data returns to view.
        /// </summary>
        private HashSet<ListBoxItem> _recyclingWaitingList = new HashSet<ListBoxItem>();

        /// <summary>
        /// Drives the scroll index and its animation.
        /// </summary>
        internal PanelScrollManager ScrollManager { get; private set; }
        /// <summary>
        /// Provides suport for navigation between data items from coordinates of current.
        /// </summary>
        internal PanelEnumeratorManager EnumeratorManager { get; private set; }

        #endregion

        #region Focus Manager

        internal PanelFocusManager FocusManager { get; private set; }

        /// <summary>
        /// Finds the ListBoxItem that has focus within this panel, falling back to a child with
        /// keyboard focus.
        /// </summary>
        public class PanelFocusManager
        {
            private PanelBase _parentPanel;

            public PanelFocusManager(PanelBase parentPanel)
            {
                this._parentPanel = parentPanel;
            }

            /// <summary>
            /// Find focused container.
            /// </summary>
            /// <returns></returns>
            internal ListBoxItem FindFocusedContainer()
            {
                // Asks for the logical focus within the panel's focus scope first; if that is not
                // a ListBoxItem, it scans the children for one whose IsFocused is set.
                ListBoxItem focusedItem = System.Windows.Input.FocusManager.GetFocusedElement(this._parentPanel) as ListBoxItem;
                if (focusedItem == null)
                {
                    foreach (ListBoxItem item in _parentPanel.Children)
                    {
                        if (item.IsFocused)
                        {
                            focusedItem = item;
                            break;
                        }
                    }
                }

                // A focused item that belongs to a different ListBox, for example in a nested
                // list, is treated as no focus.
                if (focusedItem != null && focusedItem.ParentListBox != _parentPanel.ParentListBox)
                {
                    return null;
                }
                return focusedItem;
            }
        }

        #endregion

        #region Navigation action

        public interface IPanelNavigationAction
        {
            double CalculateTargetScrollIndex();
        }

        /// <summary>
        /// Describes a navigation key press: its direction, whether it pages, and whether Ctrl was
        /// held at the time.
        /// </summary>
        public class NavigationInfo
        {
            public bool IsCtrlDown { get; private set; }
            public bool IsForwardScrolling { get; private set; }
            public bool IsPageScrolling { get; private set; }
            public Key Key { get; private set; }

            private NavigationInfo(Key key, bool forwardScrolling, bool isCtrlDown, bool pageScrolling)
            {
                this.Key = key;
                this.IsForwardScrolling = forwardScrolling;
                this.IsPageScrolling = pageScrolling;
                this.IsCtrlDown = isCtrlDown;
            }

            /// <summary>
            /// Direction and paging come from the two static key lists. For example, Key.Prior
            /// gives backward paging, and Key.End gives forward without paging.
            /// </summary>
            public static NavigationInfo GetNavigationInfoFromKey(Key key)
            {
                bool goForward = forwardScrolling.Contains(key);
                bool isPage = pageScrolling.Contains(key);

                bool isCtrlDown = (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control;

                return new NavigationInfo(key, goForward, isCtrlDown, isPage);
            }

            /// <summary>
            /// Right, Down, Next and End count as forward; every other key is treated as backward.
            /// </summary>
            private static List<Key> forwardScrolling = new List<Key>() { Key.Right, Key.Down, Key.Next, Key.End };
            private static List<Key> pageScrolling = new List<Key>() { Key.Next, Key.Prior };
        }

        /// <summary>
        /// Keeps the current index and DataItem of the data source enumerator and moves it by
        /// relative steps. MoveCompleted is raised when a move lands somewhere other than the plain
        /// sum of the old index and the step.
        /// </summary>
        public class PanelEnumeratorManager
        {
            internal class MoveCompletedEventArgs : EventArgs
            {
                internal long Index { get; private set; }

                internal MoveCompletedEventArgs(long index)
                {
                    this.Index = index;
                }
            }

            /// <summary>
            /// -1 means before the first item, which is where Initialise and Clear leave it before
            /// the first Move(1).
            /// </summary>
            private long _currentIndex=-1; 

            internal long CurrentIndex
            {
                get { return this._currentIndex; }
            }

            /// <summary>
            /// Current Data. Assuming to be non null.
            /// </summary>
            internal DataItem CurrentData
            {
                get 
                {
                    return _currentData;
                }
            }


            private DataItem _currentData;

            internal event EventHandler<MoveCompletedEventArgs> MoveCompleted;

            private DataSourceEnumeratorManager _dataSourceEnumerator;

            internal DataSourceEnumeratorManager DataEnumerator
            {
                get { return _dataSourceEnumerator; }
                // Assigning a different enumerator immediately positions it on its first item when
                // the source is not empty.
                set
                {
                    if (this._dataSourceEnumerator != value)
                    {
                        _dataSourceEnumerator = value;
                        Initialise();
                    }
                }
            }
            /// <summary>
            /// Cache the very first element as default current item.
            /// </summary>
            internal void Initialise()
            {
                // From index -1, a move of one targets index 0, so a non-empty source starts with
                // its first item as current data.
                if (_dataSourceEnumerator != null && _dataSourceEnumerator.ItemCount > 0)
                {
                    this.Move(1);
                }

            }

            /// <summary>
            /// Clears the current item and index, then resets the underlying enumerator if there is
            /// one.
            /// </summary>
            internal void Clear()
            {
                this._currentData = null;
                this._currentIndex = -1;
                if(this._dataSourceEnumerator != null)
                {
                    this._dataSourceEnumerator.Reset();
                }
            }

            internal void Remove(DataItem where)
            {
                if (this._dataSourceEnumerator != null)
                {
                    this._dataSourceEnumerator.Remove(where);
                }
            }

            internal DataItem DeepConvert(object item)
            {
                if (_dataSourceEnumerator != null)
                {
                    return _dataSourceEnumerator.DeepConvert(item);
                }
                else
                {
                    return null;
                }
            }

            /// <summary>
            /// Keeps the position valid after a data change. If the index equals the item count,
            /// the last item was removed, so it steps back. If the index is -1, it restarts at the
            /// first item. Otherwise Move(0) refreshes CurrentData and, if the position shifted,
            /// raises MoveCompleted.
            /// </summary>
            internal void EnsureDataSourceEnumeratorPosition()
            {
                long index = this._dataSourceEnumerator.Index;

                //Item Deleted
                if(_dataSourceEnumerator.ItemCount == index)
                {
                    //position the index on the last element in data
                    this.Move(-1);
                }
                //Item inserted to the front
                else if(index == -1)
                {
                    //position the index on the first element in data
                    this._currentData = null;
                    this._currentIndex = -1;
                    this.Move(1);
                }
                else
                {
                    //just call the moveCompleted event to get up to speed with change.
                    this.Move(0);
                }
            }

            /// <summary>
            /// Returns whether the underlying MoveAndFetch succeeded. With no enumerator it returns
            /// false and changes nothing.
            /// </summary>
            internal bool Move(long moveCount)
            {
                if (this._dataSourceEnumerator == null)
                {
                    return false;
                }

                long targetIndex = this._currentIndex + moveCount;
                // A move of zero counts as forward.
                int direction = Math.Sign(moveCount) >= 0 ? 1 : -1;
                // Targets below -1 are clamped. For example, from index 2, Move(-5) expects -1; if
                // the enumerator actually stops at 0, the indices differ and MoveCompleted fires.
                targetIndex = targetIndex >= -1 ? targetIndex : -1;

                DataItem newData;
                bool isValid = this._dataSourceEnumerator.MoveAndFetch(moveCount, direction, out newData);

                // A fetch that returns no data leaves the previous CurrentData in place, so
                // callers always see the last item that was reached.
                if(newData != null)
                {
                    this._currentData = newData;
                }
                // The index is always taken from the underlying enumerator, never from the
                // computed target.
                this._currentIndex = _dataSourceEnumerator.Index;
                if (_currentIndex != targetIndex)
                {
                    RaiseMoveCompleted();
                }
                return isValid;
            }

            private void RaiseMoveCompleted()
            {
                if (MoveCompleted != null)
                {
                    MoveCompleted(this, new MoveCompletedEventArgs(_currentIndex));
                }
            }
        }

        /// <summary>
        /// Base for navigation actions that can recompute the scroll index they are aiming at. The
        /// scroll manager calls CalculateTargetScrollIndex while an animation runs and again at
        /// completion.
        /// </summary>
        public abstract class PanelNavigationActionBase : IPanelNavigationAction
        {
            protected PanelBase Panel { get; set; }
            internal PanelBase.NavigationInfo NavigationInfo { get; set; }

            public PanelNavigationActionBase(PanelBase panel, PanelBase.NavigationInfo navigationInfo)
            {
                this.Panel = panel;
                this.NavigationInfo = navigationInfo;
            }

            public abstract double CalculateTargetScrollIndex();
        }

        #endregion

        #endregion

        /// <summary>
        /// The scroll manager events are subscribed here, so every index change and completion
        /// reaches the panel before any layout runs.
        /// </summary>
        public PanelBase()
        {
            this.ScrollManager = new PanelScrollManager(this);
            this.ScrollManager.ActualScrollIndexChanged += ScrollManager_ActualScrollIndexChanged;
            this.ScrollManager.ScrollCompleted += ScrollManager_ScrollCompleted;
            this.EnumeratorManager = new PanelEnumeratorManager();

            this.LayoutManager = new PanelLayoutManager(this);
            this.FocusManager = new PanelFocusManager(this);
        }
        #region Layout

        /// <summary>
        /// Verifies that the panel is not operting in an unconstrained environment
        /// </summary>
        private void ValidateSize(ref Size availableSize)
        {
            // Infinite or NaN available space means the panel sits in a parent that does not limit
            // its size, and virtualization cannot work, so measuring throws
            // InvalidOperationException.
            if (Double.IsInfinity(availableSize.Width) || Double.IsNaN(availableSize.Width))
            {
                availableSize.Width = 640;

                throw new InvalidOperationException(
                    "The ListBox cannot be used in an unconstrained environment "
                    + "(e.g., Panel without values for the Width and Height properties set).");
            }
            if (Double.IsInfinity(availableSize.Height) || Double.IsNaN(availableSize.Height))
            {
                availableSize.Height = 480;

                throw new InvalidOperationException(
                    "The ListBox cannot be used in an unconstrained environment "
                    + "(e.g., Panel without values for the Width and Height properties set).");
            }
        }

        private Size _viewport;
        private Size _viewportSizeInPixels;
        private Point _offset;
        private Size _extent;

        /// <summary>
        /// When layout is inhibited, it records that a measure is owed and returns. Otherwise it
        /// measures each child, stores the pixel size, and rebuilds the viewport when
        /// ShouldUpdateIScrollInfo reports a change or a refresh was forced. It always returns the
        /// full available size.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            ValidateSize(ref availableSize); 
            //if we are not ready for measure, just return the available size.
            if (LayoutManager.IsLayoutInhibited)
            {
                MeasureOverrideInhibited = true;
                return availableSize;
            }

            // The foreach casts every child to ListBoxItem, so the panel's Children must contain
            // only ListBoxItem instances.
            foreach (ListBoxItem container in this.Children)
            {
                container.Measure(availableSize);
            }

            Size oldSize = ViewportSizeInPixels;
            ViewportSizeInPixels = availableSize;

            // ShouldUpdateIScrollInfo is evaluated first and always runs, so its updates to the
            // extent and offset happen even when a forced refresh would have passed the test
            // anyway.
            if ((PanelBase.ShouldUpdateIScrollInfo(this, availableSize, oldSize, this.GetScrollingOrientation()))
                || this._forceRefresh)
            {
                // Scroll info is not pushed during an animated scroll;
                // ScrollManager_ScrollCompleted pushes it when the scroll ends.
                if (!this.ScrollManager.IsActive)
                {
                    this.InvalidateScrollInfo(); 
                }
                this.LayoutManager.UpdateViewportContent(availableSize);
            }

            this._forceRefresh = false;

            return availableSize;
        }

        internal bool ArrangeOverrideInhibited { get; set; }
        internal bool MeasureOverrideInhibited { get; set; }

        /// <summary>
        /// Each container is arranged at the origin at its desired size. The visible position comes
        /// from the AbsoluteOffset that UpdateViewportContent applies through
        /// UpdateLayoutTransform. The clip then hides everything outside the final size, including
        /// containers parked at the out-of-view point.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            if(LayoutManager.IsLayoutInhibited)
            {
                ArrangeOverrideInhibited = true;
                return finalSize;
            }

            foreach (ListBoxItem container in this.Children)
            {
                container.Arrange(new Rect(new Point(0.0, 0.0), new Size(container.DesiredSize.Width, container.DesiredSize.Height)));
            }

            // Reuses an existing rectangle clip so each arrange only updates its bounds.
            this.Clip = this.Clip as RectangleGeometry ?? new RectangleGeometry();

            var totalSize = EmptyPoint;

            (this.Clip as RectangleGeometry).Rect = new Rect(totalSize, finalSize);


            return finalSize;
        }

        private void ClearRecycleQueues()
        {
            this._recycleBin.Clear();
            this._recyclingWaitingList.Clear();
        }


        /// <summary>
        /// Tears down in order: clears the ListBox's enumerator, zeroes the viewport and offsets,
        /// and clears the container map, the enumerator position, the children and both recycle
        /// queues. Refresh then forces a measure on the empty panel.
        /// </summary>
        public void ResetPanel()
        {
            ParentListBox.ClearDataSourceEnumerator();
            this.ViewportHeight = 0;
            this.ViewportWidth = 0;

            this.VerticalOffset = 0;
            this.HorizontalOffset = 0;

            this.LayoutManager.Reset();
            this.EnumeratorManager.Clear();
            this.Children.Clear();
            this.ClearRecycleQueues();
            this.Refresh();
        }

        /// <summary>
        /// Empty item cache and refresh with priority
        /// </summary>
        public void Refresh()
        {
            // Forces the next measure to rebuild the viewport, marks the bound containers for
            // preparation again, and runs layout synchronously through UpdateLayout.
            this._forceRefresh = true;

            this.InvalidateContainerPreparation();
            this.InvalidateMeasure();
            this.UpdateLayout();
        }

        /// <summary>
        /// Does nothing until a ScrollViewer has registered itself as ScrollOwner.
        /// </summary>
        internal void InvalidateScrollInfo()
        {
            ScrollViewer ownerScrollViewer = this.ScrollOwner;
            if (ownerScrollViewer != null)
            {
                ownerScrollViewer.InvalidateScrollInfo();
            }
        }
        #endregion
        #region Virtualization 

        #region Container Recycling
        /// <summary>
        /// Prefers a container still on the waiting list that already shows the same data, so it
        /// returns without being prepared again. It falls back to the recycle bin only when the bin
        /// holds more than one container, and makes whichever container it returns visible.
        /// </summary>
        private void DequeueRecycledContainer(IConfiguration configuration, DataItem dataItem, out ListBoxItem item)
        {
            item = null;
            //first try to dequeue recycled container that is waiting for recycling and contains proper data item
            if (dataItem != null && _recyclingWaitingList.Count > 0)
            {
                item = (from container in _recyclingWaitingList where Object.Equals(container.DataItem, dataItem) select container).FirstOrDefault();

                if (item != null)
                {
                    RemoveContainerFromRecyclingWaitingList(item);
                }
            }

            if (item == null && _recycleBin.Count > 1)
            {
                item = _recycleBin.Dequeue();
            }

            if (item != null)
            {
                item.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Collapses the container and queues it for reuse. If the container is still mapped, its
        /// current DataItem is unmapped, so a later lookup by that data cannot find a collapsed
        /// container.
        /// </summary>
        private void RecycleContainer(ListBoxItem container)
        {
            if (this._recycleBin == null)
            {
                _recycleBin = new Queue<ListBoxItem>();
            }

            container.Visibility = Visibility.Collapsed;
            _recycleBin.Enqueue(container);


            if (LayoutManager.DataItemToContainerMapping.ContainsValue(container))
            {
                LayoutManager.RemoveDataItemToContainerMapping(container.DataItem);
            }
        }

        /// <summary>
        /// An eligible container moves to the recycle bin and is cleared for reuse. An ineligible
        /// one, such as a focused one, waits for a later attempt. Both are made transparent and
        /// parked off-screen, and only recycled ones get the out-of-view callback.
        /// </summary>
        private void RecycleContainerAndLayoutOutOfView(ListBoxItem container)
        {
            bool isElligibleForRecyciyng = container.GetIsElligibleForRecycling();
            if (isElligibleForRecyciyng)
            {
                RemoveContainerFromRecyclingWaitingList(container);
                this.RecycleContainer(container);
                this.ParentListBox.ClearContainerForItem(container);
            }
            else
            {
                AddContainerToRecyclingWaitingList(container);
            }

            container.AbsoluteOpacity = DefaultContainerOpacity;
            container.AbsoluteOffset = OutOfViewPoint;
            container.UpdateLayoutTransform();
            if (isElligibleForRecyciyng)
            {
                container.OnRecycledAndLayoutedOutOfView();
            }

        }

        private void AddContainerToRecyclingWaitingList(ListBoxItem listBoxItem)
        {
            this._recyclingWaitingList.Add(listBoxItem);
        }

        private void RemoveContainerFromRecyclingWaitingList(ListBoxItem listBoxItem)
        {
            this._recyclingWaitingList.Remove(listBoxItem);
        }

        private void ProcessRecyclingWaitingList()
        {
            // Iterates over a copy, because recycling a container removes it from the set and an
            // ineligible one is added back.
            foreach (ListBoxItem item in this._recyclingWaitingList.ToList())
            {
                RecycleContainerAndLayoutOutOfView(item);
            }
        }

        #endregion
        #region Item Handlers

        internal void ProcessListBoxItemMouseDown(ListBoxItem item, MouseButtonEventArgs e, bool bringContainerIntoView)
        {
            LayoutManager.BringItemCompletelyIntoView(item);
        }

        /// <summary>
        /// Handles paging, Home, End and arrow keys, and Space only when it comes from the focused
        /// container. Any handled key marks the event handled and pushes scroll info immediately,
        /// so the ScrollViewer follows keyboard scrolling.
        /// </summary>
        internal void ProcessListBoxItemKeyDown(ListBoxItem container, KeyEventArgs e)
        {
            bool keyHandled = false;
            switch (e.Key)
            {
                case Key.Space:

                    // Space toggles selection only for the container that has focus, so a bubbling
                    // key event from another container does not change the selection.
                    ListBoxItem focusedContainer = this.FocusManager.FindFocusedContainer();

                    if (focusedContainer == container)
                    {
                        LastNavigationKey = e.Key;
                        this.ParentListBox.UpdateSelection(container, ListBoxSelectionManager.SelectionAction.Keyboard);
                        keyHandled = true;
                    }
                    break;
                case Key.Prior:
                    LastNavigationKey = e.Key;
                    this.HandleKeyPageUp();
                    keyHandled = true;
                    break;

                case Key.Next:
                    LastNavigationKey = e.Key;
                    this.HandleKeyPageDown();
                    keyHandled = true;
                    break;

                case Key.End:
                    LastNavigationKey = e.Key;
                    this.HandleKeyEnd();
                    keyHandled = true;
                    break;

                case Key.Home:
                    LastNavigationKey = e.Key;
                    this.HandleKeyHome();
                    keyHandled = true;
                    break;

                case Key.Left:
                    LastNavigationKey = e.Key;
                    this.HandleKeyLeft();
                    keyHandled = true;
                    break;

                case Key.Up:
                    LastNavigationKey = e.Key;
                    this.HandleKeyUp();
                    keyHandled = true;
                    break;

                case Key.Right:
                    LastNavigationKey = e.Key;
                    this.HandleKeyRight();
                    keyHandled = true;
                    break;

                case Key.Down:
                    LastNavigationKey = e.Key;
                    this.HandleKeyDown();
                    keyHandled = true;
                    break;
            }
            if (keyHandled)
            {
                e.Handled = keyHandled;
                this._forceInvalidateIScrollInfo = true;
                this.InvalidateScrollInfo();
            }

        }
        #endregion

        #region Virtualization Helpers
        /// <summary>
        /// Invalidates container preparation so that UpdateViewportContent will
        /// prepare all layouted containers again
        /// </summary>
        private void InvalidateContainerPreparation()
        {
            // Marks every bound container as dirty, so the next UpdateViewportContent prepares and
            // measures each one again instead of reusing it as it is.
            this.LayoutManager.GetLayoutedContainers(false).ForEach(x => x.InvalidatePrepare());
        }

        /// <summary>
        /// Create an item in viewport with zOrder property
        /// and add it.
        /// </summary>        
        /// <param name="zOrder"></param>
        /// <returns></returns>
        internal ListBoxItem GetAvailableItem(IConfiguration config, int zOrder, DataItem data)
        {
            // A reused container is returned without changing its position in Children; only a
            // newly created container is added with the given z-order.
            ListBoxItem item;
            DequeueRecycledContainer(config, data, out item);
            if (item == null)
            {
                item = CreateItem(config, zOrder);
            }
            return item;
        }

        internal ListBoxItem CreateItem(IConfiguration config, int zOrder)
        {
            ListBoxItem item = config.CreateContainer();
            // Each container gets its own clone of the configuration, so the cached size recorded
            // for one container does not affect the others.
            item.Configuration = config.Clone();
            AddItemToPanel(item, zOrder);
            return item;
        }

        internal void AddItemToPanel(ListBoxItem item, int zOrder)
        {
            // A z-order of zero or less inserts at the front of Children, below the other
            // containers in drawing order; any positive value appends on top.
            if (zOrder > 0)
            {
                this.Children.Add(item);
            }
            else
            {
                this.Children.Insert(0, item);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Recomputes the extent from item count times average size and keeps the offset in line
        /// with the enumerator's index. It returns true when the extent or the viewport size along
        /// the scrolling axis changed; MeasureOverride then rebuilds the viewport.
        /// </summary>
        internal static bool ShouldUpdateIScrollInfo(PanelBase panelBase, Size availableSize, Size currentAvailableSize, Orientation orientation)
        {
            // Needs a parent list box, and GetAverageContainerSize overridden. The base version
            // throws. Without a data source enumerator nothing changes.
            var root = panelBase.ParentListBox.DataSourceEnumerator;
            if (root == null)
            {
                return false;
            }
            // For example, 100 items with an average size of 40 give a vertical extent of 4000. If
            // the stored extent differs, it is replaced and a refresh is requested.
            double root_count = root.ItemCount;
            long root_index = root.Index;
            bool refresh = false;
            if (orientation == Orientation.Vertical)
            {
                //how many containers we have and how huge are they on average
                if (root_count > 0 && panelBase.LayoutManager.ItemDescriptors != null
                    && panelBase.ExtentHeight != root_count * panelBase.GetAverageContainerSize())
                {
                    panelBase.ExtentHeight = root_count * panelBase.GetAverageContainerSize();
                    refresh = true;
                }

                if (panelBase.ExtentWidth != availableSize.Width)
                {
                    panelBase.ExtentWidth = availableSize.Width;
                    refresh = true;
                }
                // A change of pixel height along the scrolling axis also forces a rebuild, even
                // when the extent is unchanged.
                refresh |= currentAvailableSize.Height != availableSize.Height;

                panelBase.ViewportWidth = panelBase.ExtentWidth;

                // skip this section if we're animating anyway
                if (!panelBase.ScrollManager.IsActive)
                {
                    // Outside an animation, an offset whose whole part disagrees with the
                    // enumerator's index is moved to that index, shifting the scroll manager's
                    // indices by the same amount.
                    if (Math.Floor(panelBase.VerticalOffset) != root_index)
                    {
                        panelBase.ForceVerticalOffset(root_index);
                    }
                    //Setting vertical offset can cause big layout movements so it has to callled only if it has to be changed. 
                    if (panelBase.VerticalOffset + panelBase.ViewportHeight > root_count)
                    {
                        // When the visible items would run past the item count, the offset is
                        // requested again at the enumerator's index, which clamps it into range.
                        panelBase.SetVerticalOffset(root_index, false, panelBase.ParentListBox.ItemScrollingBehavior == ItemScrollingBehavior.Animated);
                    }
                }
            }
            else
            {
                // In the horizontal branch, the extent along the scrolling axis is the item count
                // itself, and the cross-axis extent is the available height.
                if (panelBase.ExtentWidth != root_count)
                {
                    panelBase.ExtentWidth = root_count;
                    refresh = true;
                }
                if (panelBase.ExtentHeight != availableSize.Height)
                {
                    panelBase.ExtentHeight = availableSize.Height;
                    refresh = true;
                }
                refresh |= currentAvailableSize.Width != availableSize.Width;

                panelBase.ViewportHeight = panelBase.ExtentHeight;

                if (!panelBase.ScrollManager.IsActive)
                {
                    if (Math.Floor(panelBase.HorizontalOffset) != root_index)
                    {
                        panelBase.ForceHorizontalOffset(root_index);
                    }
                    if (panelBase.HorizontalOffset + panelBase.ViewportWidth > root_count)
                    {
                        panelBase.SetHorizontalOffset(root_index);
                    }
                }
            }
            return refresh;
        }

        /// <summary>
        /// Switching to a different enumerator first puts the item offset back to 0, then assigns
        /// the enumerator, which positions it on its first item.
        /// </summary>
        internal void InitialiseDataSourceEnumerator(DataSourceEnumeratorManager dataSourceEnumerator)
        {
            if (EnumeratorManager.DataEnumerator != dataSourceEnumerator)
            {
                ForceItemOffset(0.0);
            }

            EnumeratorManager.DataEnumerator = dataSourceEnumerator;
        }

        private void UpdatePositioner()
        {
            if (this.Positioner != null)
            {
                this.Positioner.UpdateEffectiveViewportSizeInPixels(ViewportSizeInPixels);
            }
        }

        /// <summary>
        /// Estimates a size by really preparing and measuring a container for the data. A container
        /// already mapped to the data is used as it is. Otherwise one is borrowed and recycled
        /// straight away, with RecycleEvenIfFocused set so focus cannot keep it on the waiting
        /// list.
        /// </summary>
        public Size CalculateEstimatedSizeForConfig(DataItem data,Size viewport)
        {
            ListBox parent = ParentListBox;
            IConfiguration iConfig = parent.GetContainerFactory();

            ListBoxItem item = null;
            bool dataInMap = LayoutManager.DataItemToContainerMapping.TryGetValue(data, out item);
            if (item == null)
            {
                // A borrowed container that has to be created is inserted at the front of
                // Children, because its z-order is 0.
                item = GetAvailableItem(iConfig, 0, data);
            }

            parent.PrepareContainerForItem(item, data);

            item.Measure(viewport); //measure each time
            item.Configuration.UpdateCachedSize(item);

            // Only borrowed containers are sent back; a mapped container stays bound and visible.
            if (!dataInMap)
            {
                item.RecycleEvenIfFocused = true;
                RecycleContainerAndLayoutOutOfView(item);
            }

            // DesiredSize is read after recycling; the container keeps the size from the Measure
            // call above.
            return item.DesiredSize;
        }

        #region IScrollInfo Members
        bool IScrollInfo.CanHorizontallyScroll
        {
            get
            {
                return this.CanHorizontallyScroll;
            }
            set
            {
                this.CanHorizontallyScroll = value;
            }
        }

        bool IScrollInfo.CanVerticallyScroll
        {
            get
            {
                return this.CanVerticallyScroll;
            }
            set
            {
                this.CanVerticallyScroll = value;
            }
        }

        double IScrollInfo.ExtentHeight
        {
            get
            {
                return this.ExtentHeight;
            }
        }

        double IScrollInfo.ExtentWidth
        {
            get
            {
                return this.ExtentWidth;
            }
        }

        double IScrollInfo.HorizontalOffset
        {
            get
            {
                return HorizontalOffset;
            }
        }

        /// <summary>
        /// Line operations move by one item along the named axis: down and right move forward, up
        /// and left move backward.
        /// </summary>
        void IScrollInfo.LineDown()
        {
            this.SetOffset(PanelBase.LineSize, true, true);
        }

        void IScrollInfo.LineLeft()
        {
            this.SetOffset(PanelBase.LineSize, false, false);
        }

        void IScrollInfo.LineRight()
        {
            this.SetOffset(PanelBase.LineSize, true, false);
        }

        void IScrollInfo.LineUp()
        {
            this.SetOffset(PanelBase.LineSize, false, true);
        }

        Rect IScrollInfo.MakeVisible(Visual visual, Rect rectangle)
        {
            return this.MakeVisible(visual, rectangle);
        }

        void IScrollInfo.MouseWheelDown()
        {
            this.MouseWheelDown();
        }

        void IScrollInfo.MouseWheelLeft()
        {
            this.MouseWheelLeft();
        }

        void IScrollInfo.MouseWheelRight()
        {
            this.MouseWheelRight();
        }

        void IScrollInfo.MouseWheelUp()
        {
            this.MouseWheelUp();
        }

        /// <summary>
        /// Page operations move by the fractional visible item count from the last layout; for
        /// example, 2.5 items visible means a page step of 2.5.
        /// </summary>
        void IScrollInfo.PageDown()
        {
            SetOffset(_itemsInViewport, true, true);
        }

        void IScrollInfo.PageLeft()
        {
            SetOffset(_itemsInViewport, false, false);
        }

        void IScrollInfo.PageRight()
        {
            SetOffset(_itemsInViewport, true, false);
        }

        void IScrollInfo.PageUp()
        {
            SetOffset(_itemsInViewport, false, true);
        }

        ScrollViewer IScrollInfo.ScrollOwner
        {
            get { return this.ScrollOwner; }
            set { this.ScrollOwner = value; }
        }

        void IScrollInfo.SetHorizontalOffset(double offset)
        {
            SetScrollInfoOffset(offset, false);
        }

        void IScrollInfo.SetVerticalOffset(double offset)
        {
            SetScrollInfoOffset(offset, true);
        }

        double IScrollInfo.VerticalOffset
        {
            get
            {
                return VerticalOffset;
            }
        }

        double IScrollInfo.ViewportHeight
        {
            get
            {
                return ViewportHeight;
            }
        }

        double IScrollInfo.ViewportWidth
        {
            get
            {
                return ViewportWidth;
            }
        }
        #endregion
        /// <summary>
        /// Each wheel notch moves by WheelSize items through SetOffset, so it animates under the
        /// same ListBox setting as line steps.
        /// </summary>
        public void MouseWheelDown()
        {
            PanelBase panel = this;
            panel.SetOffset(PanelBase.WheelSize, true, true);
        }

        public void MouseWheelLeft()
        {
            PanelBase panel = this;
            panel.SetOffset(PanelBase.WheelSize, false, false);
        }

        public void MouseWheelRight()
        {
            PanelBase panel = this;
            panel.SetOffset(PanelBase.WheelSize, true, false);
        }

        public void MouseWheelUp()
        {
            PanelBase panel = this;
            panel.SetOffset(PanelBase.WheelSize, false, true);
        }

        private void HandleKeyUp()
        {
            NavigationInfo navigationInfo = NavigationInfo.GetNavigationInfoFromKey(Key.Up);
            MoveUpDownLeftRight(navigationInfo);
        }

        private void HandleKeyDown()
        {
            NavigationInfo navigationInfo = NavigationInfo.GetNavigationInfoFromKey(Key.Down);
            MoveUpDownLeftRight(navigationInfo);
        }

        private void HandleKeyLeft()
        {
            NavigationInfo navigationInfo = NavigationInfo.GetNavigationInfoFromKey(Key.Left);
            MoveUpDownLeftRight(navigationInfo);
        }

        private void HandleKeyRight()
        {
            NavigationInfo navigationInfo = NavigationInfo.GetNavigationInfoFromKey(Key.Right);
            MoveUpDownLeftRight(navigationInfo);
        }

        private void HandleKeyPageUp()
        {
            NavigationInfo navigationInfo = NavigationInfo.GetNavigationInfoFromKey(Key.Prior);
            MoveUpDownLeftRight(navigationInfo);
        }

        private void HandleKeyPageDown()
        {
            NavigationInfo navigationInfo = NavigationInfo.GetNavigationInfoFromKey(Key.Next);
            MoveUpDownLeftRight(navigationInfo);
        }

        private void HandleKeyHome()
        {
            NavigationInfo navigationInfo = NavigationInfo.GetNavigationInfoFromKey(Key.Home);
            MoveEndOrHome(navigationInfo);
        }

        private void HandleKeyEnd()
        {
            NavigationInfo navigationInfo = NavigationInfo.GetNavigationInfoFromKey(Key.End);
            MoveEndOrHome(navigationInfo);
        }

        private void MoveUpDownLeftRight(NavigationInfo navigationInfo)
        {
        }

        private void MoveEndOrHome(NavigationInfo navigationInfo)
        {
        }

        /// <summary>
        /// Copies the ListBox's selection onto every child whose data is loaded. Non-selectable
        /// containers are always set to unselected, and children without data, or whose data is not
        /// loaded yet, are left as they are.
        /// </summary>
        internal void UpdateSelectionPropertiesOnItems()
        {
            ListBox parentListBox = this.ParentListBox;
            if (parentListBox == null)
            {
                return;
            }

            ListBoxSelectionManager.Selection fetchedItemsScope = parentListBox.Selection;

            UIElementCollection panelChildren = this.Children;
            int panelChildrenCount = panelChildren.Count;

            for (int i = 0; i < panelChildrenCount; i++)
            {
                ListBoxItem container = panelChildren[i] as ListBoxItem;

                // The cast with as yields null for a child that is not a ListBoxItem, and reading
                // DataItem then throws, so Children must hold only ListBoxItem instances.
                DataItem path = container.DataItem;

                if (path != null && path.IsLoaded)
                {
                    bool isSelected = false;

                    if(container.IsSelectable)
                    {
                        isSelected = PanelBase.FindSelectionForPath(path, fetchedItemsScope);
                    }
                    container.SetIsSelectedInternal(isSelected);

                }
            }
        }

        internal static bool FindSelectionForPath(DataItem dataItem, ListBoxSelectionManager.Selection selection)
        {
            return selection.Contains(dataItem);
        }
        #region Panel Events

        /// <summary>
        /// Applies the scroll manager's new index to the panel, then lets a running animation
        /// retarget if the scrollable range, extent minus viewport, has changed.
        /// </summary>
        internal virtual void OnScrollManagerActualScrollIndexChanged(object sender, EventArgs e)
        {
            this.SetVerticalOffsetCore(this.ScrollManager.ActualScrollIndex);
            ScrollManager.UpdateAnimationSettings(ExtentHeight - ViewportHeight);
        }

        internal virtual void ForceItemOffset(double offset)
        {
            ForceVerticalOffset(offset);
        }

        /// <summary>
        /// Shifts the scroll manager's indices so the offset becomes the forced value, then takes
        /// the shifted target as the new offset. The offset is set directly, without moving the
        /// enumerator or running layout, and scroll info is pushed.
        /// </summary>
        internal virtual void ForceVerticalOffset(double offset)
        {
            ScrollManager.ForceScrollIndex(this.VerticalOffset, offset);
            this.VerticalOffset = this.ScrollManager.TargetIndex;

            this.InvalidateScrollInfo();
        }

        /// <summary>
        /// The horizontal variant shifts the scroll manager in the same way but stores the forced
        /// offset itself rather than the shifted target.
        /// </summary>
        internal virtual void ForceHorizontalOffset(double offset)
        {
            ScrollManager.ForceScrollIndex(this.HorizontalOffset, offset);
            this.HorizontalOffset = offset;

            this.InvalidateScrollInfo();
        }

        internal virtual Orientation GetScrollingOrientation()
        {
            return Orientation.Vertical;
        }

        /// <summary>
        /// Derived panels must override this. The measure path, scroll completion and
        /// RoundIndexToClosestItem's input all depend on it, and the base implementation throws.
        /// </summary>
        internal virtual Double GetAverageContainerSize()
        {
            throw new ArgumentNullException();
        }

        /// <summary>
        /// Clamps the index to the scrollable range, moves the enumerator by the difference in
        /// whole items, stores the offset and rebuilds the viewport from RenderSize. An index equal
        /// to the current offset does nothing.
        /// </summary>
        internal virtual void SetVerticalOffsetCore(double offset)
        {
            offset = Math.Min(offset, ExtentHeight - ViewportHeight);
            offset = Math.Max(0, offset);

            if (offset != this.VerticalOffset)
            {
                // Only the whole parts are compared. For example, going from 3.7 to 5.2 moves the
                // enumerator by 2, and going from 3.2 to 3.9 does not move it; the layout still
                // shifts through the fractional offset.
                long scrollIndexDifference = (long)offset - (long)this.VerticalOffset;

                if (scrollIndexDifference != 0)
                {
                    this.EnumeratorManager.Move(scrollIndexDifference);
                }

                this.VerticalOffset = offset;
                if (this.ForceInvalidateScrollInfo)
                {
                    this.InvalidateScrollInfo();
                }

                this.LayoutManager.UpdateViewportContent(this.RenderSize);
            }
        }

        /// <summary>
        /// Horizontal offsets are applied through the vertical path, so they use the same extent,
        /// viewport and enumerator logic.
        /// </summary>
        internal virtual void SetHorizontalOffsetCore(double offset)
        {
            this.SetVerticalOffsetCore(offset);

        }

        internal virtual void OnParentListBoxChanged(PanelBase panel, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// A negative wheel delta, rolling toward the user, scrolls down; zero or positive scrolls
        /// up.
        /// </summary>
        internal virtual void ProcessMouseWheel(MouseWheelEventArgs e)
        {
            if (e.Delta < 0)
            {
                this.MouseWheelDown();
            }
            else
            {
                this.MouseWheelUp();
            }
        }

        #endregion
        #region Enumerator Event Callback

        /// <summary>
        /// Called when data changes in the DataSourceEnumeratorManager.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDataEnumerator_DataChanged(object sender, DataChangedEventArgs e)
        {
            // Repositions the enumerator first, so the selection update and refresh below start
            // from a valid current item.
            this.EnumeratorManager.EnsureDataSourceEnumeratorPosition();

            if (e.Action == DataChangedAction.Insert || e.Action == DataChangedAction.Remove)
            {
                DataItem path = this.EnumeratorManager.DeepConvert(e.NewPosition);

                // Shifts the selection's stored indices at the changed position by the reported
                // count, upward for an insert and downward for a removal.
                this.ParentListBox.Selection.UpdateIndices(path, e.NewCount, e.Action == DataChangedAction.Insert);
                EnumeratorManager.Remove(EnumeratorManager.DeepConvert(e.NewPosition));

                // Refresh forces a measure and synchronous layout, and the explicit update then
                // builds the viewport again at the current pixel size.
                Refresh();
                LayoutManager.UpdateViewportContent(ViewportSizeInPixels);
            }
            else if (e.Action == DataChangedAction.Reset)
            {
                // A reset of the data source is passed to the ListBox's own Reset.
                ParentListBox.Reset(true);
            }
        }     
        #endregion

        /// <summary>
        /// Once a scroll ends, the per-step scroll-info flag is cleared and the ScrollViewer is
        /// updated once with the final offset.
        /// </summary>
        private void ScrollManager_ScrollCompleted(object sender, PanelScrollManager.ScrollCompletedEventArgs e)
        {
            this._forceInvalidateIScrollInfo = false;
            this.InvalidateScrollInfo(); 
        }

        /// <summary>
        /// Routes index changes to the virtual handler so a derived panel can apply them along its
        /// own axis.
        /// </summary>
        private void ScrollManager_ActualScrollIndexChanged(object sender, EventArgs e)
        {
            this.OnScrollManagerActualScrollIndexChanged(sender, e);
        }
    }
}
