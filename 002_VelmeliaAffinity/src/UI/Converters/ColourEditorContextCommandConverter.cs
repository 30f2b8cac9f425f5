using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Input;
using Velmelia.Affinity.UI.Controls;
using Velmelia.Interop.Persona.Data;
using DelegateCommand = Velmelia.Interop.Persona.Commands.DelegateCommand;

namespace Velmelia.Affinity.UI.Converters
{
    /// <summary>
    /// Hands a ColourEditor's edit of a colour to a command that takes an IColourContext (a colour
    /// context bar item's edit commands): the edited colour goes in a ColourEditorContext of a colour
    /// change.
    /// </summary>
    public class ColourEditorContextCommandConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ICommand command = value as ICommand;
            return command == null ? null : new DelegateCommand(p => command.Execute(new ColourEditorContext(p as Velmelia.Interop.Persona.Colours.Colour, ColourChangedType.Colour)));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
