/*
 * Binds a page to a QuickExportDataSource, passing sign-in and export clicks to it and switching
 * it between visible and dormant states as the page shows and hides. Dragging a RasterImage off
 * the page builds a QuickExportDataObject that offers the shell formats FileGroupDescriptorW and
 * FileContents. Their values are not stored: each format holds a delegate that asks the data
 * source for drag-drop file info only when a drop target reads that format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Application = System.Windows.Application;
using DataObject = System.Windows.Forms.DataObject;
using DragDropEffects = System.Windows.DragDropEffects;
using IDataObject = System.Windows.IDataObject;
using MessageBox = System.Windows.MessageBox;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.DragDrop;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// Interaction logic for QuickExportPage.xaml
    /// </summary>
    public partial class QuickExportPage : Border
    {
        /// <summary>
        /// Each read builds a new handler bound to this page, so the handler always reads the
        /// page's current DataSource.
        /// </summary>
        public IDragSource DragHandler => new QuickExportDragHandler(this);

        public QuickExportDataSource DataSource
        {
            get => (QuickExportDataSource)DataContext;
            set => DataContext = value;
        }

        public QuickExportPage()
        {
            InitializeComponent();

            // The null is cast to pick the IEnumerable<string> constructor overload, and the
            // source starts dormant until the page first becomes visible.
            DataSource = new QuickExportDataSource((IEnumerable<string>)null);
            DataSource.OnUIDormant();

            IsVisibleChanged += QuickExportPage_IsVisibleChanged;
        }

        /// <summary>
        /// This overload does not subscribe to IsVisibleChanged, so visibility changes never toggle
        /// the supplied source's notifications or dormant state.
        /// </summary>
        public QuickExportPage(QuickExportDataSource dataSource)
        {
            InitializeComponent();

            DataSource = dataSource;
        }

        private void SignIn_Click(object sender, RoutedEventArgs e)
        {
            QuickExportDataSource dataSource = DataContext as QuickExportDataSource;
            dataSource.SignIn();
        }

        private void Export_Click(object sender, RoutedEventArgs e)
        {
            QuickExportDataSource dataSource = DataContext as QuickExportDataSource;
            dataSource.Export();
        }
        private void QuickExportPage_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            QuickExportDataSource dataSource = DataContext as QuickExportDataSource;
            
            // Notifications are switched to match the new visibility before the visible or dormant
            // transition runs.
            dataSource.InstallNotifications(IsVisible);

            if (IsVisible)
            {
                dataSource.OnUIVisible();
            }
            else
            {
                dataSource.OnUIDormant();
            }
        }
    }



    /// <summary>
    /// Drag source for the export image: IsExternal marks the drag as leaving the application, and
    /// IsLiveInsert is off.
    /// </summary>
    public class QuickExportDragHandler : Velmelia.Windows.DragDrop.DefaultDragHandler
    {
        private QuickExportPage m_owner;
        private const string CFSTR_FILEDESCRIPTORW = "FileGroupDescriptorW";
        private const string CFSTR_FILECONTENTS = "FileContents";

        public override bool IsExternal => true;
        public override bool IsLiveInsert => false;

        public QuickExportDragHandler(QuickExportPage owner)
        {
            m_owner = owner;
        }

        public override bool CanStartDrag(IDragInfo dragInfo)
        {
            // Only presses that land on a RasterImage element can start a drag.
            return dragInfo.VisualSource is RasterImage;
        }

        public override void StartDrag(IDragInfo dragInfo)
        {
            // The VisualSourceItem must be set as the VisualSource could be any sub piece of the FrameworkElement
            // that was clicked, however we need to access the original FrameworkElement so we can get the data from it.
            dragInfo.VisualSourceItem = dragInfo.VisualSource;
            dragInfo.Data = m_owner.DataSource.Reflecteds["imud"];
            // Copy is offered only when the data source has an entry under that key; with null
            // data the effect is None.
            dragInfo.Effects = dragInfo.Data != null ? System.Windows.DragDropEffects.Copy : DragDropEffects.None;

            QuickExportDataObject data = new QuickExportDataObject(m_owner.DataSource);

            // The descriptor delegate asks for file info with true and the contents delegate with
            // false, and each runs only when its format is requested.
            data.SetData(CFSTR_FILEDESCRIPTORW, new Func<object, object>((object param) =>
            {
                return ((QuickExportDataSource)param).GetDragDropFileInfo(true).FileDescriptor;
            }));
            data.SetData(CFSTR_FILECONTENTS, new Func<object, object>((object param) =>
            {
                return ((QuickExportDataSource)param).GetDragDropFileInfo(false).FileContents;
            }));

            dragInfo.DataObject = data;
        }

    }
    /// <summary>
    /// A WPF IDataObject whose values are delegates keyed by format name, each called with the
    /// stored data source on every read.
    /// </summary>
    public class QuickExportDataObject : IDataObject
    {
        public QuickExportDataSource m_ds;
        private Dictionary<string, Func<object, object>> _data =
            new Dictionary<string, Func<object, object>>();

        public QuickExportDataObject(QuickExportDataSource ds)
        {
            m_ds = ds;
        }

        #region IDataObject Members

        public object GetData(string format)
        {
            // An unregistered format throws KeyNotFoundException from the dictionary indexer
            // rather than returning null.
            return _data[format](m_ds);
        }

        public object GetData(Type format)
        {
            // Type formats are keyed by the type's short Name, so they match only entries stored
            // under that exact string.
            return _data[format.Name](m_ds);
        }

        public object GetData(string format, bool autoConvert)
        {
            // autoConvert is ignored; no format conversion happens.
            return _data[format](m_ds);
        }

        public bool GetDataPresent(string format)
        {
            return _data.ContainsKey(format);
        }

        public bool GetDataPresent(Type format)
        {
            return _data.ContainsKey(format.Name);
        }

        public bool GetDataPresent(string format, bool autoConvert)
        {
            return _data.ContainsKey(format);
        }

        public string[] GetFormats()
        {
            return _data.Keys.ToArray();
        }

        public string[] GetFormats(bool autoConvert)
        {
            return _data.Keys.ToArray();
        }

        public void SetData(object data)
        {
            // Data without a format name is not supported and always throws.
            throw new InvalidComObjectException();
        }

        public void SetData(string format, object data)
        {
            // Values that are not Func<object, object> are silently dropped; setting a format
            // again replaces its earlier delegate.
            if (!(data is Func<object, object>))
            {
                return;
            }
            _data[format] = (Func<object, object>)data;
        }

        public void SetData(Type format, object data)
        {
            if (!(data is Func<object, object>))
            {
                return;
            }
            _data[format.Name] = (Func<object, object>)data;
        }

        public void SetData(string format, object data, bool autoConvert)
        {
            if (!(data is Func<object, object>))
            {
                return;
            }
            _data[format] = (Func<object, object>)data;
        }

        #endregion
    }
}
