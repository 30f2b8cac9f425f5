using System;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// The drop-down of the alignment toolbar button: the align commands in one row and the
    /// distribute commands in the next, in the order of the alignment toolbars.
    /// </summary>
    public partial class AlignmentEditor : UserControl
    {
        private static readonly Type[] s_alignCommands =
        {
            typeof(AlignLeftCommand), typeof(AlignCentreCommand), typeof(AlignRightCommand),
            typeof(AlignTopCommand), typeof(AlignMiddleCommand), typeof(AlignBottomCommand)
        };

        private static readonly Type[] s_distributeCommands =
        {
            typeof(DistributeLeftCommand), typeof(DistributeHorizontallyCommand), typeof(DistributeRightCommand),
            typeof(DistributeTopCommand), typeof(DistributeVerticallyCommand), typeof(DistributeBottomCommand)
        };

        public AlignmentEditor()
        {
            InitializeComponent();
            // The command service hands out one instance of each command, the one that the
            // toolbars and menus share, so opening the drop-down again makes no new commands.
            ICommandService commandService = Velmelia.Interop.Persona.Application.Current.GetService<ICommandService>();
            AddButtons(AlignButtons, s_alignCommands, commandService);
            AddButtons(DistributeButtons, s_distributeCommands, commandService);
        }

        /// <summary>
        /// The toolbar item creates its drop-down content with its owner and command; the editor
        /// needs neither.
        /// </summary>
        public AlignmentEditor(ToolBarItem owner, Command cmd) : this()
        {
        }

        private static void AddButtons(Panel panel, Type[] commandTypes, ICommandService commandService)
        {
            foreach (Type commandType in commandTypes)
            {
                Command command = commandService.RegisterCommand(commandType);
                panel.Children.Add(new Button { Command = command, Content = command.Text, ToolTip = command.Description });
            }
        }
    }
}
