// Stands in for the native engine: the managed face of an engine document. The engine is not
// here, so the document holds no content: each query answers the empty or default value, and what
// a caller sets is kept and read back.
using System.Windows;

namespace Velmelia.Interop.Persona
{
    public class Document
    {
        private ToolType m_toolType;

        public ToolType ToolType
        {
            get { return m_toolType; }
            set { m_toolType = value; }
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

        public string Path
        {
            get { return string.Empty; }
        }

        public FrameworkElement RenderControl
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
    }
}
