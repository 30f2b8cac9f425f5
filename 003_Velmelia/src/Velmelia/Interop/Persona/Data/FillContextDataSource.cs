using System.Windows.Input;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The colour of a fill context (the fill or the line of the selection) as a colour editor
    /// shows and edits it: the colour, the profiles it is shown with, its colour space and depth,
    /// and the commands that an edit runs as it begins, goes on, ends or is cancelled (the
    /// intensity of a 32-bit colour has its own). A data source made from another one, linked,
    /// starts as that one is and hands its edits on to it; so the colour chooser edits the fill
    /// context of the panel that opened it.
    /// </summary>
    public partial class FillContextDataSource : DataSource
    {
        private enum EditPhase
        {
            Begin,
            Continue,
            End,
            Cancel
        }

        private readonly FillContextDataSource m_linkedSource;
        private ColourSpace m_currentColourSpace;
        private ColourDepth m_currentColourDepth;
        private ColourProfiles m_colourProfile;
        private Colour m_currentColour;
        private Colour m_colourBeforeEdit;

        public FillContextDataSource(FillContextDataSource source, bool linked)
            : base(source?.GetServiceProvider())
        {
            if (source != null)
            {
                m_currentColourSpace = source.CurrentColourSpace;
                m_currentColourDepth = source.CurrentColourDepth;
                m_colourProfile = source.ColourProfile;
                m_currentColour = source.CurrentColourDataSource;
            }
            if (linked)
            {
                m_linkedSource = source;
            }
            BeginEditCommand = new DelegateCommand(parameter => Edit(parameter as Colour, false, EditPhase.Begin));
            ContinueEditCommand = new DelegateCommand(parameter => Edit(parameter as Colour, false, EditPhase.Continue));
            EndEditCommand = new DelegateCommand(parameter => Edit(parameter as Colour, false, EditPhase.End));
            CancelEditCommand = new DelegateCommand(parameter => Edit(null, false, EditPhase.Cancel));
            BeginEditIntensityCommand = new DelegateCommand(parameter => Edit(parameter as Colour, true, EditPhase.Begin));
            ContinueEditIntensityCommand = new DelegateCommand(parameter => Edit(parameter as Colour, true, EditPhase.Continue));
            EndEditIntensityCommand = new DelegateCommand(parameter => Edit(parameter as Colour, true, EditPhase.End));
        }

        public ColourSpace CurrentColourSpace
        {
            get { return m_currentColourSpace; }
            set
            {
                if (m_currentColourSpace != value)
                {
                    m_currentColourSpace = value;
                    OnPropertyChanged("CurrentColourSpace");
                }
            }
        }

        public ColourDepth CurrentColourDepth
        {
            get { return m_currentColourDepth; }
            set
            {
                if (m_currentColourDepth != value)
                {
                    m_currentColourDepth = value;
                    OnPropertyChanged("CurrentColourDepth");
                }
            }
        }

        /// <summary>
        /// The profiles of the document that the colour is shown with.
        /// </summary>
        public ColourProfiles ColourProfile
        {
            get { return m_colourProfile; }
            set
            {
                if (m_colourProfile != value)
                {
                    m_colourProfile = value;
                    OnPropertyChanged("ColourProfile");
                }
            }
        }

        /// <summary>
        /// The colour of the context, as the last edit left it.
        /// </summary>
        public Colour CurrentColourDataSource
        {
            get { return m_currentColour; }
            set
            {
                if (m_currentColour != value)
                {
                    m_currentColour = value;
                    OnPropertyChanged("CurrentColourDataSource");
                }
            }
        }

        public ICommand BeginEditCommand { get; }
        public ICommand ContinueEditCommand { get; }
        public ICommand EndEditCommand { get; }
        public ICommand CancelEditCommand { get; }
        public ICommand BeginEditIntensityCommand { get; }
        public ICommand ContinueEditIntensityCommand { get; }
        public ICommand EndEditIntensityCommand { get; }

        /// <summary>
        /// An edit shows its colour at once; a cancelled edit puts back the colour from before it
        /// began. The edit goes on to the linked source, or else to the context in the document.
        /// </summary>
        private void Edit(Colour colour, bool intensity, EditPhase phase)
        {
            if (phase == EditPhase.Begin)
            {
                m_colourBeforeEdit = m_currentColour;
            }
            if (phase == EditPhase.Cancel)
            {
                CurrentColourDataSource = m_colourBeforeEdit;
            }
            else if (colour != null)
            {
                CurrentColourDataSource = colour;
            }
            if (m_linkedSource != null)
            {
                m_linkedSource.Edit(colour, intensity, phase);
            }
            else
            {
                ApplyToContext(m_currentColour, intensity, phase == EditPhase.End, phase == EditPhase.Cancel);
            }
        }
    }
}
