using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Extensibility;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Shims;

namespace Velmelia.Interop.Persona.Commands
{
    /// <summary>
    /// Provides a base for commands that deal with the table tool.
    /// This exists mostly to be a base for the table command set.
    /// </summary>
    public abstract class TableCommand : CheckedViewCommand
    {
        /// <summary>
        /// Starts false, so every table command is disabled until a subclass calls
        /// SetCanExecute(true).
        /// </summary>
        private bool m_canExecute;   // Value to be returned by CanExecute

        /// <summary>
        /// Can the command be executed?
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return m_canExecute;
        }

        /// <summary>
        /// Manually set the return value of CanExecute.
        /// </summary>
        protected void SetCanExecute(bool value)
        {
            // Change notifications are raised only when the value actually changes, so repeated
            // calls with the same value do not make the UI query the command again.
            if (m_canExecute != value)
            {
                m_canExecute = value;
                RaiseCanExecuteChanged();
            }
        }
    }

    // TableSelectSpecificEdgesCommand Command.
    /// <summary>
    /// Allows a single edge or combination of edges to be selected in the table tool
    /// </summary>
    /// <remarks>
    /// This command is registered with the plugin subsystem to appear as a toolbar item 
    /// thanks to the below attribute specifying toolbar text, target toolbar path, and the icon name.
    /// </remarks>
    [ExtensibilityEntryPoint(ToolbarPath = "Toolbars/MenuGroup_ToolbarStyle/GroupToolbarStyleTable_Edges",
    ToolbarOrder = 1,
    ToolbarText = "Velmelia.Interop.Persona.Commands.TableSelectSpecificEdgesCommand", Image = "edge_vm")]
    public class TableSelectSpecificEdgesCommand : TableCommand
    {
        // The table edge this command represents
        private TableEdgeSelector m_edge;
        // the command that owns this command
        private TableSelectEdgesCommand m_parent;

        public TableSelectSpecificEdgesCommand(TableEdgeSelector edge, TableSelectEdgesCommand parent)
        {
            m_edge = edge;
            m_parent = parent;
        }

        /// <summary>
        /// Gets the image shown in the toolbars for this command.
        /// </summary>
        public override string IconName
        {
            get
            {
                // Each edge combination maps to its own icon under table_edge; None and any
                // unlisted value return an empty name, which shows no image.
                switch (m_edge)
                {
                    case TableEdgeSelector.TableEdge_None:
                        return "";
                    case TableEdgeSelector.TableEdge_Left:
                        return "table_edge/edge_l";
                    case TableEdgeSelector.TableEdge_Right:
                        return "table_edge/edge_r";
                    case TableEdgeSelector.TableEdge_LeftRight:
                        return "table_edge/edge_lr";
                    case TableEdgeSelector.TableEdge_MiddleVertical:
                        return "table_edge/edge_vm";
                    case TableEdgeSelector.TableEdge_Top:
                        return "table_edge/edge_t";
                    case TableEdgeSelector.TableEdge_Bottom:
                        return "table_edge/edge_b";
                    case TableEdgeSelector.TableEdge_LeftMiddleRight:
                        return "table_edge/edge_lmr";
                    case TableEdgeSelector.TableEdge_MiddleHorizontal:
                        return "table_edge/edge_hm";
                    case TableEdgeSelector.TableEdge_TopBottom:
                        return "table_edge/edge_tb";
                    case TableEdgeSelector.TableEdge_LeftRightTopBottom:
                        return "table_edge/edge_lrtb";
                    case TableEdgeSelector.TableEdge_MiddleMiddle:
                        return "table_edge/edge_mm";
                    case TableEdgeSelector.TableEdge_TopMiddleBottom:
                        return "table_edge/edge_tmb";
                    case TableEdgeSelector.TableEdge_All:
                        return "table_edge/edge_all";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// The text shown for the item is its description, so each edge variant displays its own
        /// description.
        /// </summary>
        public override string Text => Description;
    }
}
