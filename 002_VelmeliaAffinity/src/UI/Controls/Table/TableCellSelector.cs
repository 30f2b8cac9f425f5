/*
 * Edits a table format through a grid preview. It draws one rectangle per cell, a dashed marker
 * line for each of the four border counts in TableFormat, and small triangle buttons that move
 * each marker by one cell. OnRender lays out TableRect and the button rectangles, and the mouse
 * handlers hit-test against those stored values, so they match the last render. A left press
 * inside the grid starts a drag that keeps Selection, a rectangle in cell units, in step with the
 * pointer, and each new non-empty Selection runs the command of its top-left cell. Outside a drag,
 * moving the pointer highlights a button, and releasing over that same button changes the matching
 * border count.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using Velmelia.Affinity;
using Velmelia.Interop.Persona.Data;
using System.Collections.Generic;
using System.Windows.Automation;

namespace Velmelia.Affinity.UI.Controls.Table
{
    class TableCellSelector : Border
    {
        /// <summary>
        /// Hit areas of the increase and decrease buttons, indexed 0 left, 1 right, 2 top, 3
        /// bottom. Each OnRender rebuilds them and sets an area to Rect.Empty while its button is
        /// hidden.
        /// </summary>
        protected Rect[] BorderIncRects;
        protected Rect[] BorderDecRects;
        /// <summary>
        /// Layout bounds of the drawn grid, centered in the control by OnRender. The cursor, cell
        /// and drag logic read it, so it only has meaning after a render.
        /// </summary>
        protected Rect TableRect;
        /// <summary>
        /// Button under the pointer as numbered by ButtonAt, or -1 for none. It is drawn lighter
        /// and acted on at mouse-up.
        /// </summary>
        protected int HighlightButton = -1;

        /// <summary>
        /// True from a left press inside the grid until the button is released or the pointer
        /// leaves the control. While it is true, mouse moves resize the selection instead of
        /// tracking buttons.
        /// </summary>
        private bool InDrag = false;
        /// <summary>
        /// Cell, in column and row units, where the current drag began; it is one corner of every
        /// drag selection.
        /// </summary>
        protected Point SelStart;

        /// <summary>
        /// Size of one cell in layout units. The cell math, the marker positions and
        /// MeasureOverride all scale by these two values.
        /// </summary>
        private const double cellWidth = 40;
        private const double cellHeight = 20;

        /// <summary>
        /// Holds the four border counts, each the number of whole cells between a table edge and
        /// its marker line. When it is null, only the background is drawn.
        /// </summary>
        public TableFormatDataSource TableFormat
        {
            get
            {
                return (TableFormatDataSource)GetValue(TableFormatProperty);
            }
            set
            {
                SetValue(TableFormatProperty, value);
            }
        }

        public static DependencyProperty TableFormatProperty =
            DependencyProperty.Register("TableFormat", typeof(TableFormatDataSource),
                                        typeof(TableCellSelector),
                                        new FrameworkPropertyMetadata(null,
                                          FrameworkPropertyMetadataOptions.AffectsMeasure |
                                          FrameworkPropertyMetadataOptions.AffectsParentArrange |
                                          FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Selected cells as a rectangle in cell units: X is the column, Y the row, and Width and
        /// Height count cells. Rect.Empty means nothing is selected.
        /// </summary>
        public Rect Selection
        {
            get
            {
                return (Rect)GetValue(SelectionProperty);
            }
            set
            {
                SetValue(SelectionProperty, value);
            }
        }

        public static DependencyProperty SelectionProperty =
            DependencyProperty.Register("Selection", typeof(Rect),
                                        typeof(TableCellSelector),
                                        new FrameworkPropertyMetadata(new Rect(),
                                          FrameworkPropertyMetadataOptions.AffectsRender, OnSelectionChanged));

        /// <summary>
        /// A selection makes the format of its first cell the table format's selected cell format.
        /// </summary>
        private static void OnSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TableCellSelector selector = (TableCellSelector)d;
            Rect selection = (Rect)e.NewValue;
            // An empty selection runs nothing. Cells is read row by row, so a selection whose
            // top-left is column 1, row 2 in a 4-wide table runs the command at index 2*4+1=9.
            if (!selection.IsEmpty)
                selector.Cells[(int)selection.Top * selector.TableWidth + (int)selection.Left].RetriggerCommand.Execute(null);
        }

        /// <summary>
        /// Row count. Together with TableWidth it fixes the grid, so Cells must hold at least
        /// TableWidth*TableHeight entries before a render.
        /// </summary>
        public int TableHeight
        {
            get
            {
                return (int)GetValue(TableHeightProperty);
            }
            set
            {
                SetValue(TableHeightProperty, value);
            }
        }

        public static DependencyProperty TableHeightProperty =
            DependencyProperty.Register("TableHeight", typeof(int),
                                        typeof(TableCellSelector),
                                        new FrameworkPropertyMetadata(1,
                                          FrameworkPropertyMetadataOptions.AffectsMeasure |
                                          FrameworkPropertyMetadataOptions.AffectsParentArrange |
                                          FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Column count, which is also the row stride used to index Cells.
        /// </summary>
        public int TableWidth
        {
            get
            {
                return (int)GetValue(TableWidthProperty);
            }
            set
            {
                SetValue(TableWidthProperty, value);
            }
        }

        public static DependencyProperty TableWidthProperty =
            DependencyProperty.Register("TableWidth", typeof(int),
                                        typeof(TableCellSelector),
                                        new FrameworkPropertyMetadata(1,
                                          FrameworkPropertyMetadataOptions.AffectsMeasure |
                                          FrameworkPropertyMetadataOptions.AffectsParentArrange |
                                          FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Per-cell formats laid out row by row, with row j, column i at j*TableWidth+i. OnRender
        /// fills each cell with its Brush.
        /// </summary>
        public List<CellFormatDataSource> Cells
        {
            get
            {
                return (List<CellFormatDataSource>)GetValue(CellsProperty);
            }
            set
            {
                SetValue(CellsProperty, value);
            }
        }

        public static DependencyProperty CellsProperty =
            DependencyProperty.Register("Cells", typeof(List<CellFormatDataSource>),
                                        typeof(TableCellSelector),
                                        new FrameworkPropertyMetadata(null,
                                          FrameworkPropertyMetadataOptions.AffectsMeasure |
                                          FrameworkPropertyMetadataOptions.AffectsParentArrange |
                                          FrameworkPropertyMetadataOptions.AffectsRender));
        
        public TableCellSelector()
        {
            // One slot per side, in the order left, right, top, bottom that ButtonAt and
            // OnMouseLeftButtonUp use.
            BorderIncRects = new Rect[4];
            BorderDecRects = new Rect[4];
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the control ends any drag, so moving back in does not resume it.
            InDrag = false;
        }

        protected override void OnQueryCursor(QueryCursorEventArgs e)
        {
            base.OnQueryCursor(e);

            Point p = e.GetPosition(this);
            if (TableRect.Contains(p))
            {
                e.Cursor = System.Windows.Input.Cursors.Cross;
            }
            else
            {
                e.Cursor = System.Windows.Input.Cursors.Arrow;
            }
            // Marking the event handled keeps this cursor from being replaced as the query bubbles
            // up to parents.
            e.Handled = true;
        }

        /// <summary>
        /// The cell under a point, in cell units: with the table at Left=100, x=185 gives
        /// floor(85/40)=2. A point past the table, or on its right or bottom edge (which TableRect
        /// holds too), gives the cell at that edge.
        /// </summary>
        private Point CellAt(Point p)
        {
            return new Point(Math.Min(TableWidth - 1, Math.Max(0, Math.Floor((p.X - TableRect.Left) / cellWidth))),
                             Math.Min(TableHeight - 1, Math.Max(0, Math.Floor((p.Y - TableRect.Top) / cellHeight))));
        }

        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            Point p = e.GetPosition(this);

            // A press first clears any earlier drag state. Only a press inside the grid starts a
            // new drag, with a one-cell selection.
            InDrag = false;

            if (TableRect.Contains(p))
            {
                InDrag = true;
                SelStart = CellAt(p);
                Selection = new Rect(SelStart, new Size(1, 1));
            }
            else
            {
                // A press outside the grid, including one on a button, drops the selection.
                Selection = Rect.Empty;
            }
        }

        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
          base.OnMouseLeftButtonUp(e);
          InDrag = false;
          // A button acts only if the release lands on the button that was highlighted, and
          // releasing elsewhere cancels it. A release over a button that was not highlighted does
          // nothing, because only mouse moves outside a drag set HighlightButton.
          if (HighlightButton >= 0 && ButtonAt(e.GetPosition(this)) != HighlightButton)
          {
            HighlightButton = -1;
          }
          // Buttons 0-3 add one cell to the left, right, top or bottom border count, and 4-7 take
          // one away. At a limit, OnRender empties that button's hit area, and the check above
          // then cancels clicks there.
          switch ( HighlightButton )
          {
            case 0:
              TableFormat.BorderLeft = TableFormat.BorderLeft + 1;
              // Redraws so the markers and the visibility of each button follow the new count.
              this.InvalidateVisual();
              break;
            case 1:
              TableFormat.BorderRight = TableFormat.BorderRight + 1;
              this.InvalidateVisual();
              break;
            case 2:
              TableFormat.BorderTop = TableFormat.BorderTop + 1;
              this.InvalidateVisual();
              break;
            case 3:
              TableFormat.BorderBottom = TableFormat.BorderBottom + 1;
              this.InvalidateVisual();
              break;
            case 4:
              TableFormat.BorderLeft = TableFormat.BorderLeft - 1;
              this.InvalidateVisual();
              break;
            case 5:
              TableFormat.BorderRight = TableFormat.BorderRight - 1;
              this.InvalidateVisual();
              break;
            case 6:
              TableFormat.BorderTop = TableFormat.BorderTop - 1;
              this.InvalidateVisual();
              break;
            case 7:
              TableFormat.BorderBottom = TableFormat.BorderBottom - 1;
              this.InvalidateVisual();
              break;
        }
        }

        protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point p = e.GetPosition(this);

            // During a drag the pointer moves the selection corner; otherwise it only updates the
            // hovered button.
            if (InDrag)
            {
                // Dragging outside the grid stops at the edge cell.
                Point pc = CellAt(p);

                // Orders the two corners so the rectangle is valid whichever way the pointer
                // moved, and adding one to the far corner includes the end cell. Starting at (3,1)
                // and pointing at cell (1,2) gives corners (1,1) and (4,3), a selection 3 columns
                // by 2 rows.
                Point l = new Point(Math.Min(SelStart.X, pc.X),
                                      Math.Min(SelStart.Y, pc.Y));
                Point r = new Point(Math.Max(SelStart.X, pc.X),
                                      Math.Max(SelStart.Y, pc.Y));
                r.X += 1;
                r.Y += 1;

                // Each changed value raises OnSelectionChanged, so the top-left cell's command
                // runs again every time the selection changes during a drag.
                Selection = new Rect(l, r);

            }
            else
            {
                int Old = HighlightButton;

                HighlightButton = ButtonAt(p);

                // Redraws only when the highlighted button changes, not on every move.
                if (HighlightButton != Old)
                {
                    InvalidateVisual();
                }
            }
        }

        /// <summary>
        /// The button under p: 0-3 for the increase buttons, 4-7 for the decrease buttons, or -1.
        /// </summary>
        private int ButtonAt(Point p)
        {
            // The empty rectangle of a hidden button contains no point. If two areas overlap, the
            // higher side index wins, because later iterations overwrite earlier matches.
            int button = -1;
            for (int i = 0; i < 4; i++)
            {
                if (BorderIncRects[i].Contains(p))
                {
                    button = i;
                }
                else if (BorderDecRects[i].Contains(p))
                {
                    button = i + 4;
                }
            }
            return button;
        }

        protected override void OnRender(DrawingContext dc)
        {

            Rect renderRect = new Rect(0, 0, this.RenderSize.Width, this.RenderSize.Height);
            // The background fills the whole render area even when there is no format to draw.
            dc.DrawRectangle(this.Background, null, renderRect);

            if (TableFormat == null) return;

            // TableRect is sized from the cell constants and then shifted so its center matches
            // the center of the render area. A 200-wide area and 3 columns (120 wide) give a
            // horizontal offset of (200-120)/2=40.
            TableRect = new Rect(0, 0, cellWidth * TableWidth, cellHeight * TableHeight);

            TableRect.Offset((renderRect.Left + renderRect.Right - (TableRect.Left + TableRect.Right)) / 2,
                               (renderRect.Top + renderRect.Bottom - (TableRect.Top + TableRect.Bottom)) / 2);


            // BorderThickness.Left serves as the line width here and for every other pen in this
            // method; the other sides of BorderThickness are not read.
            Pen p = new Pen(BorderBrush, BorderThickness.Left);
            for (int j = 0; j < TableHeight; j++)
            {
                for (int i = 0; i < TableWidth; i++)
                {
                    // Row-major index. A Cells list shorter than TableWidth*TableHeight throws at
                    // this line.
                    CellFormatDataSource cell = Cells[j * TableWidth + i];
                    Rect border = new Rect(new Point(TableRect.Left + i * cellWidth, TableRect.Top + j * cellHeight),
                             new Size(cellWidth, cellHeight));
                    dc.DrawRectangle(cell.Brush, p, border);
                }
            }



            Pen borderMarkers = new Pen(new SolidColorBrush(Color.FromRgb(0, 0, 255)), BorderThickness.Left);
            borderMarkers.DashStyle = DashStyles.Dash;

            // Inflate(cellHeight, 10) widens the marker area by 20 on the left and right and by 10
            // at the top and bottom. Vertical markers therefore overhang the grid by 10 and
            // horizontal markers by 20.
            Rect markerRect = TableRect;
            markerRect.Inflate(cellHeight, 10);

            double left = TableRect.Left + cellWidth * TableFormat.BorderLeft;
            dc.DrawLine(borderMarkers, new Point(left, markerRect.Top), new Point(left, markerRect.Bottom));

            double right = TableRect.Left + cellWidth * (TableWidth - TableFormat.BorderRight);
            dc.DrawLine(borderMarkers, new Point(right, markerRect.Top), new Point(right, markerRect.Bottom));

            double top = TableRect.Top + cellHeight * TableFormat.BorderTop;
            dc.DrawLine(borderMarkers, new Point(markerRect.Left, top), new Point(markerRect.Right, top));

            double bottom = TableRect.Top + cellHeight * (TableHeight - TableFormat.BorderBottom);
            dc.DrawLine(borderMarkers, new Point(markerRect.Left, bottom), new Point(markerRect.Right, bottom));

            // Buttons are half-triangles 16 long and 8 deep, kept 2 clear of the grid. They reach
            // 18 past it, which fits inside the 20 margin from MeasureOverride.
            double sideLength = 16;
            double halfSide = sideLength / 2;
            double buffer = 2;

            // A decrease button is hidden at a count of zero. An increase button is hidden when
            // the two opposite markers are one cell apart, for example BorderLeft 2 and
            // BorderRight 1 in a 4-wide table. The left pair sits above the grid around the left
            // marker, and each button lies on the side toward which its click moves the marker.
            if (TableFormat.BorderLeft == 0)
              BorderDecRects[0] = Rect.Empty;
            else
              BorderDecRects[0] = new Rect(new Point(left - halfSide, TableRect.Top - (sideLength+buffer)), new Size(halfSide, sideLength));

            if (TableFormat.BorderLeft == TableWidth - TableFormat.BorderRight - 1)
              BorderIncRects[0] = Rect.Empty;
            else
              BorderIncRects[0] = new Rect(new Point(left, TableRect.Top - (sideLength + buffer)), new Size(halfSide, sideLength));

            // The right pair sits below the grid. Decreasing BorderRight moves the right marker
            // rightward, so the decrease button is right of the line.
            if (TableFormat.BorderRight == 0)
              BorderDecRects[1] = Rect.Empty;
            else
              BorderDecRects[1] = new Rect(new Point(right, TableRect.Bottom + buffer), new Size(halfSide, sideLength));

            if (TableFormat.BorderRight == TableWidth - TableFormat.BorderLeft - 1)
              BorderIncRects[1] = Rect.Empty;
            else
              BorderIncRects[1] = new Rect(new Point(right - halfSide, TableRect.Bottom + buffer), new Size(halfSide, sideLength));

            // The top pair sits left of the grid, with the decrease button above the line, since a
            // smaller BorderTop moves the marker up.
            if (TableFormat.BorderTop == 0)
              BorderDecRects[2] = Rect.Empty;
            else
              BorderDecRects[2] = new Rect(new Point(TableRect.Left - (sideLength + buffer), top-halfSide), new Size(sideLength, halfSide));

            if (TableFormat.BorderTop == TableHeight - TableFormat.BorderBottom - 1)
              BorderIncRects[2] = Rect.Empty;
            else
              BorderIncRects[2] = new Rect(new Point(TableRect.Left - (sideLength + buffer), top), new Size(sideLength, halfSide));


            // The bottom pair sits right of the grid, with the decrease button below the line,
            // since a smaller BorderBottom moves the marker down.
            if (TableFormat.BorderBottom == 0)
              BorderDecRects[3] = Rect.Empty;
            else
              BorderDecRects[3] = new Rect(new Point(TableRect.Right + buffer, bottom), new Size(sideLength, halfSide));

            if (TableFormat.BorderBottom == TableHeight - TableFormat.BorderTop - 1)
              BorderIncRects[3] = Rect.Empty;
            else
              BorderIncRects[3] = new Rect(new Point(TableRect.Right + buffer, bottom - halfSide), new Size(sideLength, halfSide));

            
            Pen strokePen = new Pen(BorderBrush, BorderThickness.Left/2.0);
            Brush maskBrush = new SolidColorBrush(Color.FromRgb(128, 128, 128));
            Brush highlightBrush = new SolidColorBrush(Color.FromRgb(192, 192, 192));
            // The left and right pairs are drawn as left- and right-pointing triangles. Here dec
            // is the left-pointing shape and inc the right-pointing one. mdec and minc are the
            // ButtonAt numbers compared with HighlightButton: on the left side the left-pointing
            // button is decrease (4), and on the right side it is increase (1).
            for (int i=0; i<2; i++)
            {
              Rect dec = (i==0) ? BorderDecRects[i] : BorderIncRects[i];
              Rect inc = (i==0) ? BorderIncRects[i] : BorderDecRects[i];
              int mdec = (i == 0) ? i + 4 : i;
              int minc = (i == 0) ? i : i + 4;

              if ( !dec.IsEmpty )
              {
                StreamGeometry streamGeometry = new StreamGeometry();
                using (StreamGeometryContext geometryContext = streamGeometry.Open())
                {
                    // Left-pointing triangle, from the bottom-right corner to the middle of the
                    // left edge to the top-right corner, closed and filled.
                    geometryContext.BeginFigure(dec.BottomRight, true, true);
                    PointCollection points = new PointCollection()
                    {
                        new Point(dec.Left, (dec.Top + dec.Bottom) / 2),
                        new Point(dec.TopRight.X, dec.TopRight.Y),
                    };
                    geometryContext.PolyLineTo(points, true, true);
                }
                dc.DrawGeometry((HighlightButton == mdec) ? highlightBrush : maskBrush, strokePen, streamGeometry);
              }

              if ( !inc.IsEmpty )
              {
                StreamGeometry streamGeometry = new StreamGeometry();
                using (StreamGeometryContext geometryContext = streamGeometry.Open())
                {
                    // Right-pointing triangle, mirrored: from bottom-left to the middle of the
                    // right edge to top-left.
                    geometryContext.BeginFigure(inc.BottomLeft, true, true);
                    PointCollection points = new PointCollection()
                    {
                        new Point(inc.Right, (inc.Top + inc.Bottom) / 2),
                        new Point(inc.TopLeft.X, inc.TopLeft.Y),
                    };

                    geometryContext.PolyLineTo(points, true, true);
                }
                dc.DrawGeometry((HighlightButton == minc) ? highlightBrush : maskBrush, strokePen, streamGeometry);
              }
            }

            // The top and bottom pairs: dec is the up-pointing shape and inc the down-pointing
            // one. Up is decrease for the top marker (6) and increase for the bottom marker (3).
            for (int i = 2; i < 4; i++)
            {
                Rect dec = (i == 2) ? BorderDecRects[i] : BorderIncRects[i];
                Rect inc = (i == 2) ? BorderIncRects[i] : BorderDecRects[i];

                int mdec = (i == 2) ? i + 4 : i;
                int minc = (i == 2) ? i : i + 4;

                if (!dec.IsEmpty)
                {
                    StreamGeometry streamGeometry = new StreamGeometry();
                    using (StreamGeometryContext geometryContext = streamGeometry.Open())
                    {
                        geometryContext.BeginFigure(dec.BottomLeft, true, true);
                        PointCollection points = new PointCollection()
                        {
                            new Point((dec.Left + dec.Right) / 2, dec.Top),
                            new Point(dec.BottomRight.X, dec.BottomRight.Y),
                        };

                        geometryContext.PolyLineTo(points, true, true);
                    }
                    dc.DrawGeometry((HighlightButton == mdec) ? highlightBrush : maskBrush, strokePen, streamGeometry);
                }

                if (!inc.IsEmpty)
                {
                    StreamGeometry streamGeometry = new StreamGeometry();
                    using (StreamGeometryContext geometryContext = streamGeometry.Open())
                    {
                        geometryContext.BeginFigure(inc.TopLeft, true, true);
                        PointCollection points = new PointCollection()
                        {
                            new Point((inc.Left + inc.Right)/2, inc.Bottom),
                            new Point(inc.TopRight.X, inc.TopRight.Y),
                        };

                        geometryContext.PolyLineTo(points, true, true);
                    }
                    dc.DrawGeometry((HighlightButton == minc) ? highlightBrush : maskBrush, strokePen, streamGeometry);
                }

            }


            Pen selectMarker = new Pen(BorderBrush, BorderThickness.Left * 4);
            Brush selectHighlight = new SolidColorBrush(Color.FromArgb(128, 255, 255, 255));
            // Selection is converted from cells to layout units. Columns 1-2 of row 0 with
            // TableRect.Left at 60 give x 100, width 80 and height 20, drawn with a
            // half-transparent white fill and a thick outline.
            if (! Selection.IsEmpty )
            {
                Rect selection = new Rect(new Point(TableRect.Left + Selection.Left * cellWidth,
                                                          TableRect.Top + Selection.Top * cellHeight),
                                                new Size(Selection.Width*cellWidth,
                                                            Selection.Height*cellHeight));
                dc.DrawRectangle(selectHighlight, selectMarker, selection);
            }



        }


        protected override Size MeasureOverride(Size constraint)
        {
            // Without a format, sizing falls back to the measure of Border itself.
            if (TableFormat == null) return base.MeasureOverride(constraint);

            // The cells, whatever the constraint, with 20 on each side for the border markers and
            // their buttons, which reach past the table.
            return new Size(cellWidth * TableWidth + 40, cellHeight * TableHeight + 40);
        }

    }
}
