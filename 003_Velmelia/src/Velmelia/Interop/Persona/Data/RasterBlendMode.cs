/*
 * Observable raster blend mode entry holding a mode, a display title and a highlight flag. Each
 * setter stores the new value and raises PropertyChanged with the property's name only when
 * Equality.IsEqual reports that the value differs. Assigning the same value again therefore raises
 * no event, and bound views refresh only on real changes.
 */
namespace Velmelia.Interop.Persona.Data;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

public class RasterBlendMode : INotifyPropertyChanged
{
    public virtual RasterBlendModeType Mode
    {
        get { return m_blendMode; }
        set
        {
            if (!Equality.IsEqual(m_blendMode, value))
            {
                m_blendMode = value;
                OnPropertyChanged("Mode");
            }
        }
    }
    
    public virtual string Title
    {
        get { return m_title; }
        set
        {
            if (!Equality.IsEqual(m_title, value))
            {
                m_title = value;
                OnPropertyChanged("Title");
            }
        }
    }
    
    public virtual bool IsHighlighted
    {
        // U1 marshals the bool as a single byte, for both the getter's return value and the
        // setter's parameter.
        [return: MarshalAs(UnmanagedType.U1)]get { return m_isHighlighted; }
        [param: MarshalAs(UnmanagedType.U1)]set
        {
            if (!Equality.IsEqual(m_isHighlighted, value))
            {
                m_isHighlighted = value;
                OnPropertyChanged("IsHighlighted");
            }
        }
    }
    
    // PropertyChanged handler
    public virtual event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    public RasterBlendMode(RasterBlendModeType mode, string title)
    {
        m_isHighlighted = false;
        
        // Going through the setters rather than the fields means a subclass override of
        // OnPropertyChanged also sees these first assignments.
        Mode = mode;
        Title = title;
    }
    
    //
    // Default constructor
    //
    public RasterBlendMode()
    {
        m_isHighlighted = false;
        
        // Direct field writes raise no change events; the entry starts with mode Unset, an empty
        // title and no highlight.
        m_blendMode = RasterBlendModeType.Unset;
        m_title = "";
    }

    private bool m_isHighlighted;
    private RasterBlendModeType m_blendMode;
    private string m_title;
}
