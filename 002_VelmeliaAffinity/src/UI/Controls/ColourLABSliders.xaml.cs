using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.UserInterface;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Controls
{
    // The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
    using Colour = Velmelia.Interop.Persona.Colours.Colour;

    /// <summary>
    /// Provides editing controls for the <see cref="ColourLAB Colour"/> data
    /// type with values shown as LAB-colour-model components.
    /// </summary>
    public partial class ColourLABSliders : ColourSliders
    {
        #region Private member variables
        private ColourLAB _ColourLAB;
        #endregion

        #region Public accessors
        /// <summary>
        /// Lazily built working copy of Colour in LAB space. It is cloned when Colour is already a
        /// ColourLAB, and otherwise converted through ColourProfile. Building it needs Colour to be
        /// set.
        /// </summary>
        public ColourLAB ColourLAB
        {
            get
            {
                if(_ColourLAB == null)
                {
                    if (Colour is ColourLAB)
                        _ColourLAB = Colour.Clone() as ColourLAB;
                    else
                        _ColourLAB = Colour.Convert(Velmelia.Interop.Persona.Data.ColourSpace.LAB, Colour, ColourProfile) as ColourLAB;
                    // Every rebuilt copy gets Tint 1, whatever the source held.
                    _ColourLAB.Tint = 1;
                }
                return _ColourLAB;
            }
        }
        /// <summary>
        /// Accessor to the <see cref="ColourLAB"/> representation of the colour lightness.
        /// </summary>
        public double Lightness
        {
            get { return ColourLAB?.GetL(ColourProfile) ?? 0; }
            // Edits mutate the cached copy in place. false keeps that cache; Refresh(true) would
            // discard it, and the next read would rebuild from the unchanged Colour.
            set { ColourLAB.SetL(value); Refresh(false); }
        }

        /// <summary>
        /// Accessor to the <see cref="ColourLAB"/> representation of the colour a-opponent.
        /// </summary>
        public double AOpponent
        {
            get { return ColourLAB?.GetA(ColourProfile) ?? 0; }
            set { ColourLAB.SetA(value); Refresh(false); }
        }

        /// <summary>
        /// Accessor to the <see cref="ColourLAB"/> representation of the colour b-opponent.
        /// </summary>
        public double BOpponent
        {
            get { return ColourLAB?.GetB(ColourProfile) ?? 0; }
            set { ColourLAB.SetB(value); Refresh(false); }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Provides a parameterless constructor for type <see cref="ColourLABSliders"/>.
        /// </summary>
        /// 
        /// <remarks>
        /// An instance of a composite control has to provide a default parameterless
        /// constructor so that <see cref="InitializeComponent"/> can be called.
        /// </remarks>
        public ColourLABSliders()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region Internal methods

        protected override void Refresh(bool clearCache)
        {
            base.Refresh(clearCache);

            // Cleared after the base refresh and before notifying, so the getters below rebuild
            // from the current Colour.
            if(clearCache)
                _ColourLAB = null;
            OnPropertyChanged("Lightness");
            OnPropertyChanged("AOpponent");
            OnPropertyChanged("BOpponent");
            // ColourLAB is announced too, since a cleared cache becomes a new object on the next
            // read.
            OnPropertyChanged("ColourLAB");
        }
        #endregion
    }
}
