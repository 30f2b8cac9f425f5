namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// Hard-coded class to replace a hard-coded Opus tool type: the labelrawdata tool.
    /// </summary>
    public class WorkspaceToolbarRawReadout : WorkspaceToolbarItem
    {
        public WorkspaceToolbarRawReadout(ToolbarControlType controlType) : base(controlType)
        {
            // The label comes from the string table, not from the caller, so every raw readout
            // shows the same text.
            Text = Resources.StringTable.RawReadoutText;
        }
    }
}
