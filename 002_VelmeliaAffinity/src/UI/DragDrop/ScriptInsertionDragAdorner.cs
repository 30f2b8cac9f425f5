/*
 * Draws a translucent highlight bar on the top or bottom edge of the adorned element to show where
 * a dragged script item would go. Callers pick the edge through UpdateTarget, which stores the
 * style and then asks the adorner layer to refresh. Setting AdornerStyle alone only stores the
 * style and makes no refresh call.
 */
using System.Windows;
using System.Windows.Media;
using Velmelia.Affinity.Resources.Schemes;

namespace Velmelia.Affinity.UI.DragDrop
{
    public class ScriptInsertionDragAdorner : DragAdorner
    {
        #region Types
       
        public enum ScriptInsertionDragAdornerStyle
        {
            None,
            Before,
            After,
        }

        #endregion

        #region Fields

        /// <summary>
        /// Style.  When set, updates position.
        /// </summary>
        private ScriptInsertionDragAdornerStyle _style;

        /// <summary>
        /// Saved copy of pen for rendering.
        /// </summary>
        private Pen _pen;

        /// <summary>
        /// Saved  copy of brush for rendering.
        /// </summary>
        private Brush _brush;

        #endregion

        #region Properties

        public ScriptInsertionDragAdornerStyle AdornerStyle
        {
            get => _style;
            set => _style = value;
        }

        #endregion

        #region Constructor

        public ScriptInsertionDragAdorner(UIElement adornedElement, UIElement childElement) : base(adornedElement, childElement)
        {
            // Hit testing is off so the adorner does not catch mouse input meant for the elements
            // under it during the drag.
            IsHitTestVisible = false;

            var highlight = Application.Current.FindResource(SchemeManager.Brush_ListBoxHighlight) as SolidColorBrush;

            _pen = new Pen(highlight, 1);

            // The fill reuses the highlight colour at alpha 128 of 255, about half opacity, while
            // the 1-unit outline keeps the colour fully opaque.
            var color = highlight.Color;
            color.A = 128;
            _brush = new SolidColorBrush(color);
        }

        #endregion

        #region Rendering

        protected override void OnRender(DrawingContext drawingContext)
        {
            // The bar spans the element's full width and is 12 units tall, centred on the chosen
            // edge. For a 200 by 30 element, Before covers y -6 to 6 and After covers y 24 to 36.
            // None draws nothing.
            var elementRect = new Rect(AdornedElement.RenderSize);

            switch (_style)
            {
                case ScriptInsertionDragAdornerStyle.Before:
                    drawingContext.DrawRectangle(_brush, _pen,
                        new Rect(new Point(elementRect.Left, elementRect.Top - 6), new Point(elementRect.Right, elementRect.Top + 6)));
                    break;
                case ScriptInsertionDragAdornerStyle.After:
                    drawingContext.DrawRectangle(_brush, _pen,
                        new Rect(new Point(elementRect.Left, elementRect.Bottom - 6), new Point(elementRect.Right, elementRect.Bottom + 6)));
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Updates the target and ensures the adorner is updated.
        /// </summary>
        /// <param name="style">Style to render.</param>
        public void UpdateTarget(ScriptInsertionDragAdornerStyle style)
        {
            AdornerStyle = style;
            UpdatePosition();
        }

        #endregion
    }
}
