/*
 * A context-bar combo box that switches the current view's fill tool. Choosing Solid or Line sets
 * the matching vector tool, and the context bar is then refreshed.
 */
using System.Runtime.ExceptionServices;
using System.Windows;
using Affinity;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;

internal partial class FillContextComboBox : ComboBoxContextBarItem
{
    /// <summary>
    /// Builds a throwaway instance and runs Update(false) so that the default selection is in place
    /// before its context type is read.
    /// </summary>
    public static FillContextType GetDefaultContextType()
    {
        FillContextComboBox fillContextComboBox = new();
        fillContextComboBox.Update(false);
        return fillContextComboBox.GetContextType();
    }

    protected override void OnSelectedItemChanged()
    {
        base.OnSelectedItemChanged();
        var currentView = Velmelia.Interop.Persona.Application.Current.GetService<IDocumentViewService>().CurrentView;
        FillContextType contextType = GetContextType();
        switch (contextType)
        {
            case FillContextType.Solid:
            {
                currentView.ToolType = ToolType.VectorFill;
                break;
            }

            case FillContextType.Line:
            {
                currentView.ToolType = ToolType.VectorLineFill;
                break;
            }

            // Any other context type leaves the view's tool unchanged, but the bar below is still
            // refreshed.
            default:
            {
                break;
            }
        }

        Velmelia.Interop.Persona.UserInterface.ContextBarManager.Instance.RefreshItems();
    }
}
