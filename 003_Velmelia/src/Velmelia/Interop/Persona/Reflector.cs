/*
 * Holds view models for reflected items: a named, checkable integer item, a list of such items
 * with a current selection, and a stroke item that carries a stroke data source and four drag
 * commands. Most setters store a new value only when it differs from the old one, and then raise a
 * change notification named after the property through the base OnPropertyChanged. The list sends
 * every change of the current item through SetCurrentItem, which also notifies the base through
 * OnCurrentItemChanged. The stroke item flags a drag when OnBegin runs, can hide the tool of the
 * current document view, and on disposal clears Stroke before it disposes the old data source and
 * then the base.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona
{
    #region ShowReflectedItem
    #region ShowSpread Reflected Item

    /// <summary>
    /// spreads reflected item item
    /// </summary>
    public class SpreadReflectedItemItem : PagesPageSpreadViewModel 
    {
        string m_name;
        int m_value;
        bool m_isChecked;
        bool m_isEnabled;

        /// <summary>
        /// Name
        /// </summary>
        public virtual string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                // String inequality compares the text, not the reference, so assigning equal text
                // held in a new string instance raises no notification.
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Value
        /// </summary>
        public virtual int Value
        {
            get
            {
                return m_value;
            }
            set
            {
                if (m_value != value)
                {
                    m_value = value;
                    OnPropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// IsChecked
        /// </summary>
        public virtual bool IsChecked
        {
            get
            {
                return m_isChecked;
            }
            set
            {
                if (m_isChecked != value)
                {
                    m_isChecked = value;
                    OnPropertyChanged("IsChecked");
                }
            }
        }

        /// <summary>
        /// IsEnabled
        /// </summary>
        public virtual bool IsEnabled
        {
            get
            {
                return m_isEnabled;
            }
            set
            {
                if (m_isEnabled != value)
                {
                    m_isEnabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }
    }

    /// <summary>
    /// spread reflected item
    /// </summary>
    public class SpreadListReflectedItem : ReflectedListViewModelBase
    {
        ObservableCollection<SpreadReflectedItemItem> m_items;
        SpreadReflectedItemItem m_currentItem;
        ICommand m_highlightItemCommand;

        /// <summary>
        /// items
        /// </summary>
        public virtual ObservableCollection<SpreadReflectedItemItem> Items
        {
            get
            {
                return m_items;
            }
            set
            {
                if (m_items != value)
                {
                    m_items = value;
                    OnPropertyChanged("Items");
                }
            }
        }

        /// <summary>
        /// current item
        /// </summary>
        public virtual SpreadReflectedItemItem CurrentItem
        {
            get
            {
                return m_currentItem;
            }
            set
            {
                // Every assignment through the property counts as a user selection. Code that
                // wants to change the selection quietly should call SetCurrentItem with user set
                // to false.
                SetCurrentItem(value, true);
            }
        }

        /// <summary>
        /// SetCurrentItem
        /// </summary>
        public void SetCurrentItem(SpreadReflectedItemItem value, bool user)
        {
            // The field is updated before OnCurrentItemChanged runs, so that handler already sees
            // the new item. The CurrentItem notification is raised only after the handler returns.
            if (m_currentItem != value)
            {
                m_currentItem = value;
                OnCurrentItemChanged(user);
                OnPropertyChanged("CurrentItem");
            }
            else if (user)
            {
                OnCurrentItemChanged(user);
            }
        }

        /// <summary>
        /// HighlightedItemCommand
        /// </summary>
        public virtual ICommand HighlightedItemCommand
        {
            get
            {
                // There is no setter, so the command can only be read here.
                return m_highlightItemCommand;
            }
        }
    }
    #endregion
    #region ShowStroke Reflected Item

    /// <summary>
    /// Stroke reflected item
    /// </summary>
    public class StrokeReflectedItem : ReflectedItemViewModelBase
    {
        IStrokeDataSource m_strokeStyle;
        ICommand m_begincommand;
        ICommand m_continuecommand;
        ICommand m_endcommand;
        ICommand m_cancelcommand;
        bool m_hideTool;
        bool m_isInDrag;
        bool m_isInUpdate;

        /// <summary>
        /// Stroke
        /// </summary>
        public virtual IStrokeDataSource Stroke
        {
            get
            {
                return m_strokeStyle;
            }
            set
            {
                // The static Equals handles null on either side and otherwise uses the instance's
                // Equals, which is reference equality unless the data source type overrides it.
                if (!Equals(m_strokeStyle, value))
                {
                    m_strokeStyle = value;
                    OnPropertyChanged("Stroke");
                }
            }
        }

        /// <summary>
        /// BeginCommand
        /// </summary>
        public virtual ICommand BeginCommand
        {
            get
            {
                return m_begincommand;
            }
            set
            {
                // The same null-tolerant comparison is used, so setting the command that is
                // already assigned raises no notification. The same holds for the other three
                // command setters.
                if (!Equals(m_begincommand, value))
                {
                    m_begincommand = value;
                    OnPropertyChanged("BeginCommand");
                }
            }
        }

         /// <summary>
        /// ContinueCommand
        /// </summary>
        public virtual ICommand ContinueCommand
        {
            get
            {
                return m_continuecommand;
            }
            set
            {
                if (!Equals(m_continuecommand, value))
                {
                    m_continuecommand = value;
                    OnPropertyChanged("ContinueCommand");
                }
            }
        }
        /// <summary>
        /// EndCommand
        /// </summary>
        public virtual ICommand EndCommand
        {
            get
            {
                return m_endcommand;
            }
            set
            {
                if (!Equals(m_endcommand, value))
                {
                    m_endcommand = value;
                    OnPropertyChanged("EndCommand");
                }
            }
        }

        /// <summary>
        /// CancelCommand
        /// </summary>
        public virtual ICommand CancelCommand
        {
            get
            {
                return m_cancelcommand;
            }
            set
            {
                if (!Equals(m_cancelcommand, value))
                {
                    m_cancelcommand = value;
                    OnPropertyChanged("CancelCommand");
                }
            }
        }
        /// <summary>
        /// HideTool
        /// </summary>
        public virtual bool HideTool
        {
            get
            {
                return m_hideTool;
            }
            set
            {
                if (m_hideTool != value)
                {
                    m_hideTool = value;
                    OnPropertyChanged("HideTool");
                }
            }
        }
    
        #region Execute Utils
        /// <summary>
        /// OnBegin
        /// </summary>
        /// <param name="object"></param>
        protected void OnBegin(object @object)
        {
            // The drag flag is set first and in every case, whether or not the tool is hidden and
            // whether or not a view exists.
            m_isInDrag = true;

            if (HideTool)
            {
                // The view service is looked up from the current application on each call, and
                // only when HideTool is true.
                IDocumentViewService service = Velmelia.Interop.Persona.Application.Current.GetService<IDocumentViewService>();
                IDocumentView view = service.CurrentView;
                // If no view is current, nothing is hidden, but the drag still counts as started.
                if (view != null)
                {
                    view.HideTool();
                }
            }
        }
        #endregion

        #region Data Sources
        /// <summary>
        /// CreateDataSource 
        /// </summary>
        protected virtual IStrokeDataSource CreateDataSource()
        {
            // Each call builds a new StrokeDataSource tied to the current application. The method
            // is virtual, so a derived item can supply its own source.
            return new StrokeDataSource(Velmelia.Interop.Persona.Application.Current);
        }
        #endregion
      
        #region Dispose
        /// <summary>
        /// Dispose of the object
        /// </summary>
        /// <param name="disposing">disposing check</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Only the managed path touches the stroke source. When disposing is false, the else
            // branch goes straight to the base with false.
            if (disposing)
            {
                // The finally block makes sure base.Dispose(true) still runs if disposing the data
                // source throws.
                try
                {
                    #region Dispose
          
                    // store the old data source
                    IStrokeDataSource strokeDataSource = m_strokeStyle;

                    // The old reference is captured above because clearing through the property
                    // overwrites the field. Clearing through the property also raises a Stroke
                    // notification, so listeners drop the source before it is disposed.
                    Stroke = null;

                    // dispose the old datasource
                    IDisposable d = strokeDataSource as IDisposable;

                    // A data source that does not implement IDisposable is only released from this
                    // item and is not disposed.
                    if (d != null)
                    {
                        d.Dispose();
                    }
                    #endregion
                }
                finally
                {
                    // dispose the base object
                    base.Dispose(true);
                }
            }
            else
            {
                // dispose the base object
                base.Dispose(false);
            }
        }
        #endregion
    
    }
    #endregion
    #endregion
}
