using System.Collections.Generic;
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Data.WelvilorAI;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Represents a dynamic menu list.
    /// </summary>
    public class WorkspaceWelvilorAIMenuItem : WorkspaceDynamicMenuItems
    {
        /// <summary>
        /// Wraps one command in a dynamic list so that the entry appears only for users allowed to
        /// run AI image inference. The text and the parameter are optional.
        /// </summary>
        private System.Type m_command;
        private string m_text;
        private object m_param;

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspaceWelvilorAIMenuItem"/> class.
        /// </summary>
        /// <param name="command">The command.</param>
        public WorkspaceWelvilorAIMenuItem(System.Type command)
        {
            m_text = null;
            m_command = command;
            m_param = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspaceWelvilorAIMenuItem"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="command">The command.</param>
        public WorkspaceWelvilorAIMenuItem(string text, System.Type command)
        {
            m_text = text;
            m_command = command;
            m_param = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkspaceWelvilorAIMenuItem"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="command">The command.</param>
        /// <param name="parameter">The command parameter.</param>
        public WorkspaceWelvilorAIMenuItem(string text, System.Type command, object parameter)
        {
            m_text = text;
            m_command = command;
            m_param = parameter;
        }

        /// <summary>
        /// Override this method to generate new menu items dynamically.
        /// </summary>
        /// <param name="previous">The previously visible item. You may wish to visit the children of this parameter. May be null.</param>
        /// <returns>
        /// The item list.
        /// </returns>
        public override IEnumerable<WorkspaceMenuItem> Expand(WorkspaceMenuItem previous)
        {
            List<WorkspaceMenuItem> itemList = new();

            IDocumentViewService documentViewService = Velmelia.Affinity.Application.Current.GetService<IDocumentViewService>();
            IDocumentView docView = documentViewService.CurrentView;

            // Checked on every expansion, so a change in permission shows the next time the menu
            // opens. Without permission the list is empty and no entry is shown.
            if (!GenerateImageDataSource.CanUserDoInference()) return itemList;

            // Null or empty text falls back to the command-only item, which also drops any
            // parameter given to the three-argument constructor.
            if (string.IsNullOrEmpty(m_text))
            {
                itemList.Add(new WorkspaceMenuItem(m_command));
            }
            else
            {
                itemList.Add(new WorkspaceMenuItem(m_text, m_command, m_param));
            }

            return itemList;
        }
    }
}
