/*
 * Backs an HSL adjustment panel: it holds hue, saturation and luminosity values, wheel and bar
 * parameters, their ranges and an HSV mode flag, and it passes each real change on to the
 * inherited EnqueueCommand. Every setter ignores a value equal to the current one under
 * object.Equals. Otherwise it runs its change handler, or EnqueueCommand for Hue, before raising
 * PropertyChanged. When the application reports Persona mode, saturation and luminosity are tied
 * together, and the begin-tool command is enabled only while the bar range is positive.
 */
using System;
using Velmelia.Interop.Persona.CommonPropertyCollections;
using Velmelia.Interop.Persona.Commands;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    #region HslPanelDataSource

    public partial class HslAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
    {
        /// <summary>
        /// Starts with zero hue, saturation and luminosity, a wheel range of -1 and a bar range of
        /// 0, so OnCanBeginTool returns false until BarRange is set above 0. As in the gradient
        /// panel, a failure before dispose = false disposes the instance in the finally block.
        /// </summary>
        public HslAdjustmentLayerPanelDataSource()
        {

            m_internalChange = false;
            m_hue = 0.0f;
            m_saturation = 0.0f;
            m_luminosity = 0.0f;
            m_wheelRange = -1;
            m_barRange = 0;

            bool dispose = true;
            try
            {
                using (AddHSLAdjustmentLayerCommand command = new AddHSLAdjustmentLayerCommand())
                {
                    m_title = command.Text;
                }
                Application _ = Application.Current;

                m_beginToolCommand =
                    new DelegateCommand(
                        OnBeginTool,
                        OnCanBeginTool);

                dispose = false;
            }
            finally
            {
                if (dispose)
                {
                    Dispose();
                }
            }
        }


        #region Properties

        public virtual Controls.HSLParams WheelParams
        {
            get
            {
                return m_wheelParams;
            }
            set
            {
                if (!object.Equals(m_wheelParams, value))
                {
                    m_wheelParams = value;

                    OnWheelParamsChanged();
                    OnPropertyChanged("WheelParams");
                }
            }
        }

        public virtual Controls.HSLParams BarParams
        {
            get
            {
                return m_barParams;
            }
            set
            {
                if (!object.Equals(m_barParams, value))
                {
                    m_barParams = value;

                    OnBarParamsChanged();
                    OnPropertyChanged("BarParams");
                }
            }
        }

        public virtual bool IsHsvMode
        {
            get
            {
                return m_hsvMode;
            }
            set
            {
                if (!object.Equals(m_hsvMode, value))
                {
                    m_hsvMode = value;

                    OnIsHsvModeChanged();
                    OnPropertyChanged("IsHsvMode");
                }
            }
        }

        public virtual int WheelRange
        {
            get
            {
                return m_wheelRange;
            }
            set
            {
                if (!object.Equals(m_wheelRange, value))
                {
                    m_wheelRange = value;

                    OnWheelRangeChanged();
                    OnPropertyChanged("WheelRange");
                }
            }
        }

        public virtual int BarRange
        {
            get
            {
                return m_barRange;
            }
            set
            {
                if (!object.Equals(m_barRange, value))
                {
                    m_barRange = value;

                    OnBarRangeChanged();
                    OnPropertyChanged("BarRange");
                }
            }
        }

        /// <summary>
        /// Unlike the other setters, this calls EnqueueCommand directly rather than going through
        /// OnHueChanged, which does the same thing.
        /// </summary>
        public virtual float Hue
        {
            get
            {
                return m_hue;
            }
            set
            {
                if (!object.Equals(m_hue, value))
                {
                    m_hue = value;

                    EnqueueCommand();

                    OnPropertyChanged("Hue");
                }
            }
        }

        /// <summary>
        /// The handler runs before the notice, so any linked luminosity is already updated when
        /// listeners hear about Saturation.
        /// </summary>
        public virtual float Saturation
        {
            get
            {
                return m_saturation;
            }
            set
            {
                if (!object.Equals(m_saturation, value))
                {
                    m_saturation = value;

                    OnSaturationChanged();
                    OnPropertyChanged("Saturation");
                }
            }
        }

        public virtual float Luminosity
        {
            get
            {
                return m_luminosity;
            }
            set
            {
                if (!object.Equals(m_luminosity, value))
                {
                    m_luminosity = value;

                    OnLuminosityChanged();
                    OnPropertyChanged("Luminosity");
                }
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Read-only and created once in the constructor. Its enabled state follows BarRange
        /// through OnCanBeginTool.
        /// </summary>
        public virtual DelegateCommand BeginToolCommand
        {
            get
            {
                return m_beginToolCommand;
            }
        }

        #endregion

        #region Events
        public void OnHueChanged()
        {
            EnqueueCommand();
        }

        /// <summary>
        /// In Persona mode the luminosity field is written directly, so no Luminosity notice is
        /// raised and the Luminosity setter does not call back into this handler. For example,
        /// setting Saturation to 0.3 gives a luminosity of -0.3 when AdjustmentsSupportsCombinedHSL
        /// is true and 0.3 when it is false. Outside Persona mode the two values stay independent.
        /// </summary>
        public void OnSaturationChanged()
        {
            if (Application.Current.IsPersona)
            {
                if (Application.Current.AdjustmentsSupportsCombinedHSL)
                {
                    m_luminosity = -m_saturation;
                }
                else
                {
                    m_luminosity = m_saturation;
                }
            }

            EnqueueCommand();
        }

        /// <summary>
        /// This mirrors OnSaturationChanged: a Luminosity of 0.2 gives a saturation of -0.2 with
        /// combined HSL and 0.2 without. It too writes the field directly and raises no Saturation
        /// notice.
        /// </summary>
        public void OnLuminosityChanged()
        {
            if (Application.Current.IsPersona)
            {
                if (Application.Current.AdjustmentsSupportsCombinedHSL)
                {
                    m_saturation = -m_luminosity;
                }
                else
                {
                    m_saturation = m_luminosity;
                }
            }

            EnqueueCommand();
        }

        public void OnWheelParamsChanged()
        {
            EnqueueCommand();
        }

        public void OnBarParamsChanged()
        {
            EnqueueCommand();
        }

        public void OnIsHsvModeChanged()
        {
            EnqueueCommand();
        }

        public void OnWheelRangeChanged()
        {
            EnqueueCommand();
        }

        /// <summary>
        /// BeginTool depends on the bar range, so its command is told to ask again.
        /// </summary>
        public void OnBarRangeChanged()
        {
            m_beginToolCommand.RaiseCanExecuteChanged();
            EnqueueCommand();
        }

        /// <summary>
        /// Zero and negative bar ranges both disable the tool. The result is re-queried only when
        /// OnBarRangeChanged raises the change.
        /// </summary>
        public bool OnCanBeginTool(object parameter)
        {
            return (m_barRange > 0);
        }

        #endregion

        #region Methods

        #region AdjustmentLayerPanelDataSource

        /// <summary>
        /// Reports HSLColorBalance to the base class as the adjustment kind this panel edits.
        /// </summary>
        protected override AdjustmentIndex.Value GetAdjustmentType()
        {
            return AdjustmentIndex.Value.HSLColorBalance;
        }

        #endregion

        #endregion

        #region Member Variables

        private DelegateCommand m_beginToolCommand;

        private bool m_internalChange;

        private float m_hue;
        private float m_saturation;
        private float m_luminosity;

        private Controls.HSLParams m_wheelParams;
        private Controls.HSLParams m_barParams;
        private bool m_hsvMode;
        private int m_wheelRange;
        private int m_barRange;

        #endregion
    }

    #endregion
}
