/*
 * Keeps the opacity, custom colour and mode values of a tool panel so that bound views see their
 * changes. Each setter ignores a value equal to the current one; otherwise it stores the value,
 * runs its On...Changed hook, and then raises a property-change notification. The constructor sets
 * opacity to full, gets its title from the application's string lookup, and disposes the base part
 * if that lookup throws.
 */
using Velmelia.Interop.Persona.Colours;

namespace Velmelia.Interop.Persona.Data
{
    public partial class MatteToolPanelDataSource : EffectToolPanelDataSource
    {
        public MatteToolPanelDataSource() : base()
        {
            // Opacity starts at 1.0 instead of the field default of 0.
            m_opacity = 1.0;
            // If the title lookup throws, this flag stays false, so the finally block disposes the
            // base before the exception leaves the constructor.
            bool constructed = false;
            try
            {
                Title = Application.Current.GetString("MatteToolPanel_Title");
                System.GC.KeepAlive(this);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }
        
        private void OnSetOpacity()
        {
        }
        
        private void OnSetCustomColour()
        {
        }
        
        public virtual double Opacity
        {
            get
            {
                return m_opacity;
            }
            set
            {
                // Double.Equals treats NaN as equal to NaN, so setting NaN twice raises no second
                // notification, which == would.
                if (!m_opacity.Equals(value))
                {
                    m_opacity = value;
                    // The hook runs before the notification, so listeners are notified only after
                    // the hook returns.
                    OnOpacityChanged();
                    OnPropertyChanged("Opacity");
                }
            }
        }

        public virtual Velmelia.Interop.Persona.Colours.Colour CustomColour
        {
            get
            {
                return m_customColour;
            }
            set
            {
                // object.Equals returns true when both values are null and false when only one is
                // null, and calls Colour's Equals otherwise.
                if (!object.Equals(m_customColour, value))
                {
                    m_customColour = value;
                    OnCustomColourChanged();
                    OnPropertyChanged("CustomColour");
                }
            }
        }

        /// <summary>
        /// Ends an edit of the colour: the colour editor edits a copy of CustomColour and hands the
        /// edited copy here, which becomes the colour.
        /// </summary>
        public virtual Commands.DelegateCommand EndEditCustomColourCommand
            => new Commands.DelegateCommand(parameter => CustomColour = parameter as Velmelia.Interop.Persona.Colours.Colour);

        public virtual int Mode
        {
            get
            {
                return m_mode;
            }
            set
            {
                if (m_mode != value)
                {
                    m_mode = value;
                    OnModeChanged();
                    OnPropertyChanged("Mode");
                }
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool calledFromDispose)
        {
            // Both branches pass the flag to the base unchanged, and each base call sits in a
            // finally block.
            if (calledFromDispose)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(calledFromDispose);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(calledFromDispose);
                }
            }
        }

        private double m_opacity;

        private Velmelia.Interop.Persona.Colours.Colour m_customColour;

        /// <summary>
        /// Mode has no range check, so any int is stored; the default is 0.
        /// </summary>
        private int m_mode;

    }
}
