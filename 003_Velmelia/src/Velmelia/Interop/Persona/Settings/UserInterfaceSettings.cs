/*
 * Holds the user interface preferences as fields with starting values and carries them to and from
 * XML. Each setter goes through SetValue with the property's name, and ReadNode assigns through
 * those same setters, so a value read from a file takes the same path as one the user changes.
 * WriteNodes writes every property as one element named after it, and ReadNode matches those
 * names. An element that is not present leaves its field unchanged, so on a fresh instance the
 * initial values below stand.
 */
using System.Collections.Generic;
using System.Xml;
using Velmelia.Interop.Persona.Data;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Preferences of the user interface: the colour scheme, the icons, the studio panels, and
    /// defaults of the fill flyout and the filters.
    /// </summary>
    public class UserInterfaceSettings : Settings
    {
        /// <summary>
        /// Scheme identifiers are plain strings, and ActiveScheme accepts any string; within this
        /// class only the dark identifier is used, as the starting scheme.
        /// </summary>
        public const string DarkSchemeId = "Dark";
        public const string LightSchemeId = "Light";

        /// <summary>
        /// Starting as DarkSchemeId means a settings file without an ActiveScheme element leaves
        /// the dark scheme in use.
        /// </summary>
        private string m_activeScheme = DarkSchemeId;
        private bool m_monochromaticIconography;
        /// <summary>
        /// The studio flags start true, so every panel shows until a saved value says otherwise;
        /// the other flags start false.
        /// </summary>
        private bool m_studioVisible = true;
        private bool m_leftStudioVisible = true;
        private bool m_rightStudioVisible = true;
        private bool m_topStudioVisible = true;
        private bool m_bottomStudioVisible = true;
        private TypeModel m_fillFlyoutDefaultTypeModel;
        private bool m_autoCommitFilters;

        public override string Name => "UserInterfaceSettings";

        /// <summary>
        /// The identifier of the colour scheme in use; dark until the user picks another.
        /// </summary>
        public string ActiveScheme
        {
            get { return m_activeScheme; }
            set { SetValue(ref m_activeScheme, value, nameof(ActiveScheme)); }
        }

        /// <summary>
        /// Whether icons are shown in one colour.
        /// </summary>
        public bool MonochromaticIconography
        {
            get { return m_monochromaticIconography; }
            set { SetValue(ref m_monochromaticIconography, value, nameof(MonochromaticIconography)); }
        }

        /// <summary>
        /// Whether the studio panels are shown.
        /// </summary>
        public bool StudioVisible
        {
            get { return m_studioVisible; }
            set { SetValue(ref m_studioVisible, value, nameof(StudioVisible)); }
        }

        public bool LeftStudioVisible
        {
            get { return m_leftStudioVisible; }
            set { SetValue(ref m_leftStudioVisible, value, nameof(LeftStudioVisible)); }
        }

        public bool RightStudioVisible
        {
            get { return m_rightStudioVisible; }
            set { SetValue(ref m_rightStudioVisible, value, nameof(RightStudioVisible)); }
        }

        public bool TopStudioVisible
        {
            get { return m_topStudioVisible; }
            set { SetValue(ref m_topStudioVisible, value, nameof(TopStudioVisible)); }
        }

        public bool BottomStudioVisible
        {
            get { return m_bottomStudioVisible; }
            set { SetValue(ref m_bottomStudioVisible, value, nameof(BottomStudioVisible)); }
        }

        /// <summary>
        /// The colour model that the fill flyout opens on.
        /// </summary>
        public TypeModel FillFlyoutDefaultTypeModel
        {
            get { return m_fillFlyoutDefaultTypeModel; }
            set { SetValue(ref m_fillFlyoutDefaultTypeModel, value, nameof(FillFlyoutDefaultTypeModel)); }
        }

        /// <summary>
        /// Whether a live filter is applied without being confirmed.
        /// </summary>
        public bool AutoCommitFilters
        {
            get { return m_autoCommitFilters; }
            set { SetValue(ref m_autoCommitFilters, value, nameof(AutoCommitFilters)); }
        }

        protected override void ReadNode(XmlReader reader)
        {
            switch (reader.Name)
            {
                // Case labels use nameof, as WriteNodes does, so element names and property names
                // are the same. Renaming a property renames its element, and files saved under the
                // old name fall through to the default branch.
                case nameof(ActiveScheme):
                    ActiveScheme = ReadStringNode(reader);
                    break;
                case nameof(MonochromaticIconography):
                    MonochromaticIconography = ReadBooleanNode(reader);
                    break;
                case nameof(StudioVisible):
                    StudioVisible = ReadBooleanNode(reader);
                    break;
                case nameof(LeftStudioVisible):
                    LeftStudioVisible = ReadBooleanNode(reader);
                    break;
                case nameof(RightStudioVisible):
                    RightStudioVisible = ReadBooleanNode(reader);
                    break;
                case nameof(TopStudioVisible):
                    TopStudioVisible = ReadBooleanNode(reader);
                    break;
                case nameof(BottomStudioVisible):
                    BottomStudioVisible = ReadBooleanNode(reader);
                    break;
                case nameof(FillFlyoutDefaultTypeModel):
                    // The integer is cast back without a range check, so any number read, for
                    // example 42, is taken as a TypeModel value; saved numbers keep their meaning
                    // only while TypeModel's numbering stays the same.
                    FillFlyoutDefaultTypeModel = (TypeModel)ReadIntegerNode(reader);
                    break;
                case nameof(AutoCommitFilters):
                    AutoCommitFilters = ReadBooleanNode(reader);
                    break;
                default:
                    base.ReadNode(reader);
                    break;
            }
        }

        /// <summary>
        /// The order here is fixed, but ReadNode picks each element by its name, so the order of
        /// elements in a file does not matter when reading.
        /// </summary>
        protected override void WriteNodes(XmlWriter writer)
        {
            WriteStringNode(writer, nameof(ActiveScheme), ActiveScheme);
            WriteBooleanNode(writer, nameof(MonochromaticIconography), MonochromaticIconography);
            WriteBooleanNode(writer, nameof(StudioVisible), StudioVisible);
            WriteBooleanNode(writer, nameof(LeftStudioVisible), LeftStudioVisible);
            WriteBooleanNode(writer, nameof(RightStudioVisible), RightStudioVisible);
            WriteBooleanNode(writer, nameof(TopStudioVisible), TopStudioVisible);
            WriteBooleanNode(writer, nameof(BottomStudioVisible), BottomStudioVisible);
            // Written as an int, to match the cast in ReadNode.
            WriteIntegerNode(writer, nameof(FillFlyoutDefaultTypeModel), (int)FillFlyoutDefaultTypeModel);
            WriteBooleanNode(writer, nameof(AutoCommitFilters), AutoCommitFilters);
        }
    }
}
