using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Velmelia.Affinity.UI.DragDrop
{
    /// <summary>
    /// Adorner for visually indicating a dragging operation.
    /// </summary>
    public class DragAdorner : System.Windows.Documents.Adorner
    {
        #region Fields

        /// <summary>
        /// The single visual child. It is sized once from the child element's render size at
        /// construction, so later size changes of that element are not followed.
        /// </summary>
        protected Rectangle _childRect;
        private double _leftOffset;
        private double _topOffset;
        private Point _position;

        #endregion

        #region Properties

        public Rectangle ChildRect => _childRect;
        /// <summary>
        /// Exactly one visual child; GetVisualChild returns it for any index.
        /// </summary>
        protected override int VisualChildrenCount => 1;

        /// <summary>
        /// Accessor for leftOffset.
        /// Triggers a visual update if a new value is set.
        /// Prevents overlap with cursor.
        /// </summary>
        public double LeftOffset
        {
            get { return _leftOffset; }
            // Offsets take effect through GetDesiredTransform, so each change needs a layer update
            // to be seen.
            set { _leftOffset = value; UpdatePosition(); }
        }

        /// <summary>
        /// Accessor for topOffset.
        /// Triggers a visual update if a new value is set.
        /// Prevents overlap with cursor.
        /// </summary>
        public double TopOffset
        {
            get { return _topOffset; }
            set { _topOffset = value; UpdatePosition(); }
        }

        /// <summary>
        /// The position at which to render the adorner.
        /// Triggers a visual update if a new value is set.
        /// </summary>
        public Point Position
        {
            get => _position;
            set { _position = value; UpdatePosition(); }
        }

        #endregion

        #region Constructor

        public DragAdorner(UIElement adornedElement, UIElement childElement) : base(adornedElement)
        {
            _childRect = new Rectangle();
            
            _childRect.Width = childElement.RenderSize.Width;
            _childRect.Height = childElement.RenderSize.Height;
            var brush = new VisualBrush();
            BindingOperations.SetBinding(brush, VisualBrush.VisualProperty, new Binding { Source = childElement });
            _childRect.Fill = brush;
            AddVisualChild(_childRect);
        }

        #endregion

        #region Rendering

        /// <summary>
        /// Measures the child element's size for layout.
        /// </summary>
        /// <param name="constraint"></param>
        /// <returns></returns>
        protected override Size MeasureOverride(Size constraint)
        {
            // The adorner's desired size is the rectangle's desired size.
            _childRect.Measure(constraint);
            
            return _childRect.DesiredSize;
        }

        /// <summary>
        /// Since we can communicate between two different visual trees,
        /// we can always arrange at the top.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            // The rectangle fills the whole arranged area at the origin; its placement comes only
            // from the transform.
            _childRect.Arrange(new Rect(finalSize));
            
            return finalSize;
        }

        protected override Visual GetVisualChild(int index)
        {
            return _childRect;
        }

        /// <summary>
        /// Updates the position of the adorner in the parent.
        /// </summary>
        protected void UpdatePosition()
        {
            // Before the adorner is in an adorner layer there is nothing to update, so earlier
            // changes show at the next layout.
            if (this.Parent is AdornerLayer layer)
            {
                layer.Update(AdornedElement);
            }
        }

        /// <summary>
        /// Accessor to calculate composite layout transform.
        /// On top of the parent's transform we add an offset transform.
        /// </summary>
        /// <param name="transform">A transform on the owning Adorner's parent.</param>
        /// <returns>A composite transform including the offset.</returns>
        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            var result = new GeneralTransformGroup();
            
            // Base transform first, then the offset, so the offsets shift the adorner after its
            // usual placement.
            result.Children.Add(base.GetDesiredTransform(transform));
            result.Children.Add(new TranslateTransform(_position.X + _leftOffset, _position.Y + _topOffset));
            
            return result;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clean up any bundled resources.
        /// </summary>
        public virtual void CleanUp()
        {
            // Only a VisualBrush fill has its Visual binding removed; any other fill is left
            // untouched.
            if (_childRect.Fill is VisualBrush brush)
            {
                BindingOperations.ClearBinding(brush, VisualBrush.VisualProperty);
            }
        }

        #endregion
    }
}
