using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind a toolbar that shows a set of commands, one button each, such as the view mode
    /// toolbar; in a radio set one command of the set is on at a time.
    /// </summary>
    public class ToolBarSetDataSource : DataSource
    {
        private readonly bool m_isRadio;
        private readonly ReadOnlyCollection<Command> m_commands;

        private ToolBarSetDataSource(bool isRadio, IList<Command> commands)
        {
            m_isRadio = isRadio;
            m_commands = new ReadOnlyCollection<Command>(commands);
        }

        /// <summary>
        /// True when one command of the set is on at a time, as on a radio toolbar.
        /// </summary>
        public bool IsRadio
        {
            get { return m_isRadio; }
        }

        /// <summary>
        /// The commands of the set, in the order given, for the toolbar's buttons.
        /// </summary>
        public ReadOnlyCollection<Command> Commands
        {
            get { return m_commands; }
        }

        /// <summary>
        /// Makes a set with one new command of each given command type (each needs a constructor
        /// without parameters).
        /// </summary>
        public static ToolBarSetDataSource Create(bool isRadio, params Type[] commandTypes)
        {
            List<Command> commands = new List<Command>();
            foreach (Type commandType in commandTypes)
            {
                commands.Add((Command)Activator.CreateInstance(commandType));
            }
            return new ToolBarSetDataSource(isRadio, commands);
        }
    }
}
