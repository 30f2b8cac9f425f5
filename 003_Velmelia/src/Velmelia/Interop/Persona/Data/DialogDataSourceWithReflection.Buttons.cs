using System.Collections.ObjectModel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// The dialog's buttons among its reflected items, and what pressing one does.
    /// </summary>
    public partial class DialogDataSourceWithReflection
    {
        /// <summary>
        /// The button rows are rebuilt from the reflected items: the default button is the OK
        /// button and the cancel button the Cancel button, both on the right; the other buttons
        /// go on the left.
        /// </summary>
        private void UpdateButtons()
        {
            ObservableCollection<IReflectedItem> left = new ObservableCollection<IReflectedItem>();
            ObservableCollection<IReflectedItem> right = new ObservableCollection<IReflectedItem>();
            DialogButtonReflectedItem okButton = null;
            DialogButtonReflectedItem cancelButton = null;
            if (Properties != null)
            {
                foreach (IReflectedItem item in Properties)
                {
                    if (item is DialogButtonReflectedItem button)
                    {
                        if (button.IsDefault && okButton == null)
                        {
                            okButton = button;
                            right.Add(button);
                        }
                        else if (button.IsCancel && cancelButton == null)
                        {
                            cancelButton = button;
                            right.Add(button);
                        }
                        else
                        {
                            left.Add(button);
                        }
                    }
                }
            }
            LeftButtons = left;
            RightButtons = right;
            OkButton = okButton;
            CancelButton = cancelButton;
        }

        /// <summary>
        /// The dialog is complete while its OK button is enabled.
        /// </summary>
        protected virtual bool CheckCompletion(DialogDataSourceWithReflection dataSource)
        {
            DialogButtonReflectedItem okButton = dataSource.OkButton;
            return okButton == null || okButton.IsEnabled;
        }

        /// <summary>
        /// A button that closes the dialog asks for the close: as OK unless it is a cancel button.
        /// </summary>
        protected virtual void CompleteDialogButtonAction(DialogButtonReflectedItem button)
        {
            if (button.IsCloseAfterAction || button.IsDefault || button.IsCancel)
            {
                m_requestedClose = true;
                OnRequestClose(!button.IsCancel);
            }
        }
    }
}
