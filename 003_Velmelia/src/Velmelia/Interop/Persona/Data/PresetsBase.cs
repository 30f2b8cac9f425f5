namespace Velmelia.Interop.Persona.Data;

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// The common base of the presets data sources (the presets popup and the presets manager): the
/// service provider they were made with, the view state the dialogs bind to, and the dispose
/// pattern the subclasses extend.
/// </summary>
public abstract class PresetsBase : INotifyPropertyChanged, IDisposable
{
    protected readonly Velmelia.Interop.Persona.Services.IServiceProvider m_serviceProvider;
    private bool m_isThumbnailsView;
    private bool m_lockOpen;

    protected PresetsBase(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
    {
        m_serviceProvider = serviceProvider;
    }

    ~PresetsBase()
    {
        Dispose(false);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// True shows the presets as thumbnails, false as a grid.
    /// </summary>
    public virtual bool IsThumbnailsView
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_isThumbnailsView;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if (m_isThumbnailsView != value)
            {
                m_isThumbnailsView = value;
                OnPropertyChanged("IsThumbnailsView");
            }
        }
    }

    /// <summary>
    /// True keeps the popup open while the user works in it.
    /// </summary>
    public virtual bool LockOpen
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            return m_lockOpen;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if (m_lockOpen != value)
            {
                m_lockOpen = value;
                OnPropertyChanged("LockOpen");
            }
        }
    }

    /// <summary>
    /// Asks the subclass's commands to query their availability again.
    /// </summary>
    protected abstract void RefreshCanExecute();

    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Only the explicit path drops the listeners.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            PropertyChanged = null;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
