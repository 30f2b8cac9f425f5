/*
 * A WPF control that follows the current workspace from a workspace owner service and keeps an
 * accent colour in step with it. The constructor subscribes to the service's change event. On each
 * change to a non-null workspace, the handler works out a foreground colour from that workspace
 * and the active scheme, stores it in the AccentColour dependency property, then raises
 * PropertyChanged for MainSelectedWorkspace.
 */
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace Velmelia.Affinity.UI.Controls
{
    // The namespace Velmelia.Affinity.UI.Colour hides the colour type here.
    using Colour = Velmelia.Interop.Persona.Colours.Colour;

    public class PersonasContextbar : Control, INotifyPropertyChanged
    {
        public static readonly DependencyProperty AccentColourProperty = DependencyProperty.Register(
            nameof(AccentColour),
            typeof(Colour),
            typeof(PersonasContextbar),
            new FrameworkPropertyMetadata(null));

        public Colour AccentColour
        {
            get => (Colour)GetValue(AccentColourProperty);
            set => SetValue(AccentColourProperty, value);
        }

        /// <summary>
        /// Resolved from Application.Current on every access, so the application and this service
        /// must be available when the control is constructed.
        /// </summary>
        private IWorkspaceOwnerService OwnerService => Application.Current.GetService<IWorkspaceOwnerService>();
        public PersonasContextbar()
        {
            OwnerService.CurrentWorkspaceChanged += OwnerService_CurrentWorkspaceChanged;
        }
        /// <summary>
        /// The cast through object passes null on, but throws InvalidCastException if the current
        /// workspace is not a Workspace.
        /// </summary>
        public Workspace MainSelectedWorkspace => (Workspace)(object)OwnerService.CurrentWorkspace;

        public Colour MainSelectedWorkspaceForegroundColour
        {
            get
            {
                Workspace workspace = MainSelectedWorkspace;
                // Dark mode holds only when the active scheme's name equals the dark scheme's id.
                bool isDarkMode = Application.Current.GetService<ISchemeService>().ActiveScheme.SchemeName == Velmelia.Affinity.Resources.Schemes.DarkScheme.SchemeId;

                if (workspace != null)
                {
                    // Dark mode takes the secondary colour and light mode the primary, each given
                    // the mode flag.
                    return isDarkMode ? workspace.GetSecondaryColour(isDarkMode) : workspace.GetPrimaryColour(isDarkMode);
                }
                else
                {
                    return new ColourRGB(1, 1, 1, 1);
                }
            }
        }

        private void OwnerService_CurrentWorkspaceChanged(object sender, WorkspaceChangedEventArgs e)
        {
            // With no workspace, AccentColour keeps its previous value and no notification is
            // raised.
            if (OwnerService.CurrentWorkspace != null)
            {
                AccentColour = MainSelectedWorkspaceForegroundColour;
                // AccentColour notifies through its dependency property, so only the computed
                // workspace property needs raising here.
                OnPropertyChanged(nameof(MainSelectedWorkspace));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
