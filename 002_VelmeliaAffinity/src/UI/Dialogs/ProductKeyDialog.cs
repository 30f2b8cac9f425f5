using System.Windows;
using System.Windows.Controls;
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Dialogs
{
    /// <summary>
    /// The product key dialog of the licence flow, built in code: the licence check's text for the
    /// account in use, over the store registration of the product. A registration that completes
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

            CloudServicesService acs = Application.Current.GetService<CloudServicesService>();
            TextBlock licenceCheck = new TextBlock
            {
                // {0} is the account's user id and {1} its brand id.
                Text = string.Format(StringTable.CheckLicence_Text, acs.GetWelvilorUserId(), acs.GetWelvilorBrandId()),
                TextWrapping = TextWrapping.Wrap,
                MaxWidth = 480,
                Margin = new Thickness(0, 0, 0, 12)
            };
            AppStoreRegistrationControl registration = new AppStoreRegistrationControl();
            registration.RegistrationCompleted += (sender, e) => Close(true);
            registration.RemindMeLaterCommand = new DelegateCommand(x => Close(false));
            Button quitButton = new Button { Content = StringTable.ProductKeyDialogQuitButtonText, MinWidth = 75, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            NameScope.SetNameScope(this, new NameScope());
            RegisterName("CancelButton", quitButton);

            StackPanel panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(licenceCheck);
            panel.Children.Add(registration);
            panel.Children.Add(quitButton);
            Content = panel;
        }
    }
}
