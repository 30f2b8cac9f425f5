/*
 * Chooses a WPF data template by the runtime type of a field-format view model, mapping two view
 * model types to templates that are set through its properties.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Controls
{
    class FieldFormatTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DateTimeFormatterTemplate { get; set; }
        public DataTemplate RunningHeaderFormatterTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is DateTimeFieldFormatViewModel)
                return DateTimeFormatterTemplate;
            
            if (item is RunningHeaderFieldFormatViewModel)
                return RunningHeaderFormatterTemplate;

            // Any other item type, including null, gets the base selector's result.
            return base.SelectTemplate(item, container);
        }
    }
}
