/*
 * ComboBox whose item containers mark RequestBringIntoView as handled, so such requests raised by
 * an item stop at its container.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace Velmelia.Affinity.UI.Controls
{
    internal class ReflectedSpreadListComboBoxItem : ComboBoxItem
    {
        public ReflectedSpreadListComboBoxItem() : base()
        { 
            AddHandler(RequestBringIntoViewEvent, new RequestBringIntoViewEventHandler(OnRequestBringIntoView));
        }
        void OnRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            e.Handled = true;
        }
    }

    internal class ReflectedSpreadListComboBox : ComboBox
    {
        /// <summary>
        /// Each container generated for an item is this subclass, so the handler is attached to
        /// every item.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ReflectedSpreadListComboBoxItem();
        }
    }
}
