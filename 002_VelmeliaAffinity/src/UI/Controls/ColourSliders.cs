using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Affinity.UI.Controls
{
    // The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
    using Colour = Velmelia.Interop.Persona.Colours.Colour;

    /// <summary>
    /// Base class of the sliders that edit a colour in one colour model's components. It holds the
    /// colour and profile being edited and an HSL copy of the colour that the sliders change; a new
    /// colour or profile clears the copy so it is made again from the colour.
    /// </summary>
    public class ColourSliders : UserControl, INotifyPropertyChanged
    {
        #region Private member variables
        private ColourHSL _ColourHSL;
        #endregion

        #region Dependency properties
        public static readonly DependencyProperty ColourProperty =
            DependencyProperty.Register("Colour", typeof(Colour), typeof(ColourSliders), new PropertyMetadata(null, OnColourOrProfileChanged));

        public static readonly DependencyProperty ColourProfileProperty =
            DependencyProperty.Register("ColourProfile", typeof(ColourProfiles), typeof(ColourSliders), new PropertyMetadata(null, OnColourOrProfileChanged));

        private static void OnColourOrProfileChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ColourSliders)d).Refresh(true);
        }
        #endregion

        #region Public accessors
        /// <summary>
        /// The colour being edited.
        /// </summary>
        public Colour Colour
        {
            get { return (Colour)GetValue(ColourProperty); }
            set { SetValue(ColourProperty, value); }
        }

        /// <summary>
        /// The profiles that the components are read through.
        /// </summary>
        public ColourProfiles ColourProfile
        {
            get { return (ColourProfiles)GetValue(ColourProfileProperty); }
            set { SetValue(ColourProfileProperty, value); }
        }

        /// <summary>
        /// An HSL copy of the colour, made on first use; null while there is no colour.
        /// </summary>
        public ColourHSL ColourHSL
        {
            get
            {
                if (_ColourHSL == null && Colour != null)
                {
                    if (Colour is ColourHSL)
                        _ColourHSL = Colour.Clone() as ColourHSL;
                    else
                        _ColourHSL = Colour.Convert(Velmelia.Interop.Persona.Data.ColourSpace.HSL, Colour, ColourProfile) as ColourHSL;
                }
                return _ColourHSL;
            }
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Tells the bindings that the components may have changed. With clearCache the HSL copy
        /// is dropped, so it is made again from the current colour.
        /// </summary>
        protected virtual void Refresh(bool clearCache)
        {
            if (clearCache)
                _ColourHSL = null;
            OnPropertyChanged("ColourHSL");
        }
        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
