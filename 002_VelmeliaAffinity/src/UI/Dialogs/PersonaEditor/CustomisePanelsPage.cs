namespace Velmelia.Affinity.UI.Dialogs.PersonaEditor
{
    /// <summary>
    /// The persona editor's page for the studio panels, listed after the tools and toolbar pages.
    /// It keeps no state of its own, so the base class's Init, Exit and Accept serve it.
    /// </summary>
    public class CustomisePanelsPage : PersonaEditorPage
    {
        public CustomisePanelsPage()
        {
            Title = Velmelia.Affinity.Resources.StringTable.CustomisePage_Panels_Title;
        }
    }
}
