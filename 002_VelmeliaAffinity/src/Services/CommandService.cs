/*
 * Keeps one Command per type name: the first registration of a name creates it and stores it in
 * both a lookup map and an ordered list, and later registrations return that same instance.
 */
using System;
using System.Collections.Generic;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Affinity.Services
{
    public class CommandService : ICommandService
    {
        /// <summary>
        /// Returns the backing list itself, in registration order.
        /// </summary>
        public List<Command> Commands => commands;
        public Command RegisterCommand(Type commandType)
        {
            // Uses the full name as the key, so a Type and its FullName string share one entry.
            return RegisterCommand(commandType.FullName);
        }

        public Command RegisterCommand(string commandTypeName)
        {
            Command command = null;
            if (!commandMap.TryGetValue(commandTypeName, out command))
            {
                command = Command.Create(commandTypeName);
                commandMap[commandTypeName] = command;
                commands.Add(command);
            }
            return command;
        }

        private Dictionary<string, Command> commandMap = new Dictionary<string, Command>();


        private List<Command> commands = new List<Command>();
    }
}
