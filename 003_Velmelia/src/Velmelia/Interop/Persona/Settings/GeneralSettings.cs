/*
 * Keeps the general preferences as twelve on/off options and two optional strings, and moves them
 * to and from XML. Setters record a new value and announce the change, ReadNode sets each property
 * from the element that carries its name, and WriteNodes writes them back under the same names.
 */
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// General preferences.
    /// </summary>
    public class GeneralSettings : Settings
    {
        /// <summary>
        /// Until a setter or a saved value changes them, the flags start as false and the two
        /// strings as null.
        /// </summary>
        private bool m_copyItemsAsSVG;
        private bool m_reopenDocumentOnStartup;
        private bool m_floatNewDocuments;
        private bool m_documentsOpenInActiveGroup;
        private bool m_importPSDTextAsText;
        private bool m_refineHEICDepthMaps;
        private bool m_applyGainMaps;
        private bool m_insertFillerTextAsText;
        private bool m_smartCopyPaste;
        private bool m_loadXmpSidecarMetadata;
        private bool m_safeStockSearchResultsOnly;
        private bool m_enableHaptics;
        private string m_language;
        private string m_lensProfilesDir;

        public override string Name => "GeneralSettings";

        /// <summary>
        /// Whether copied items are also put on the clipboard as SVG.
        /// </summary>
        public bool CopyItemsAsSVG
        {
            get { return m_copyItemsAsSVG; }
            set
            {
                // Storing and raising the change only when the value differs means assigning the
                // current value, or reading back a saved value equal to it, raises no
                // notification.
                if (m_copyItemsAsSVG != value)
                {
                    m_copyItemsAsSVG = value;
                    OnPropertyChanged(nameof(CopyItemsAsSVG));
                }
            }
        }

        /// <summary>
        /// The options of the general preferences page; the language and the lens profiles folder
        /// are null until chosen (the system's language, no folder).
        /// </summary>
        public bool ReopenDocumentOnStartup { get => m_reopenDocumentOnStartup; set => SetValue(ref m_reopenDocumentOnStartup, value, nameof(ReopenDocumentOnStartup)); }
        /// <summary>
        /// Each row hands SetValue its own field and its own name, so a copied row must have both
        /// changed together; otherwise one property would write another's field or report under the
        /// wrong name.
        /// </summary>
        public bool FloatNewDocuments { get => m_floatNewDocuments; set => SetValue(ref m_floatNewDocuments, value, nameof(FloatNewDocuments)); }
        public bool DocumentsOpenInActiveGroup { get => m_documentsOpenInActiveGroup; set => SetValue(ref m_documentsOpenInActiveGroup, value, nameof(DocumentsOpenInActiveGroup)); }
        public bool ImportPSDTextAsText { get => m_importPSDTextAsText; set => SetValue(ref m_importPSDTextAsText, value, nameof(ImportPSDTextAsText)); }
        public bool RefineHEICDepthMaps { get => m_refineHEICDepthMaps; set => SetValue(ref m_refineHEICDepthMaps, value, nameof(RefineHEICDepthMaps)); }
        public bool ApplyGainMaps { get => m_applyGainMaps; set => SetValue(ref m_applyGainMaps, value, nameof(ApplyGainMaps)); }
        public bool InsertFillerTextAsText { get => m_insertFillerTextAsText; set => SetValue(ref m_insertFillerTextAsText, value, nameof(InsertFillerTextAsText)); }
        public bool SmartCopyPaste { get => m_smartCopyPaste; set => SetValue(ref m_smartCopyPaste, value, nameof(SmartCopyPaste)); }
        public bool LoadXmpSidecarMetadata { get => m_loadXmpSidecarMetadata; set => SetValue(ref m_loadXmpSidecarMetadata, value, nameof(LoadXmpSidecarMetadata)); }
        public bool SafeStockSearchResultsOnly { get => m_safeStockSearchResultsOnly; set => SetValue(ref m_safeStockSearchResultsOnly, value, nameof(SafeStockSearchResultsOnly)); }
        public bool EnableHaptics { get => m_enableHaptics; set => SetValue(ref m_enableHaptics, value, nameof(EnableHaptics)); }
        public string Language { get => m_language; set => SetValue(ref m_language, value, nameof(Language)); }
        public string LensProfilesDir { get => m_lensProfilesDir; set => SetValue(ref m_lensProfilesDir, value, nameof(LensProfilesDir)); }

        protected override void ReadNode(XmlReader reader)
        {
            // Cases use nameof, so the element names are the property identifiers: renaming a
            // property renames its saved element, and a file saved under the old name would reach
            // the default branch instead.
            switch (reader.Name)
            {
                case nameof(CopyItemsAsSVG): CopyItemsAsSVG = ReadBooleanNode(reader); break;
                case nameof(ReopenDocumentOnStartup): ReopenDocumentOnStartup = ReadBooleanNode(reader); break;
                case nameof(FloatNewDocuments): FloatNewDocuments = ReadBooleanNode(reader); break;
                case nameof(DocumentsOpenInActiveGroup): DocumentsOpenInActiveGroup = ReadBooleanNode(reader); break;
                case nameof(ImportPSDTextAsText): ImportPSDTextAsText = ReadBooleanNode(reader); break;
                case nameof(RefineHEICDepthMaps): RefineHEICDepthMaps = ReadBooleanNode(reader); break;
                case nameof(ApplyGainMaps): ApplyGainMaps = ReadBooleanNode(reader); break;
                case nameof(InsertFillerTextAsText): InsertFillerTextAsText = ReadBooleanNode(reader); break;
                case nameof(SmartCopyPaste): SmartCopyPaste = ReadBooleanNode(reader); break;
                case nameof(LoadXmpSidecarMetadata): LoadXmpSidecarMetadata = ReadBooleanNode(reader); break;
                case nameof(SafeStockSearchResultsOnly): SafeStockSearchResultsOnly = ReadBooleanNode(reader); break;
                case nameof(EnableHaptics): EnableHaptics = ReadBooleanNode(reader); break;
                // These two strings are read with ReadNullableStringNode rather than
                // ReadStringNode, which the flags' boolean reads have no counterpart to.
                case nameof(Language): Language = ReadNullableStringNode(reader); break;
                case nameof(LensProfilesDir): LensProfilesDir = ReadNullableStringNode(reader); break;
                // Any element this class does not name, for example one left from a renamed
                // property, is passed to the base class.
                default: base.ReadNode(reader); break;
            }
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            // Writes one element per flag in declaration order; ReadNode matches by name, so the
            // order does not matter when reading back.
            WriteBooleanNode(writer, nameof(CopyItemsAsSVG), CopyItemsAsSVG);
            WriteBooleanNode(writer, nameof(ReopenDocumentOnStartup), ReopenDocumentOnStartup);
            WriteBooleanNode(writer, nameof(FloatNewDocuments), FloatNewDocuments);
            WriteBooleanNode(writer, nameof(DocumentsOpenInActiveGroup), DocumentsOpenInActiveGroup);
            WriteBooleanNode(writer, nameof(ImportPSDTextAsText), ImportPSDTextAsText);
            WriteBooleanNode(writer, nameof(RefineHEICDepthMaps), RefineHEICDepthMaps);
            WriteBooleanNode(writer, nameof(ApplyGainMaps), ApplyGainMaps);
            WriteBooleanNode(writer, nameof(InsertFillerTextAsText), InsertFillerTextAsText);
            WriteBooleanNode(writer, nameof(SmartCopyPaste), SmartCopyPaste);
            WriteBooleanNode(writer, nameof(LoadXmpSidecarMetadata), LoadXmpSidecarMetadata);
            WriteBooleanNode(writer, nameof(SafeStockSearchResultsOnly), SafeStockSearchResultsOnly);
            WriteBooleanNode(writer, nameof(EnableHaptics), EnableHaptics);
            // A null string writes no element at all. Reading that file back never reaches the
            // Language case, so the property keeps what it held; on a new object that is null, so
            // null round-trips as null. A value such as "de" is written and read back as "de".
            if (Language != null) WriteStringNode(writer, nameof(Language), Language);
            if (LensProfilesDir != null) WriteStringNode(writer, nameof(LensProfilesDir), LensProfilesDir);
        }
    }
}
