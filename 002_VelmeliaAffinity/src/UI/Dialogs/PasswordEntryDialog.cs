/*
 * A password dialog that moves keyboard focus into the password field each time its window is
 * activated.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// Interaction logic for PasswordEntryDialog.xaml
    /// </summary>
    public partial class PasswordEntryDialog : AffinityDialog
    {
        public PasswordEntryDialog()
        {
            InitializeComponent();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Containers not generated yet come back null and are skipped. The first item whose
            // DataContext is a PasswordStringReflectedItem gets focus on a PasswordBox below it,
            // and the scan stops.
            for (var index = 0; index < ReflectedItems.Items.Count; index++)
            {
                var element = (FrameworkElement)ReflectedItems.ItemContainerGenerator.ContainerFromIndex(index);
                if (element != null && element.DataContext as PasswordStringReflectedItem != null)
                {
                    var passwordBox = element.FindVisualDescendentOfType<PasswordBox>();
                    Keyboard.Focus(passwordBox);
                    break;
                }
            }
        }
    }
}
