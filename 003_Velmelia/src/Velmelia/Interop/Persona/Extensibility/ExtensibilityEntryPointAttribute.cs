using System;

namespace Velmelia.Interop.Persona.Extensibility
{
    /// <summary>
    /// Marks a command for the plugin subsystem: the menu (and, when given, the toolbar) where it
    /// is placed, its text, its order there, its shortcut and its image.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ExtensibilityEntryPointAttribute : Attribute
    {
        /// <summary>
        /// The menu group path, such as "Commands/MenuGroup_Main/Group_Interop".
        /// </summary>
        public string MenuPath { get; set; }

        /// <summary>
        /// The string name of the menu item's text.
        /// </summary>
        public string MenuText { get; set; }

        /// <summary>
        /// The item's place in its group; lower comes first.
        /// </summary>
        public double MenuOrder { get; set; }

        public string ToolbarPath { get; set; }

        public string ToolbarText { get; set; }

        public double ToolbarOrder { get; set; }

        /// <summary>
        /// The name of the shortcut that runs the command.
        /// </summary>
        public string ShortcutKey { get; set; }

        /// <summary>
        /// The name of the command's icon.
        /// </summary>
        public string Image { get; set; }
    }
}
