using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Units;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.UserInterface
{
    /// <summary>
    /// Holds the data associated with an image labeling popup context bar item.
    /// </summary>
    public class ImageLabelPopupContextBarItem : LabelContextBarItem
    {
        /// <summary>
        /// IsLockAspect and AllowLockAspect are separate flags. The lock can stay set while
        /// AllowLockAspect is false, and neither setter changes the other.
        /// </summary>
        bool m_lockAspectRatio = false;
        bool m_allowLockAspectRatio = false;
        bool m_isOpen = false;
        bool m_useRasterInformation = false;
        /// <summary>
        /// The DPI and scale values start null and stay null until a caller assigns them. Bound
        /// views must handle a null UnitValue.
        /// </summary>
        UnitValue m_dpiX = null;
        UnitValue m_dpiY = null;  
        UnitValue m_scaleX = null;
        UnitValue m_scaleY = null;
        UnitValueConverter m_scaleUnitConverter = null;
        /// <summary>
        /// The tick collections also start null, so a slider bound to them has no ticks until a
        /// collection is assigned.
        /// </summary>
        DoubleCollection m_dpiTickMarks = null;
        DoubleCollection m_scaleTickMarks = null;
        ICommand m_resetCommand = null;
        ICommand m_continueEditDpiXCommand = null;
        ICommand m_continueEditDpiYCommand = null;
        ICommand m_finishEditDpiXCommand = null;
        ICommand m_finishEditDpiYCommand = null;
        ICommand m_continueEditScaleXCommand = null;
        ICommand m_continueEditScaleYCommand = null;
        ICommand m_finishEditScaleXCommand = null;
        ICommand m_finishEditScaleYCommand = null;

        /// <summary>
        /// Gets or sets a value indicating whether the popup is open.
        /// </summary>
        public virtual bool IsOpen
        {
            get { return m_isOpen; }
            set
            {
                // Raising the change event only when the value differs stops a two-way binding
                // from echoing its own update back as a second notification.
                if (!m_isOpen.Equals(value))
                {
                    m_isOpen = value;
                    OnPropertyChanged("IsOpen");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use the raster information (dpi fields and ticks).
        /// </summary>
        public virtual bool UseRasterInformation
        {
            get { return m_useRasterInformation; }
            set
            {
                if (!m_useRasterInformation.Equals(value))
                {
                    m_useRasterInformation = value;
                    OnPropertyChanged("UseRasterInformation");
                }
            }
        }

        /// <summary>
        /// Gets or sets the horizontal Dpi.
        /// </summary>
        public virtual UnitValue DpiX
        {
            get { return m_dpiX; }
            set
            {
                // object.Equals handles a null on either side, so clearing an already-null value
                // raises nothing. Whether two distinct UnitValue instances compare equal depends
                // on UnitValue's own Equals, so assigning an equivalent copy may still notify.
                if (!object.Equals(m_dpiX, value))
                {
                    m_dpiX = value;
                    // The string passed must match the property name exactly. Bindings listen by
                    // that name and silently miss a misspelled one.
                    OnPropertyChanged("DpiX");
                }
            }
        }

        /// <summary>
        /// Gets or sets the vertical Dpi.
        /// </summary>
        public virtual UnitValue DpiY
        {
            get { return m_dpiY; }
            set
            {
                if (!object.Equals(m_dpiY, value))
                {
                    m_dpiY = value;
                    OnPropertyChanged("DpiY");
                }
            }
        }

        /// <summary>
        /// Gets or sets the pixel scale for the horizontal axis.
        /// </summary>
        public virtual UnitValue ScaleX
        {
            get { return m_scaleX; }
            set
            {
                if (!object.Equals(m_scaleX, value))
                {
                    m_scaleX = value;
                    OnPropertyChanged("ScaleX");
                }
            }
        }

        /// <summary>
        /// Gets or sets the pixel scale for the vertical axis.
        /// </summary>
        public virtual UnitValue ScaleY
        {
            get { return m_scaleY; }
            set
            {
                if (!object.Equals(m_scaleY, value))
                {
                    m_scaleY = value;
                    OnPropertyChanged("ScaleY");
                }
            }
        }

        /// <summary>
        /// Gets or sets the command invoked when continuing to edit the horizontal dpi.
        /// </summary>
        public virtual ICommand ContinueEditDpiXCommand
        {
            // Each axis has a pair of commands. The continue command is for an edit still in
            // progress, and the finish command is for one the user has completed. The two are
            // stored independently, and either may be null.
            get { return m_continueEditDpiXCommand; }
            set
            {
                if (!object.Equals(m_continueEditDpiXCommand, value))
                {
                    m_continueEditDpiXCommand = value;
                    OnPropertyChanged("ContinueEditDpiXCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the command invoked when finishing typing in a new horizontal dpi scenario.
        /// </summary>
        public virtual ICommand FinishEditDpiXCommand
        {
            get { return m_finishEditDpiXCommand; }
            set
            {
                if (!object.Equals(m_finishEditDpiXCommand, value))
                {
                    m_finishEditDpiXCommand = value;
                    OnPropertyChanged("FinishEditDpiXCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the command invoked when continuing to edit the vertical dpi.
        /// </summary>
        public virtual ICommand ContinueEditDpiYCommand
        {
            get { return m_continueEditDpiYCommand; }
            set
            {
                if (!object.Equals(m_continueEditDpiYCommand, value))
                {
                    m_continueEditDpiYCommand = value;
                    OnPropertyChanged("ContinueEditDpiYCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the command invoked when finishing typing in a new vertical dpi scenario.
        /// </summary>
        public virtual ICommand FinishEditDpiYCommand
        {
            get { return m_finishEditDpiYCommand; }
            set
            {
                if (!object.Equals(m_finishEditDpiYCommand, value))
                {
                    m_finishEditDpiYCommand = value;
                    OnPropertyChanged("FinishEditDpiYCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the command invoked when continuing to edit the horizontal scale.
        /// </summary>
        public virtual ICommand ContinueEditScaleXCommand
        {
            get { return m_continueEditScaleXCommand; }
            set
            {
                if (!object.Equals(m_continueEditScaleXCommand, value))
                {
                    m_continueEditScaleXCommand = value;
                    OnPropertyChanged("ContinueEditScaleXCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the command invoked when finishing typing in a new horizontal scale scenario.
        /// </summary>
        public virtual ICommand FinishEditScaleXCommand
        {
            get { return m_finishEditScaleXCommand; }
            set
            {
                if (!object.Equals(m_finishEditScaleXCommand, value))
                {
                    m_finishEditScaleXCommand = value;
                    OnPropertyChanged("FinishEditScaleXCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the command invoked when continuing to edit the vertical scale.
        /// </summary>
        public virtual ICommand ContinueEditScaleYCommand
        {
            get { return m_continueEditScaleYCommand; }
            set
            {
                if (!object.Equals(m_continueEditScaleYCommand, value))
                {
                    m_continueEditScaleYCommand = value;
                    OnPropertyChanged("ContinueEditScaleYCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the command invoked when finishing typing in a new vertical scale scenario.
        /// </summary>
        public virtual ICommand FinishEditScaleYCommand
        {
            get { return m_finishEditScaleYCommand; }
            set
            {
                if (!object.Equals(m_finishEditScaleYCommand, value))
                {
                    m_finishEditScaleYCommand = value;
                    OnPropertyChanged("FinishEditScaleYCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the command to invoke when the reset button is clicked.
        /// </summary>
        public virtual ICommand ResetCommand
        {
            // The reset command is only stored here. What it restores is decided by whoever
            // supplies it.
            get { return m_resetCommand; }
            set
            {
                if (!object.Equals(m_resetCommand, value))
                {
                    m_resetCommand = value;
                    OnPropertyChanged("ResetCommand");
                }
            }
        }

        /// <summary>
        /// Gets or sets the scale unit converter.
        /// </summary>
        public virtual UnitValueConverter ScaleUnitConverter
        {
            get { return m_scaleUnitConverter; }
            set
            {
                // When the converter is replaced, a notification is raised so that bindings which
                // use it to format the scale fields can pick up the new instance.
                if (!object.Equals(m_scaleUnitConverter, value))
                {
                    m_scaleUnitConverter = value;
                    OnPropertyChanged("ScaleUnitConverter");
                }
            }
        }

        /// <summary>
        /// Gets or sets the collection of doubles for the dpi tick marks.
        /// </summary>
        public virtual DoubleCollection DpiTickMarks
        {
            get { return m_dpiTickMarks; }
            set
            {
                // The tick collections compare by reference. Changing items inside the same
                // DoubleCollection raises no notification from this class, so assign a new
                // collection to make sure bindings see the change.
                if (!object.Equals(m_dpiTickMarks, value))
                {
                    m_dpiTickMarks = value;
                    OnPropertyChanged("DpiTickMarks");
                }
            }
        }

        /// <summary>
        /// Gets or sets the collection of doubles for the scale tick marks.
        /// </summary>
        public virtual DoubleCollection ScaleTickMarks
        {
            get { return m_scaleTickMarks; }
            set
            {
                if (!object.Equals(m_scaleTickMarks, value))
                {
                    m_scaleTickMarks = value;
                    OnPropertyChanged("ScaleTickMarks");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to lock the aspect ratio.
        /// </summary>
        public virtual bool IsLockAspect
        {
            get { return m_lockAspectRatio; }
            set
            {
                // Plain bool comparison here behaves the same as the Equals calls used by the
                // other flags.
                if (m_lockAspectRatio != value)
                {
                    m_lockAspectRatio = value;
                    OnPropertyChanged("IsLockAspect");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to lock the aspect ratio is enabled.
        /// </summary>
        public virtual bool AllowLockAspect
        {
            get { return m_allowLockAspectRatio; }
            set
            {
                if (m_allowLockAspectRatio != value)
                {
                    m_allowLockAspectRatio = value;
                    OnPropertyChanged("AllowLockAspect");
                }
            }
        }
    }
}
