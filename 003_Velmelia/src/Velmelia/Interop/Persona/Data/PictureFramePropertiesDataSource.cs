/*
 * Holds a picture frame's scaling constraint and anchor state for binding. Four Is* bool
 * properties act as a mutually exclusive choice over the bits of m_constraints covered by mask.
 * Changing one of them notifies the other three, marks the state dirty and requests a preview
 * through PreviewCommand. Anchor changes likewise mark the state dirty and preview, and they force
 * HasAnchor on. Accept and click-through both commit through DoCommand, while cancel only clears
 * previews.
 */
using System.Runtime.ExceptionServices;
using System.Windows.Media;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
public partial class PictureFramePropertiesDataSource : DataSource
{
    /// <summary>
    /// m_enabled starts true and backs all four *Enabled getters, so the scaling buttons are
    /// enabled or disabled together.
    /// </summary>
    private bool m_init = false;
    private bool m_enabled = true;
    /// <summary>
    /// m_dirty is set by every scaling-mode and anchor change before PreviewCommand runs.
    /// </summary>
    private bool m_dirty = false;
    private bool m_hasAnchor = false;
    private ConstraintTypeEnum m_constraints = 0;
    private SpatialAnchorType m_anchor = 0;
    private ConstraintTypeEnum m_initialConstraints = 0;
    private SpatialAnchorType m_initialAnchor = 0;
    private double m_anchorAngle = 0.0;
    private ImageSource m_imgScaleToMaxFit = null;
    private ImageSource m_imgScaleToMinFit = null;
    private ImageSource m_imgStretchToFit = null;
    private ImageSource m_imgNoScale = null;
    private System.Windows.Input.ICommand m_acceptCommand = null;
    private System.Windows.Input.ICommand m_cancelCommand = null;

    public static ConstraintTypeEnum scaleToMaxFit = ConstraintTypeEnum.ForceAspectMax;

    public static ConstraintTypeEnum scaleToMinFit = ConstraintTypeEnum.ForceAspectMin;

    public static ConstraintTypeEnum stretchToFit = ConstraintTypeEnum.StretchToFit;

    public static ConstraintTypeEnum noScale = ConstraintTypeEnum.NoScale;

    /// <summary>
    /// mask covers all four scaling bits; the setters clear it before adding one mode, which leaves
    /// other constraint bits untouched.
    /// </summary>
    public static ConstraintTypeEnum mask = ConstraintTypeEnum.NoScale | ConstraintTypeEnum.StretchToFit | ConstraintTypeEnum.ForceAspectMax | ConstraintTypeEnum.ForceAspectMin;

    public virtual ImageSource ScaleToMaxFitButtonImage => this.m_imgScaleToMaxFit;

    public virtual ImageSource ScaleToMinFitButtonImage => this.m_imgScaleToMinFit;

    public virtual ImageSource StretchToFitButtonImage => this.m_imgStretchToFit;

    public virtual ImageSource NoScaleButtonImage => this.m_imgNoScale;

    public bool IsScaleToMaxFit
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => (m_constraints & scaleToMaxFit) == scaleToMaxFit;
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            // The comparison runs before the write, so an unchanged state returns at once. On a
            // change the four scaling bits are replaced by this mode's bit; for example, with
            // StretchToFit set, assigning true leaves ForceAspectMax plus any non-mask bits, and
            // StretchToFit is cleared.
            if ((m_constraints & scaleToMaxFit) == scaleToMaxFit != value)
            {
                m_constraints = (m_constraints & ~mask) | scaleToMaxFit;
                // The hook runs before this property's own notification and raises the three
                // sibling names, because clearing the mask may have flipped them.
                OnIsScaleToMaxFitChanged();
                OnPropertyChanged("IsScaleToMaxFit");
            }
        }
    }

    public bool IsScaleToMinFit
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => (m_constraints & scaleToMinFit) == scaleToMinFit;
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if ((m_constraints & scaleToMinFit) == scaleToMinFit != value)
            {
                m_constraints = (m_constraints & ~mask) | scaleToMinFit;
                OnIsScaleToMinFitChanged();
                OnPropertyChanged("IsScaleToMinFit");
            }
        }
    }

    public bool IsStretchToFit
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => (m_constraints & stretchToFit) == stretchToFit;
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if ((m_constraints & stretchToFit) == stretchToFit != value)
            {
                m_constraints = (m_constraints & ~mask) | stretchToFit;
                OnIsStretchToFitChanged();
                OnPropertyChanged("IsStretchToFit");
            }
        }
    }

    public bool IsNoScale
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => (m_constraints & noScale) == noScale;
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if ((m_constraints & noScale) == noScale != value)
            {
                m_constraints = (m_constraints & ~mask) | noScale;
                OnIsNoScaleChanged();
                OnPropertyChanged("IsNoScale");
            }
        }
    }

    public virtual bool ScaleToMaxFitEnabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => this.m_enabled;
    }

    public virtual bool ScaleToMinFitEnabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => this.m_enabled;
    }

    public virtual bool StretchToFitEnabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => this.m_enabled;
    }

    public virtual bool NoScaleEnabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => this.m_enabled;
    }

    public virtual ConstraintTypeEnum Constraints
    {
        get => m_constraints;
        set
        {
            // Assigning here raises only Constraints; the four Is* properties get no notification,
            // and neither m_dirty nor PreviewCommand is touched.
            if (m_constraints != value)
            {
                m_constraints = value;
                OnPropertyChanged("Constraints");
            }
        }
    }

    public virtual SpatialAnchorType AnchorPoint
    {
        get => this.m_anchor;
        set
        {
            if (this.m_anchor != value)
            {
                this.m_anchor = value;
                // OnAnchorPointChanged sets HasAnchor to true. If it was false, that setter
                // previews and notifies HasAnchor, and then the hook previews again, so the first
                // anchor choice triggers PreviewCommand twice.
                this.OnAnchorPointChanged();
                this.OnPropertyChanged("AnchorPoint");
            }
        }
    }

    public virtual bool HasAnchor
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get => m_hasAnchor;
        [param: MarshalAs(UnmanagedType.U1)]
        set
        {
            if (m_hasAnchor != value)
            {
                m_hasAnchor = value;
                // Both true and false mark the frame dirty and request a new preview before
                // notifying.
                m_dirty = true;
                this.PreviewCommand();
                this.OnPropertyChanged("HasAnchor");
            }
        }
    }

    public virtual double AnchorAngle
    {
        get => this.m_anchorAngle;
        set
        {
            // AnchorAngle only stores and notifies; it neither marks the state dirty nor requests
            // a preview.
            if (!this.m_anchorAngle.Equals(value))
            {
                this.m_anchorAngle = value;
                this.OnPropertyChanged("AnchorAngle");
            }
        }
    }

    public virtual System.Windows.Input.ICommand AcceptCommand => this.m_acceptCommand;

    public virtual System.Windows.Input.ICommand CancelCommand => this.m_cancelCommand;

    /// <summary>
    /// Click-through commits the same way as OnAccept, by calling DoCommand.
    /// </summary>
    public void OnClickThrough()
    {
        DoCommand();
    }

    /// <summary>
    /// Each of these four hooks notifies the other three mode names, because one setter rewrites
    /// the shared mask bits; it then marks the state dirty and previews.
    /// </summary>
    protected void OnIsScaleToMaxFitChanged()
    {
        OnPropertyChanged("IsScaleToMinFit");
        OnPropertyChanged("IsStretchToFit");
        OnPropertyChanged("IsNoScale");
        m_dirty = true;
        this.PreviewCommand();
    }

    protected void OnIsScaleToMinFitChanged()
    {
        OnPropertyChanged("IsScaleToMaxFit");
        OnPropertyChanged("IsStretchToFit");
        OnPropertyChanged("IsNoScale");
        m_dirty = true;
        this.PreviewCommand();
    }

    protected void OnIsStretchToFitChanged()
    {
        OnPropertyChanged("IsScaleToMaxFit");
        OnPropertyChanged("IsScaleToMinFit");
        OnPropertyChanged("IsNoScale");
        m_dirty = true;
        this.PreviewCommand();
    }

    protected void OnIsNoScaleChanged()
    {
        OnPropertyChanged("IsScaleToMaxFit");
        OnPropertyChanged("IsScaleToMinFit");
        OnPropertyChanged("IsStretchToFit");
        m_dirty = true;
        this.PreviewCommand();
    }

    protected void OnAnchorPointChanged()
    {
        m_dirty = true;
        HasAnchor = true;
        this.PreviewCommand();
    }

    protected void OnHasAnchorChanged()
    {
        m_dirty = true;
        this.PreviewCommand();
    }

    protected void OnAccept(object parameter)
    {
        DoCommand();
    }

    /// <summary>
    /// Cancel ignores its parameter and only calls ClearPreviews; it neither resets m_dirty nor
    /// restores the scaling or anchor fields.
    /// </summary>
    protected void OnCancel(object parameter)
    {
        ClearPreviews();
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(
        [MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both branches forward the disposing flag to the base unchanged.
        if (!disposing)
        {
            base.Dispose(false);
        }
        else
        {
            base.Dispose(true);
        }
    }
}
}
