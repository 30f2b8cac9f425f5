using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Base class of the application's ui commands (menus, toolbars, shortcuts).
    /// </summary>
    /// <remarks>
    /// A command that does not override Execute is carried out by the engine, which knows it by its
    /// Descriptor (the name of its class unless a subclass gives another).
    /// </remarks>
    public abstract class Command : ICommand, INotifyPropertyChanged
    {
        private bool? m_isChecked = false;
        private bool m_isOpen;

        /// <summary>
        /// Creates the command whose class has the given full name, looking in every loaded assembly.
        /// </summary>
        public static Command Create(string commandTypeName)
        {
            Type commandType = Type.GetType(commandTypeName);
            if (commandType == null)
            {
                foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    commandType = assembly.GetType(commandTypeName);
                    if (commandType != null)
                        break;
                }
            }
            if (commandType == null)
                throw new ArgumentException("No command class is named " + commandTypeName, nameof(commandTypeName));

            return (Command)Activator.CreateInstance(commandType);
        }

        public event EventHandler CanExecuteChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The name by which the engine knows this command.
        /// </summary>
        protected virtual string Descriptor => GetType().Name;

        /// <summary>
        /// True when the command acts on the export slices rather than on the selected objects.
        /// </summary>
        protected virtual bool UseSlices => false;

        /// <summary>
        /// The text shown for the command: the string of the command's name.
        /// </summary>
        public virtual string Text => GetService<IStringService>().GetString(GetType().Name);

        /// <summary>
        /// The text shown in a menu; the command's Text unless a subclass gives another.
        /// </summary>
        public virtual string MenuText => Text;

        /// <summary>
        /// The longer description shown as a tooltip.
        /// </summary>
        public virtual string Description => Text;

        /// <summary>
        /// The name of the icon resource of the command, or null when it has none.
        /// </summary>
        public virtual string IconName => null;

        /// <summary>
        /// The name of the icon shown in a menu; the command's IconName unless a subclass gives another.
        /// </summary>
        public virtual string MenuIconName => IconName;

        /// <summary>
        /// An icon image given by the command itself; null when the icon comes from IconName.
        /// </summary>
        public virtual ImageSource Icon => null;

        /// <summary>
        /// True when a held shortcut may run the command again and again.
        /// </summary>
        public virtual bool CanRepeat => false;

        /// <summary>
        /// True when the command shows an on/off state.
        /// </summary>
        public virtual bool IsCheckable => false;

        /// <summary>
        /// The on/off state of a checkable command; null when it is mixed.
        /// </summary>
        public virtual bool? IsChecked
        {
            get { return m_isChecked; }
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
        /// The content of the command's drop-down, or null when it has none.
        /// </summary>
        public virtual object DropDownContent => null;

        /// <summary>
        /// True while the command's drop-down is open.
        /// </summary>
        public virtual bool IsOpen
        {
            get { return m_isOpen; }
            set
            {
                if (m_isOpen != value)
                {
                    m_isOpen = value;
                    OnIsOpenChanged();
                }
            }
        }

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Hands the command to the engine by its Descriptor; the engine reads what it needs of
        /// the command (a replacement's word, its Text) from the command itself.
        /// </summary>
        public virtual void Execute(object parameter)
        {
            Module1.ExecuteCommand(this, Descriptor, UseSlices, GetCurrentDocument());
        }

        /// <summary>
        /// Runs the command from a keyboard shortcut.
        /// </summary>
        public virtual void ExecuteShortcut(object parameter)
        {
            Execute(parameter);
        }

        /// <summary>
        /// Notifies the command app of changes to the state of the command, so that its enabled and
        /// checked states are worked out again.
        /// </summary>
        public virtual void UpdateState()
        {
            RaiseCanExecuteChanged();
            if (IsCheckable)
                UpdateIsChecked();
        }

        /// <summary>
        /// Tells the bound controls to ask CanExecute again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets IsChecked from ValidateIsChecked.
        /// </summary>
        public void UpdateIsChecked()
        {
            IsChecked = ValidateIsChecked();
        }

        /// <summary>
        /// Works out the checked state; the state already held unless a subclass reads it from the document.
        /// </summary>
        protected virtual bool? ValidateIsChecked()
        {
            return m_isChecked;
        }

        /// <summary>
        /// Tells bound controls that the command's text has changed.
        /// </summary>
        protected virtual void OnTextChanged()
        {
            OnPropertyChanged("Text");
        }

        protected virtual void OnIsOpenChanged()
        {
            OnPropertyChanged("IsOpen");
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected T GetService<T>() where T : class, IService
        {
            T result = Application.Current.GetService<T>();
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The current document view, or null when there is none.
        /// </summary>
        protected IDocumentView GetCurrentView()
        {
            IDocumentViewService service = GetService<IDocumentViewService>();
            IDocumentView result = service != null ? service.CurrentView : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The document of the current view, or null when there is no view.
        /// </summary>
        protected Document GetCurrentDocument()
        {
            IDocumentView currentView = GetCurrentView();
            Document result = currentView != null ? currentView.Document : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The selection of the current document, or null when there is no document.
        /// </summary>
        protected DocumentSelection GetCurrentSelection()
        {
            Document document = GetCurrentDocument();
            DocumentSelection result = document != null ? document.Selection : null;
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The application's settings of the given kind.
        /// </summary>
        protected T GetSettings<T>() where T : class, Velmelia.Interop.Persona.Settings.ISettings
        {
            T result = GetService<ISettingsService>().GetSettings<T>();
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The tool of the current view, or null when there is no view.
        /// </summary>
        protected Tool GetCurrentTool()
        {
            IDocumentView currentView = GetCurrentView();
            Tool result = currentView != null ? currentView.Tool : null;
            GC.KeepAlive(this);
            return result;
        }
    }
}
