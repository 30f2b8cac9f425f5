namespace Velmelia.Affinity.Workspaces
{
    /// <summary>
    /// On Mac there's hard-coded spacing at the left and right end of the toolbar. On Windows there's no such spacing, so we need
    /// to replicate it.
    /// </summary>
    public class WorkspaceToolbarFlexibleSpace : WorkspaceToolbarItem
    {
        public WorkspaceToolbarFlexibleSpace(ToolbarControlType controlType) : base(controlType)
        {
            // The label the toolbar editor sorts and filters by, and the search matches.
            Text = controlType switch
            {
                ToolbarControlType.FlexibleSpace => Resources.StringTable.ToolbarButton_FlexibleSpace_Title,
                ToolbarControlType.Space => Resources.StringTable.ToolbarButton_Space_Title,
                _ => controlType.ToString()
            };
        }
        /// <summary>
        /// Spacers start out flexible; callers switch this off to get a fixed-size gap.
        /// </summary>
        private bool m_isFlexible = true;
        /// <summary>
        /// Starting length of 20 device-independent units, used as the spacer's size along the
        /// toolbar's direction.
        /// </summary>
        private double m_flexibleLength = 20;

        /// <summary>
        /// Whether the spacer is flexible.
        /// </summary>
        public bool IsFlexible
        {
            get { return m_isFlexible; }
            set { AssignAndNotify(ref m_isFlexible, value); }
        }

        /// <summary>
        /// How tall or wide the space is supposed to be.
        /// </summary>
        public double FlexibleLength
        {
            get { return m_flexibleLength; }
            set { AssignAndNotify(ref m_flexibleLength, value); }
        }
    }
}
