/*
 * Edits a hatch fill as a list of hatch lines, each with a rotation, an origin, a shift, an offset
 * and a dash pattern, and keeps that list in step with the bound Fill. When Fill changes from
 * outside, OnFillChanged calls UpdateControlFromFill, which turns a non-hatch fill into a hatch
 * fill, clears the list and rebuilds one HatchLine per wrapper the fill reports. Edits flow the
 * other way through UpdateFillFromControl, which builds a new HatchFillDataSource from every line,
 * makes it the current Fill, rebuilds HighlightFill for the selected line and runs EndEditCommand.
 * The updating_fill flag is shared by both directions so that writing Fill from inside does not
 * trigger a rebuild of the list. The Internal*EditCommand wrappers are handed to each line and
 * segment, so edit events from them reach the bound edit commands along with the current Fill.
 */
namespace Velmelia.Affinity.UI.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;
    using Velmelia.Interop.Persona;
    using Velmelia.Interop.Persona.Commands;
    using Velmelia.Interop.Persona.Data;
    using Velmelia.Interop.Persona.Services;
    using Velmelia.Interop.Persona.Units;
    using Velmelia.Windows.Data;

    /// <summary>
    /// Interaction logic for HatchEditor.xaml
    /// </summary>
    public partial class HatchEditor : StackPanel, INotifyPropertyChanged
    {
        #region Private/Internal members

        /// <summary>
        /// Set while this control writes Fill itself, so the OnFillChanged callback that follows
        /// returns early instead of clearing and rebuilding items in the middle of an edit.
        /// </summary>
        private bool updating_fill = false;
        /// <summary>
        /// Editor-side copy of the fill's lines, shown in ItemListBox; its order matches the fill's
        /// line list, and each line's Index text is its 1-based position.
        /// </summary>
        private ObservableCollection<HatchLine> items = new ObservableCollection<HatchLine>();
        /// <summary>
        /// Position in items, with -1 meaning none; only a value from 0 to items.Count - 1 produces
        /// a highlight.
        /// </summary>
        private int m_selectedLine = -1;
        /// <summary>
        /// Single-line fill for the selected line; it is null when no valid line is selected.
        /// </summary>
        private HatchFillHighlightDataSource highlightFill;

        #endregion

        #region Public members

        /// <summary>Fill property</summary>
        public static DependencyProperty FillProperty = DependencyProperty.Register(
            nameof(Fill),
            typeof(IFillDataSource),
            typeof(HatchEditor),
            new FrameworkPropertyMetadata(
                null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                new PropertyChangedCallback(OnFillChanged)));

        /// <summary>BeginEditCommandProperty property</summary>
        public static DependencyProperty BeginEditCommandProperty = DependencyProperty.Register(
            nameof(BeginEditCommand),
            typeof(ICommand),
            typeof(HatchEditor),
            new FrameworkPropertyMetadata(
                null));

        /// <summary>EndEditCommandProperty property</summary>
        public static DependencyProperty EndEditCommandProperty = DependencyProperty.Register(
            nameof(EndEditCommand),
            typeof(ICommand),
            typeof(HatchEditor),
            new FrameworkPropertyMetadata(
                null));

        /// <summary>ContinueEditCommandProperty property</summary>
        public static DependencyProperty ContinueEditCommandProperty = DependencyProperty.Register(
            nameof(ContinueEditCommand),
            typeof(ICommand),
            typeof(HatchEditor),
            new FrameworkPropertyMetadata(
                null));

        /// <summary>InternalBeginEditCommandProperty property</summary>
        public static DependencyProperty InternalBeginEditCommandProperty = DependencyProperty.Register(
            nameof(InternalBeginEditCommand),
            typeof(ICommand),
            typeof(HatchEditor),
            new FrameworkPropertyMetadata(
                null));

        /// <summary>InternalEndEditCommandProperty property</summary>
        public static DependencyProperty InternalEndEditCommandProperty = DependencyProperty.Register(
            nameof(InternalEndEditCommand),
            typeof(ICommand),
            typeof(HatchEditor),
            new FrameworkPropertyMetadata(
                null));

        /// <summary>InternalContinueEditCommandProperty property</summary>
        public static DependencyProperty InternalContinueEditCommandProperty = DependencyProperty.Register(
            nameof(InternalContinueEditCommand),
            typeof(ICommand),
            typeof(HatchEditor),
            new FrameworkPropertyMetadata(
                null));

        /// <summary>Fill property</summary>
        public IFillDataSource Fill
        {
            get { return (IFillDataSource)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }

        /// <summary>HighlightFill property</summary>
        public HatchFillHighlightDataSource HighlightFill
        {
            get { return highlightFill; }
            set
            {
                // HighlightFill is a plain property rather than a dependency property, so anything
                // bound to it is updated only through the PropertyChanged event raised here.
                highlightFill = value;
                OnPropertyChanged(nameof(HighlightFill));
            }
        }

        /// <summary>BeginEditCommand property</summary>
        public ICommand BeginEditCommand
        {
            get { return (ICommand)GetValue(BeginEditCommandProperty); }
            set { SetValue(BeginEditCommandProperty, value); }
        }

        /// <summary>InternalBeginEditCommand property</summary>
        public ICommand InternalBeginEditCommand
        {
            get { return (ICommand)GetValue(InternalBeginEditCommandProperty); }
            set { SetValue(InternalBeginEditCommandProperty, value); }
        }

        /// <summary>EndEditCommand property</summary>
        public ICommand EndEditCommand
        {
            get { return (ICommand)GetValue(EndEditCommandProperty); }
            set { SetValue(EndEditCommandProperty, value); }
        }

        /// <summary>InternalEndEditCommand property</summary>
        public ICommand InternalEndEditCommand
        {
            get { return (ICommand)GetValue(InternalEndEditCommandProperty); }
            set { SetValue(InternalEndEditCommandProperty, value); }
        }

        /// <summary>ContinueEditCommand property</summary>
        public ICommand ContinueEditCommand
        {
            get { return (ICommand)GetValue(ContinueEditCommandProperty); }
            set { SetValue(ContinueEditCommandProperty, value); }
        }

        /// <summary>InternalContinueEditCommand property</summary>
        public ICommand InternalContinueEditCommand
        {
            get { return (ICommand)GetValue(InternalContinueEditCommandProperty); }
            set { SetValue(InternalContinueEditCommandProperty, value); }
        }

        /// <summary>
        /// Which line is currently selected
        /// </summary>
        public int SelectedLine
        {
            get { return m_selectedLine; }
            set
            {
                m_selectedLine = value;
                OnPropertyChanged(nameof(SelectedLine));

                // set highlight
                if (items.Count > 0)
                {
                    // Changing the selection rewrites the whole fill and runs EndEditCommand,
                    // because UpdateFillFromControl rebuilds the fill and the highlight together;
                    // when the list is empty this push is skipped.
                    UpdateFillFromControl();
                }
            }
        }

        /// <summary>
        /// Implementation of INotifyPropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify that the specified property has changed
        /// </summary>
        /// <param name="propertyName">Name of the property that has changed</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Construction

        public HatchEditor()
        {
            // ItemListBox is created by the XAML loaded here, so it is only usable after this
            // call.
            InitializeComponent();

            ItemListBox.ItemsSource = items;

            // Only lines that are added get a handler, and every line enters through AddNewLine,
            // so after that any property change on a line rewrites the fill through
            // HatchLine_PropertyChanged.
            items.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (HatchLine item in e.NewItems)
                    {
                        item.PropertyChanged += HatchLine_PropertyChanged;
                    }
                }
            };

            // Each wrapper ignores its own parameter and forwards to the matching bound command,
            // passing this control and the Fill current at execution time; they are created once
            // here and shared by every line and segment made later.
            InternalBeginEditCommand = new DelegateCommand((parameter) =>
            {
                CommandHelper.ExecuteCommand(BeginEditCommand, this, Fill);
            });
            InternalEndEditCommand = new DelegateCommand((parameter) =>
            {
                CommandHelper.ExecuteCommand(EndEditCommand, this, Fill);
            });
            InternalContinueEditCommand = new DelegateCommand((parameter) =>
            {
                CommandHelper.ExecuteCommand(ContinueEditCommand, this, Fill);
            });
        }
    
        #endregion

        #region Adding/removing/modifying items

        /// <summary>
        /// Builds a HatchLine whose distances are all UnitValues in unitType, wires the shared
        /// commands and pattern handler, appends it and returns its position in items. The index
        /// only sets the label, so index 0 shows "1"; the line always goes at the end of the list.
        /// </summary>
        private int AddNewLine(int index,
                               double rotation,
                               double x,
                               double y,
                               double shift,
                               double offset,
                               ObservableCollection<HatchLineSegment> col,
                               UnitType unitType)
        {
            // The initializer sets properties before the line is in items and has a
            // PropertyChanged handler, so building it does not push the fill.
            HatchLine line = new HatchLine
            {
                UnitType = unitType,
                Index = (index + 1).ToString(),
                Rotation = rotation,
                XOrigin = new Interop.Persona.Units.UnitValue(x, unitType),
                YOrigin = new Interop.Persona.Units.UnitValue(y, unitType),
                Shift = new Interop.Persona.Units.UnitValue(shift, unitType),
                Offset = new Interop.Persona.Units.UnitValue(offset, unitType),
                Pattern = col
            };
            line.InternalBeginEditCommand = InternalBeginEditCommand;
            line.InternalEndEditCommand = InternalEndEditCommand;
            line.InternalContinueEditCommand = InternalContinueEditCommand;

            // Adding or removing segments in this line's pattern rewrites the whole fill.
            line.Pattern.CollectionChanged += (s, e) =>
            {
                UpdateFillFromControl();
            };
            // Adding runs the CollectionChanged handler, which subscribes this line's
            // PropertyChanged; adding alone does not push the fill.
            items.Add(line);

            return (items.Count - 1);
        }

        private void AddItem_Click(object sender, RoutedEventArgs e)
        {
            // A line is added only when Fill is already a hatch fill. The new line has rotation 0,
            // origin (0, 0), shift 0, offset 100 and an empty pattern, in the fill's unit type.
            // Selecting it through the setter is what pushes the fill and highlights the new line.
            if (Fill is HatchFillDataSource hatchFill)
            {
                SelectedLine = AddNewLine(items.Count,
                                          0,
                                          0,
                                          0,
                                          0,
                                          100,
                                          new ObservableCollection<HatchLineSegment>(),
                                          hatchFill.GetUnitTypeForFill());
            }
        }

        private void RemoveItem_Click(object sender, RoutedEventArgs e)
        {
            // Acts only when the selection points at an existing line.
            if ((SelectedLine != -1) && (SelectedLine < items.Count))
            {
                // remove the selected item
                items.RemoveAt(SelectedLine);

                // update the indices
                for (int i = 0; i < items.Count; i++)
                {
                    // Labels are renumbered from 1; removing the second of three lines leaves
                    // labels "1" and "2".
                    items[i].Index = (i + 1).ToString();
                }

                // With lines left, this setter pushes the fill without the removed line and clears
                // the highlight.
                SelectedLine = -1;

                // update fill
                if (items.Count == 0)
                {
                    // The setter skips the push when the list is empty, so removing the last line
                    // has to write the now empty fill here.
                    UpdateFillFromControl();
                }
            }
        }
        #endregion

        #region Update/sync with fill
        private static void OnFillChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.Property == FillProperty)
            {
                // Anything other than a HatchEditor is ignored.
                HatchEditor self = d as HatchEditor;
                if (self != null)
                {
                    self.UpdateControlFromFill();
                }
            }
        }

        private void UpdateFillFromControl()
        {
            // Raised before SetCurrentValue below so the change callback it causes does not
            // rebuild items.
            updating_fill = true;

            // When Fill is not a hatch fill, nothing is written and EndEditCommand is not run.
            if (Fill is HatchFillDataSource hatchFill)
            {
                // create a list of wrappers
                List<HatchLineWrapper> hatchWrapperList = new List<HatchLineWrapper>();
                foreach (HatchLine line in items)
                {
                    // create a pattern
                    List<UnitValue> pattern = new List<UnitValue>();
                    foreach (HatchLineSegment seg in line.Pattern)
                    {
                        // Each segment's UnitValue is copied as it stands; a negative length stays
                        // negative.
                        pattern.Add(seg.UnitValue);
                    }

                    // The wrapper takes the numeric values of origin, shift and offset; the units
                    // stored on the line are not passed on.
                    HatchLineWrapper hatchWrapper = new HatchLineWrapper(line.Rotation,
                                                                           line.XOrigin.Value,
                                                                             line.YOrigin.Value,
                                                                             line.Shift.Value,
                                                                             line.Offset.Value,
                                                                             pattern);
                    hatchWrapperList.Add(hatchWrapper);
                }

                // update fill
                HatchFillDataSource backingData = new HatchFillDataSource(Fill, hatchWrapperList);
                // SetCurrentValue changes the value without replacing a binding on Fill, so the
                // default two-way binding carries the new fill back to its source.
                SetCurrentValue(FillProperty, backingData);

                // update highlight
                if ((SelectedLine >= 0) && (SelectedLine < items.Count))
                {                    
                    // The highlight wrapper is built from the selected line in the same way as the
                    // wrappers in the full list.
                    HatchLine line = items[SelectedLine];

                    // create a pattern
                    List<UnitValue> pattern = new List<UnitValue>();
                    foreach (HatchLineSegment seg in line.Pattern)
                    {
                        pattern.Add(seg.UnitValue);
                    }

                    HatchLineWrapper hatchWrapper = new HatchLineWrapper(line.Rotation,
                                                                           line.XOrigin.Value,
                                                                             line.YOrigin.Value,
                                                                             line.Shift.Value,
                                                                             line.Offset.Value,
                                                                             pattern);

                    // Fill is now backingData, so the cast succeeds; the highlight uses the bounds
                    // of the whole new fill.
                    HighlightFill = new HatchFillHighlightDataSource(Fill, hatchWrapper, (Fill as HatchFillDataSource).GetBounds());
                }
                else
                {
                    // An out-of-range or -1 selection clears the highlight.
                    HighlightFill = null;
                }

                // complete fill change
                CommandHelper.ExecuteCommand(EndEditCommand, this, Fill);
            }

            // Cleared only after EndEditCommand has run, so fill changes during that command are
            // also ignored by UpdateControlFromFill.
            updating_fill = false;
        }

        /// <summary>
        /// Rebuilds items from the current Fill, first replacing a non-hatch fill with a hatch fill
        /// built from it.
        /// </summary>
        private void UpdateControlFromFill()
        {
            // test for reentracy
            if (updating_fill)
            {
                // Fill was set by this control, and the list already matches it.
                return;
            }

            // test for null fill (shouldn't happen)
            if (Fill == null)
            {
                return;
            }

            // if the fill is not a hatch, create one
            if (!(Fill is HatchFillDataSource))
            {
                // The flag keeps the SetCurrentValue below from re-entering this method; the
                // rebuild then continues below with the new hatch fill.
                updating_fill = true;
                HatchFillDataSource defaultFill = new HatchFillDataSource(Fill);
                SetCurrentValue(FillProperty, defaultFill);
                updating_fill = false;
            }

            // Lines are always rebuilt from scratch; the old HatchLine objects are dropped from
            // the list.
            items.Clear();
            if (Fill is HatchFillDataSource hatchFill)
            {
                UnitType unitType = hatchFill.GetUnitTypeForFill();
                // When the fill has no unit, the current document's unit is used; with no open
                // document it stays Unspecified.
                if (unitType == UnitType.Unspecified)
                {
                    IDocumentViewService docView = Velmelia.Affinity.Application.Current.GetService<IDocumentViewService>();
                    Document currentDoc = docView.CurrentDocument;
                    if (currentDoc != null)
                    {
                        unitType = currentDoc.GetUnitType();
                    }
                }

                int index = 0;
                foreach (HatchLineWrapper line in hatchFill.GetLineList())
                {
                    // create a pattern, converting from data source to editor format
                    ObservableCollection<HatchLineSegment> pattern = new ObservableCollection<HatchLineSegment>();
                    foreach (double segment in line.Pattern)
                    {
                        // The flag passed to the segment is true for negative lengths, so a
                        // segment of -5 gets true and a UnitValue of -5.
                        HatchLineSegment data = new HatchLineSegment(segment < 0);

                        data.InternalBeginEditCommand = InternalBeginEditCommand;
                        data.InternalContinueEditCommand = InternalContinueEditCommand;
                        data.InternalEndEditCommand = InternalEndEditCommand;

                        data.UnitType = unitType;
                        data.UnitValue = new UnitValue(segment, unitType);

                        pattern.Add(data);
                    }

                    // index++ labels the lines "1" to "n" in the fill's order; the returned
                    // position is not used, and the selection is not changed.
                    AddNewLine(index++, line.Rotation, line.XOrigin, line.YOrigin, line.Shift, line.Offset, pattern, unitType);
                }
            }
        }
        #endregion

        /// <summary>
        /// Any property change on any line, whatever the property, rebuilds and pushes the whole
        /// fill.
        /// </summary>
        private void HatchLine_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateFillFromControl();
        }

    }
}
