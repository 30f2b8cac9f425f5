using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The product key dialog of the licence flow, built in code: the store registration of the
    /// product (the licence check's message is shown before it). A registration that completes
    /// accepts the dialog; reminding later or quitting (the CancelButton that AffinityDialog acts
    /// on) cancels it. The licence is asked for again afterwards either way.
    /// </summary>
    public class ProductKeyDialog : AffinityDialog
    {
        public ProductKeyDialog()
        {
            Title = StringTable.ProductKeyDialogLicenceActivationTitle;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;

            AppStoreRegistrationControl registration = new AppStoreRegistrationControl();
            // The control's bindings name its own members.
            registration.DataContext = registration;
            registration.RegistrationCompleted += (sender, e) => Close(true);
            registration.RemindMeLaterCommand = new DelegateCommand(x => Close(false));
            Button quitButton = new Button { Content = StringTable.ProductKeyDialogQuitButtonText, MinWidth = 75, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            NameScope.SetNameScope(this, new NameScope());
            RegisterName("CancelButton", quitButton);

            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(registration);
            panel.Children.Add(quitButton);
            Content = panel;
        }
    }
}
