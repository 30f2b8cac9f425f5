using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// The keyboard shortcuts of a workspace, in four groups: commands that run while a document
    /// view has focus, commands that run from anywhere in the main window, tools chosen by a key,
    /// and keys that drive a function of the current tool. Workspaces build their defaults into
    /// one of these, and WorkspaceSerialiser reads and writes the user's set.
    /// </summary>
    public class WorkspaceShortcuts
    {
        public List<WorkspaceCommandShortcut> Commands { get; set; }

        public List<WorkspaceCommandShortcut> GlobalCommands { get; set; }

        public List<WorkspaceToolTypeShortcut> ToolTypes { get; set; }

        public List<WorkspaceToolKeyShortcut> ToolKeys { get; set; }

        public WorkspaceShortcuts()
        {
            Commands = new List<WorkspaceCommandShortcut>();
            GlobalCommands = new List<WorkspaceCommandShortcut>();
            ToolTypes = new List<WorkspaceToolTypeShortcut>();
            ToolKeys = new List<WorkspaceToolKeyShortcut>();
        }

        /// <summary>
        /// Returns the shortcuts of this set that the other set does not hold, group by group.
        /// Both directions together tell whether two sets differ: the serialiser compares the
        /// user's set with the defaults this way.
        /// </summary>
        public WorkspaceShortcuts CreateDeltas(WorkspaceShortcuts other)
        {
            return new WorkspaceShortcuts
            {
                Commands = Commands.Where(x => !other.Commands.Any(x.IsSameAs)).ToList(),
                GlobalCommands = GlobalCommands.Where(x => !other.GlobalCommands.Any(x.IsSameAs)).ToList(),
                ToolTypes = ToolTypes.Where(x => !other.ToolTypes.Any(x.IsSameAs)).ToList(),
                ToolKeys = ToolKeys.Where(x => !other.ToolKeys.Any(x.IsSameAs)).ToList()
            };
        }

        /// <summary>
        /// Adds the shortcuts of the other set for every command, tool or tool function that this
        /// set has no shortcut for. What this set already binds is kept as it is. Used to bring a
        /// set saved under an older schema up to the current defaults.
        /// </summary>
        public void Merge(WorkspaceShortcuts other)
        {
            Commands.AddRange(other.Commands.Where(x => !Commands.Any(x.IsForSameCommand)).ToList());
            GlobalCommands.AddRange(other.GlobalCommands.Where(x => !GlobalCommands.Any(x.IsForSameCommand)).ToList());
            ToolTypes.AddRange(other.ToolTypes.Where(x => !ToolTypes.Any(y => y.ToolType == x.ToolType)).ToList());
            ToolKeys.AddRange(other.ToolKeys.Where(x => !ToolKeys.Any(y => y.ToolType == x.ToolType && y.FunctionEnum == x.FunctionEnum)).ToList());
        }

        /// <summary>
        /// Every key of the command shortcuts, document and global, in the order of the set, each
        /// with the command it runs (the one the command service holds for the type, which the
        /// menus and the toolbar share) and the shortcut's parameter. A command's alternate key is
        /// a binding of its own; a shortcut with no key and no character binds nothing.
        /// </summary>
        public IEnumerable<WorkspaceShortcutBinding> ExpandedBindings
        {
            get
            {
                ICommandService commandService = Velmelia.Interop.Persona.Application.Current.GetService<ICommandService>();
                List<WorkspaceShortcutBinding> bindings = new List<WorkspaceShortcutBinding>();
                foreach (WorkspaceCommandShortcut shortcut in Commands.Concat(GlobalCommands))
                {
                    Command command = commandService.RegisterCommand(shortcut.CommandType);
                    if (shortcut.Char != '\0' || shortcut.Key != Key.None)
                    {
                        bindings.Add(new WorkspaceShortcutBinding(command, shortcut.CommandParameter, shortcut.ToShortcut()));
                    }
                    if (shortcut.AlternateKey != Key.None)
                    {
                        bindings.Add(new WorkspaceShortcutBinding(command, shortcut.CommandParameter, new Shortcut(shortcut.AlternateKey, shortcut.AlternateModifierKeys, false)));
                    }
                }
                return bindings;
            }
        }

        /// <summary>
        /// The binding of a key pressed: a key shortcut matches the key and the modifiers held, a
        /// character shortcut the character the key types and the modifiers that typing it leaves
        /// over. When no command binds the key, a tool key binds it to choosing its tool, the one
        /// after the current tool among the tools that share the key. Null when the key runs
        /// nothing.
        /// </summary>
        public WorkspaceShortcutBinding FindBinding(Key key, ModifierKeys modifierKeys, char character, ModifierKeys characterModifierKeys, ToolType currentTool)
        {
            Func<Shortcut, bool> matches = shortcut => shortcut.Character != 0
                ? shortcut.Character == character && shortcut.ModifierKeys == characterModifierKeys
                : shortcut.Key == key && shortcut.ModifierKeys == modifierKeys;
            WorkspaceShortcutBinding binding = ExpandedBindings.FirstOrDefault(each => matches(each.Shortcut));
            List<WorkspaceToolTypeShortcut> tools = ToolTypes.Where(each => matches(each.ToShortcut())).ToList();
            if (binding != null || tools.Count == 0)
            {
                return binding;
            }
            // Round to the first after the last; the first when the current tool is none of them.
            WorkspaceToolTypeShortcut next = tools[(tools.FindIndex(each => each.ToolType == currentTool) + 1) % tools.Count];
            Command setTool = Velmelia.Interop.Persona.Application.Current.GetService<ICommandService>().RegisterCommand(typeof(SetToolCommand));
            return new WorkspaceShortcutBinding(setTool, next.ToolType, next.ToShortcut());
        }
    }

    /// <summary>
    /// A command, with the parameter it runs with, and one key that runs it.
    /// </summary>
    public class WorkspaceShortcutBinding
    {
        public Command Command { get; private set; }

        public object CommandParameter { get; private set; }

        public Shortcut Shortcut { get; private set; }

        public WorkspaceShortcutBinding(Command command, object commandParameter, Shortcut shortcut)
        {
            Command = command;
            CommandParameter = commandParameter;
            Shortcut = shortcut;
        }
    }

    /// <summary>
    /// A key, or a character typed on any key, with its modifiers. A character shortcut leaves
    /// Key as Key.None; a key shortcut leaves Char as '\0'. Extended marks a key of the extended
    /// set (the keypad Enter, for example).
    /// </summary>
    public abstract class WorkspaceShortcut
    {
        public Key Key { get; private set; }

        public char Char { get; private set; }

        public ModifierKeys ModifierKeys { get; private set; }

        public bool Extended { get; private set; }

        protected WorkspaceShortcut(Key key, char theChar, ModifierKeys modifierKeys, bool extended)
        {
            Key = key;
            Char = theChar;
            ModifierKeys = modifierKeys;
            Extended = extended;
        }

        /// <summary>
        /// The key, or the character with its modifiers, as a shortcut.
        /// </summary>
        public Shortcut ToShortcut()
        {
            return Char != '\0' ? new Shortcut(Key, (short)Char, ModifierKeys) : new Shortcut(Key, ModifierKeys, Extended);
        }

        protected bool IsSameKeyAs(WorkspaceShortcut other)
        {
            return Key == other.Key && Char == other.Char && ModifierKeys == other.ModifierKeys && Extended == other.Extended;
        }
    }

    /// <summary>
    /// Runs a command, by its type and with an optional parameter. A command may have a second
    /// key with its own modifiers (the main and the keypad plus, for example).
    /// </summary>
    public class WorkspaceCommandShortcut : WorkspaceShortcut
    {
        public Type CommandType { get; private set; }

        /// <summary>
        /// Written to the shortcuts file with ToString and read back as a string.
        /// </summary>
        public object CommandParameter { get; private set; }

        public Key AlternateKey { get; private set; }

        public ModifierKeys AlternateModifierKeys { get; private set; }

        public WorkspaceCommandShortcut(Type commandType, object commandParameter, Key key, char theChar, ModifierKeys modifierKeys, bool extended)
            : base(key, theChar, modifierKeys, extended)
        {
            CommandType = commandType;
            CommandParameter = commandParameter;
        }

        public WorkspaceCommandShortcut(Type commandType, Key key)
            : this(commandType, null, key, '\0', ModifierKeys.None, false)
        {
        }

        public WorkspaceCommandShortcut(Type commandType, Key key, ModifierKeys modifierKeys)
            : this(commandType, null, key, '\0', modifierKeys, false)
        {
        }

        public WorkspaceCommandShortcut(Type commandType, Key key, ModifierKeys modifierKeys, Key alternateKey, ModifierKeys alternateModifierKeys)
            : this(commandType, null, key, '\0', modifierKeys, false)
        {
            AlternateKey = alternateKey;
            AlternateModifierKeys = alternateModifierKeys;
        }

        public WorkspaceCommandShortcut(Type commandType, char theChar)
            : this(commandType, null, Key.None, theChar, ModifierKeys.None, false)
        {
        }

        public WorkspaceCommandShortcut(Type commandType, char theChar, ModifierKeys modifierKeys)
            : this(commandType, null, Key.None, theChar, modifierKeys, false)
        {
        }

        /// <summary>
        /// Same command (type and parameter) on the same keys.
        /// </summary>
        public bool IsSameAs(WorkspaceCommandShortcut other)
        {
            return IsForSameCommand(other) && IsSameKeyAs(other)
                && AlternateKey == other.AlternateKey && AlternateModifierKeys == other.AlternateModifierKeys;
        }

        /// <summary>
        /// Parameters are compared as the text the shortcuts file holds, so a loaded string
        /// parameter matches the default it was saved from.
        /// </summary>
        public bool IsForSameCommand(WorkspaceCommandShortcut other)
        {
            return CommandType == other.CommandType
                && string.Equals(CommandParameter?.ToString(), other.CommandParameter?.ToString());
        }
    }

    /// <summary>
    /// Chooses a tool. Several tools may share a key; pressing it again cycles through them.
    /// </summary>
    public class WorkspaceToolTypeShortcut : WorkspaceShortcut
    {
        public ToolType ToolType { get; private set; }

        public WorkspaceToolTypeShortcut(ToolType toolType, Key key, char theChar, ModifierKeys modifierKeys, bool extended)
            : base(key, theChar, modifierKeys, extended)
        {
            ToolType = toolType;
        }

        public WorkspaceToolTypeShortcut(ToolType toolType, Key key)
            : this(toolType, key, '\0', ModifierKeys.None, false)
        {
        }

        public bool IsSameAs(WorkspaceToolTypeShortcut other)
        {
            return ToolType == other.ToolType && IsSameKeyAs(other);
        }
    }

    /// <summary>
    /// Drives one function of a tool while that tool is current.
    /// </summary>
    public class WorkspaceToolKeyShortcut : WorkspaceShortcut
    {
        public ToolType ToolType { get; private set; }

        public FunctionEnum FunctionEnum { get; private set; }

        public WorkspaceToolKeyShortcut(ToolType toolType, FunctionEnum functionEnum, Key key, char theChar, ModifierKeys modifierKeys, bool extended)
            : base(key, theChar, modifierKeys, extended)
        {
            ToolType = toolType;
            FunctionEnum = functionEnum;
        }

        public bool IsSameAs(WorkspaceToolKeyShortcut other)
        {
            return ToolType == other.ToolType && FunctionEnum == other.FunctionEnum && IsSameKeyAs(other);
        }
    }
}
