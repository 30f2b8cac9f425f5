using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Provides editing controls for the <see cref="ColourHSL Colour"/> data
    /// type with values shown as HSL-colour-model components.
    /// </summary>
    public partial class ColourHSLSliders : ColourSliders
    {
        #region Constructors

        /// <summary>
        /// Provides a parameterless constructor for type <see cref="ColourHSLSliders"/>.
        /// </summary>
        /// 
        /// <remarks>
        /// An instance of a composite control has to provide a default parameterless
        /// constructor so that <see cref="InitializeComponent"/> can be called.
        /// </remarks>
        public ColourHSLSliders()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region Public accessors
        /// <summary>
        /// Accessor to the <see cref="ColourHSL"/> representation of the slider value.
        /// </summary>
        public double Hue 
        { 
            // Reads return 0 while no ColourHSL is available, so bindings show a neutral position
            // before a colour exists.
            get { return ColourHSL?.GetH(ColourProfile) ?? 0; }
            // Writes edit ColourHSL in place and so need one to exist. false is passed so Refresh
            // is not asked to clear the cache straight after the edit.
            set { ColourHSL.SetH(value); Refresh(false); }
        }

        /// <summary>
        /// Accessor to the <see cref="ColourHSL"/> representation of the slider saturation.
        /// </summary>
        public double Saturation 
        { 
            get { return ColourHSL?.GetS(ColourProfile) ?? 0; }
            set { ColourHSL.SetS(value); Refresh(false); }
        }

        /// <summary>
        /// Accessor to the <see cref="ColourHSL"/> representation of the slider luminance.
        /// </summary>
        public double Luminance 
        { 
            get { return ColourHSL?.GetL(ColourProfile) ?? 0; }
            set { ColourHSL.SetL(value); Refresh(false); }
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// All three component names are raised after the base refresh, so every slider re-reads at
        /// once whichever component changed.
        /// </summary>
        protected override void Refresh(bool clearCache)
        {
            base.Refresh(clearCache);
            OnPropertyChanged("Hue");
            OnPropertyChanged("Saturation");
            OnPropertyChanged("Luminance");
        }
        #endregion
    }

    /// <summary>
    /// Builds a fill preview for a single hue. The multi-binding order is profile first, hue
    /// second.
    /// </summary>
    public class HslHueToFillConverter : IMultiValueConverter
    {
        /// <summary>
        /// Convert hue values given as 0 to 360 into normalised values (0 to 1)
        /// </summary>
        public bool Normalise
        { get; set; } = false;

        private const int PARAM_PROFILE = 0;
        private const int PARAM_COLOUR = 1;

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object result = null;

            // Anything other than a double in the hue slot, including null, yields null and no
            // fill.
            if(values[PARAM_COLOUR] is double)
            {
                double hue = (double)values[PARAM_COLOUR];
                // A missing profile falls back to a default ColourProfiles so the preview still
                // renders.
                ColourProfiles profile = values[PARAM_PROFILE] as ColourProfiles;
                if (profile == null)
                    profile = new ColourProfiles();

                // With Normalise off, the bound hue must already be 0 to 1. With it on, 180
                // becomes 0.5 and 360 becomes 1.
                if (Normalise)
                    hue /= 360.0;

                // Saturation 1 and luminance 0.5 show the pure hue, independent of the colour
                // being edited.
                result = new FillDataSource(profile, new ColourHSL(hue, 1, 0.5, 1));
            }

            return result;
        }

        /// <summary>
        /// One-way only; a two-way binding throws here.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
