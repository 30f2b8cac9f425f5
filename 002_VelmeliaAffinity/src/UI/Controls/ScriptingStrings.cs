using System;
using System.Reflection;
using System.Windows.Markup;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Gives markup the scripting strings: Text names a string as "Scripting" followed by the name
    /// of the string in the interop layer's ScriptingStrings, so Text=ScriptingLogConsoleCopyRow
    /// gives ScriptingStrings.LogConsoleCopyRow. A name that holds no string gives Text itself.
    /// </summary>
    public class ScriptingStrings : MarkupExtension
    {
        private const string Prefix = "Scripting";

        public string Text { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrEmpty(Text) || !Text.StartsWith(Prefix, StringComparison.Ordinal))
                return Text;

            PropertyInfo property = typeof(Velmelia.Interop.Persona.Data.ScriptingStrings).GetProperty(
                Text.Substring(Prefix.Length), BindingFlags.Public | BindingFlags.Static);
            if (property == null || property.PropertyType != typeof(string))
                return Text;

            return (string)property.GetValue(null);
        }
    }
}
