// Stands in for the native engine: the managed face of an engine document. The engine is not
// here, so the document holds no content: each query answers the empty or default value, and what
// a caller sets is kept and read back.
using System.Collections.Generic;
using System.Windows;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona
{
    public partial class Document
    {
        private ToolType m_toolType;
        private ToolPanelDataSource m_uncommittedToolPanelDataSource;

        public ToolType ToolType
        {
            get { return m_toolType; }
            set { m_toolType = value; }
        }

        /// <summary>
        /// The engine answers the tool working in this document, which is the tool now in use.
        /// </summary>
        public Tool Tool
        {
            get { return Tool.Current; }
        }

        public bool ToolTypeChanging
        {
            get { return false; }
        }

        public bool IsRestricted
        {
            get { return false; }
        }

        public bool IsRecordingMacro
        {
            get { return false; }
        }

        public bool IsEmbedded
        {
            get { return false; }
        }

        public bool IsPackage
        {
            get { return false; }
        }

        public bool NeedsSaving
        {
            get { return false; }
        }

        public bool HasMultipleSpreads
        {
            get { return false; }
        }

        public bool HasArtboards
        {
            get { return false; }
        }

        // Four numbers rather than a Thickness field, so that loading the document type loads no WPF type.
        private double m_marginLeft, m_marginTop, m_marginRight, m_marginBottom;

        /// <summary>
        /// The document's margins, left, top, right and bottom, in its units.
        /// </summary>
        public Thickness GetMargins()
        {
            return new Thickness(m_marginLeft, m_marginTop, m_marginRight, m_marginBottom);
        }

        public void SetMargins(Thickness margins)
        {
            m_marginLeft = margins.Left;
            m_marginTop = margins.Top;
            m_marginRight = margins.Right;
            m_marginBottom = margins.Bottom;
        }

        public bool IsFacingPages
        {
            get { return false; }
        }

        public string Path
        {
            get { return string.Empty; }
        }

        public RasterFormat Format
        {
            get { return default(RasterFormat); }
        }

        /// <summary>
        /// The tool panel data source parked with this document while its panel is closed.
        /// </summary>
        public ToolPanelDataSource UncommittedToolPanelDataSource
        {
            get { return m_uncommittedToolPanelDataSource; }
            set { m_uncommittedToolPanelDataSource = value; }
        }

        public FrameworkElement RenderControl
        {
            get { return null; }
        }

        /// <summary>
        /// The engine wraps the document's native selection; the stand-in has no selection to
        /// wrap, so the callers' null checks apply.
        /// </summary>
        public DocumentSelection Selection
        {
            get { return null; }
        }

        public bool CanApplyCommands()
        {
            return false;
        }

        public bool CanAddPages()
        {
            return false;
        }

        public bool CanAddMasterPages()
        {
            return false;
        }

        public void RevertToLastNonEffectTool()
        {
        }

        /// <summary>
        /// The engine picks the tool for the type; the stand-in keeps the type it is given.
        /// </summary>
        public void SetSuitableToolType(ToolType toolType)
        {
            m_toolType = toolType;
        }

        public List<string> GetSnapshots()
        {
            return new List<string>();
        }

        public UnitType GetUnitType()
        {
            return default(UnitType);
        }

        public UnitValueConverter GetUnitValueConverter()
        {
            return null;
        }
    }
}
