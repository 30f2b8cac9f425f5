/*
 * Holds the remembered choices for new documents as nullable values and round-trips them through
 * XML. These cover type, colour format and profile, preset, units, resolutions, size, margins,
 * transparency, lock, anchor, rescale and resample modes, and page-layout flags. WriteNodes emits
 * one element per setting, named exactly after its property. ReadNode maps each of those names
 * back to the same property and hands any other element to the base class. Each value type uses
 * the matching nullable integer, double or boolean helper of the base Settings class, so the read
 * helper and the write helper for a setting always agree on its type.
 */
using Velmelia.Interop.Persona.Settings;
using System;
using System.Xml;
namespace Velmelia.Affinity.Settings
{
    /// <summary>
    /// The attribute covers every instance field, so renaming, retyping or removing a field changes
    /// this type's binary serialized form, independently of the XML element names.
    /// </summary>
    [Serializable]
    public class DocumentSettings : Velmelia.Interop.Persona.Settings.Settings, IDocumentSettings
    {
        #region Fields
        /// <summary>
        /// Integer settings hold codes whose meaning belongs to the code that consumes them; this
        /// class stores whatever it is given without range checks.
        /// </summary>
        private int? _defaultDocumentSize;
        private int? _newDocType;
        private int? _newDocColourFormat;
        private int? _newDocColourProfile;
        private int? _newDocPreset;
        private int? _newDocUnitType;
        /// <summary>
        /// Resolutions and page size are stored as given, with no unit conversion, rounding or
        /// bounds check here.
        /// </summary>
        private double? _newDocDPI;
        private double? _newDocViewDPI;
        private double? _newDocWidth;
        private double? _newDocHeight;
        /// <summary>
        /// The four margin values are separate from NewDocHasMargins, so remembered margins survive
        /// while that flag is false or null.
        /// </summary>
        private double? _newDocMarginLeft;
        private double? _newDocMarginTop;
        private double? _newDocMarginRight;
        private double? _newDocMarginBottom;
        /// <summary>
        /// Three-state flags, where null keeps "never chosen" apart from an explicit false.
        /// </summary>
        private bool? _newDocHasMargins;
        private bool? _newDocTransparent;
        private bool? _newDocLock;
        /// <summary>
        /// Anchor, rescale and resample are further integer codes, stored and serialized like the
        /// ones above.
        /// </summary>
        private int? _newDocAnchor;
        private int? _newDocRescale;
        private int? _newDocResample;
        #endregion
        #region Properties
        /// <summary>
        /// Each accessor passes the value straight to its field, with no validation, clamping or
        /// change handling of its own.
        /// </summary>
        public int? DefaultDocumentSize
        {
            get { return _defaultDocumentSize; }
            set { _defaultDocumentSize = value; }
        }
        public int? NewDocType
        {
            get { return _newDocType; }
            set { _newDocType = value; }
        }
        public int? NewDocColourFormat
        {
            get { return _newDocColourFormat; }
            set { _newDocColourFormat = value; }
        }
        public int? NewDocColourProfile
        {
            get { return _newDocColourProfile; }
            set { _newDocColourProfile = value; }
        }
        public int? NewDocPreset
        {
            get { return _newDocPreset; }
            set { _newDocPreset = value; }
        }
        public int? NewDocUnitType
        {
            get { return _newDocUnitType; }
            set { _newDocUnitType = value; }
        }
        /// <summary>
        /// Double-valued settings start here; they are read and written with the nullable double
        /// helpers rather than the integer ones.
        /// </summary>
        public double? NewDocDPI
        {
            get { return _newDocDPI; }
            set { _newDocDPI = value; }
        }
        public double? NewDocViewDPI
        {
            get { return _newDocViewDPI; }
            set { _newDocViewDPI = value; }
        }
        public double? NewDocWidth
        {
            get { return _newDocWidth; }
            set { _newDocWidth = value; }
        }
        public double? NewDocHeight
        {
            get { return _newDocHeight; }
            set { _newDocHeight = value; }
        }
        public double? NewDocMarginLeft
        {
            get { return _newDocMarginLeft; }
            set { _newDocMarginLeft = value; }
        }
        public double? NewDocMarginTop
        {
            get { return _newDocMarginTop; }
            set { _newDocMarginTop = value; }
        }
        public double? NewDocMarginRight
        {
            get { return _newDocMarginRight; }
            set { _newDocMarginRight = value; }
        }
        public double? NewDocMarginBottom
        {
            get { return _newDocMarginBottom; }
            set { _newDocMarginBottom = value; }
        }
        /// <summary>
        /// Boolean settings use the nullable boolean helpers, so null, true and false are all
        /// distinct.
        /// </summary>
        public bool? NewDocHasMargins
        {
            get { return _newDocHasMargins; }
            set { _newDocHasMargins = value; }
        }
        public bool? NewDocTransparent
        {
            get { return _newDocTransparent; }
            set { _newDocTransparent = value; }
        }
        public bool? NewDocLock
        {
            get { return _newDocLock; }
            set { _newDocLock = value; }
        }
        public int? NewDocAnchor
        {
            get { return _newDocAnchor; }
            set { _newDocAnchor = value; }
        }
        public int? NewDocRescale
        {
            get { return _newDocRescale; }
            set { _newDocRescale = value; }
        }
        public int? NewDocResample
        {
            get { return _newDocResample; }
            set { _newDocResample = value; }
        }
        /// <summary>
        /// These three page-layout flags have no explicit field but are serialized the same way as
        /// the properties above.
        /// </summary>
        public bool? NewDocFacingPages { get; set; }
        public bool? NewDocStartOnDoubleSpread { get; set; }
        public bool? NewDocVerticalPageStack { get; set; }
        /// <summary>
        /// A fixed group name handed to the base Settings class; it is the same for every instance.
        /// </summary>
        public override string Name
        {
            get
            {
                return "Document";
            }
        }
        #endregion
        #region Overrides
        /// <summary>
        /// Called once per element the base class encounters, and it dispatches on the element name
        /// with exact, case-sensitive string comparison. For example, an element named NewDocDPI is
        /// read by ReadNullableDoubleNode into NewDocDPI, while a name spelled NewDocDpi matches no
        /// branch and goes to base.ReadNode.
        /// </summary>
        protected override void ReadNode(XmlReader reader)
        {
            // Each branch reads with the helper for its property's type; pairing a double property
            // with the integer reader would not compile, because int? does not convert implicitly
            // to double?.
            if (reader.Name == "DefaultDocumentSize")
            {
                DefaultDocumentSize = ReadNullableIntegerNode(reader);
            }
            else if (reader.Name == "NewDocType")
            {
                NewDocType = ReadNullableIntegerNode(reader);
            }
            else if (reader.Name == "NewDocColourFormat")
            {
                NewDocColourFormat = ReadNullableIntegerNode(reader);
            }
            else if (reader.Name == "NewDocColourProfile")
            {
                NewDocColourProfile = ReadNullableIntegerNode(reader);
            }
            else if (reader.Name == "NewDocPreset")
            {
                NewDocPreset = ReadNullableIntegerNode(reader);
            }
            else if (reader.Name == "NewDocUnitType")
            {
                NewDocUnitType = ReadNullableIntegerNode(reader);
            }
            else if (reader.Name == "NewDocDPI")
            {
                // The double group: DPI, view DPI, width, height and the four margins.
                NewDocDPI = ReadNullableDoubleNode(reader);
            }
            else if (reader.Name == "NewDocViewDPI")
            {
                NewDocViewDPI = ReadNullableDoubleNode(reader);
            }
            else if (reader.Name == "NewDocWidth")
            {
                NewDocWidth = ReadNullableDoubleNode(reader);
            }
            else if (reader.Name == "NewDocHeight")
            {
                NewDocHeight = ReadNullableDoubleNode(reader);
            }
            else if (reader.Name == "NewDocMarginLeft")
            {
                NewDocMarginLeft = ReadNullableDoubleNode(reader);
            }
            else if (reader.Name == "NewDocMarginTop")
            {
                NewDocMarginTop = ReadNullableDoubleNode(reader);
            }
            else if (reader.Name == "NewDocMarginRight")
            {
                NewDocMarginRight = ReadNullableDoubleNode(reader);
            }
            else if (reader.Name == "NewDocMarginBottom")
            {
                NewDocMarginBottom = ReadNullableDoubleNode(reader);
            }
            else if (reader.Name == "NewDocHasMargins")
            {
                // The boolean group that follows covers margins, transparency and lock, read as
                // nullable so an absent value stays distinct from false.
                NewDocHasMargins = ReadNullableBooleanNode(reader);
            }
            else if (reader.Name == "NewDocTransparent")
            {
                NewDocTransparent = ReadNullableBooleanNode(reader);
            }
            else if (reader.Name == "NewDocLock")
            {
                NewDocLock = ReadNullableBooleanNode(reader);
            }
            else if (reader.Name == "NewDocAnchor")
            {
                // Anchor, rescale and resample return to the integer reader after the boolean
                // group.
                NewDocAnchor = ReadNullableIntegerNode(reader);
            }
            else if (reader.Name == "NewDocRescale")
            {
                NewDocRescale = ReadNullableIntegerNode(reader);
            }
            else if (reader.Name == "NewDocResample")
            {
                NewDocResample = ReadNullableIntegerNode(reader);
            }
            else if (reader.Name == "NewDocFacingPages")
            {
                // The page-layout flags read into the auto-properties just like the field-backed
                // ones.
                NewDocFacingPages = ReadNullableBooleanNode(reader);
            }
            else if (reader.Name == "NewDocStartOnDoubleSpread")
            {
                NewDocStartOnDoubleSpread = ReadNullableBooleanNode(reader);
            }
            else if (reader.Name == "NewDocVerticalPageStack")
            {
                NewDocVerticalPageStack = ReadNullableBooleanNode(reader);
            }
            else
            {
                // Any name not matched above is left to the base implementation, so a new setting
                // needs its own branch before this one to be read here.
                base.ReadNode(reader);
            }
        }
        /// <summary>
        /// Writes every setting on each save, in a fixed order. Every name string here must equal
        /// the one tested in ReadNode, or the value will be saved but never read back into its
        /// property.
        /// </summary>
        protected override void WriteNodes(XmlWriter writer)
        {
            // The write order follows the field order; ReadNode matches elements by name, so the
            // order only shapes the XML layout.
            WriteNullableIntegerNode(writer, "DefaultDocumentSize", DefaultDocumentSize);
            WriteNullableIntegerNode(writer, "NewDocType", NewDocType);
            WriteNullableIntegerNode(writer, "NewDocColourFormat", NewDocColourFormat);
            WriteNullableIntegerNode(writer, "NewDocColourProfile", NewDocColourProfile);
            WriteNullableIntegerNode(writer, "NewDocPreset", NewDocPreset);
            WriteNullableIntegerNode(writer, "NewDocUnitType", NewDocUnitType);
            WriteNullableDoubleNode(writer, "NewDocDPI", NewDocDPI);
            WriteNullableDoubleNode(writer, "NewDocViewDPI", NewDocViewDPI);
            WriteNullableDoubleNode(writer, "NewDocWidth", NewDocWidth);
            WriteNullableDoubleNode(writer, "NewDocHeight", NewDocHeight);
            WriteNullableDoubleNode(writer, "NewDocMarginLeft", NewDocMarginLeft);
            WriteNullableDoubleNode(writer, "NewDocMarginTop", NewDocMarginTop);
            WriteNullableDoubleNode(writer, "NewDocMarginRight", NewDocMarginRight);
            WriteNullableDoubleNode(writer, "NewDocMarginBottom", NewDocMarginBottom);
            WriteNullableBooleanNode(writer, "NewDocHasMargins", NewDocHasMargins);
            WriteNullableBooleanNode(writer, "NewDocTransparent", NewDocTransparent);
            WriteNullableBooleanNode(writer, "NewDocLock", NewDocLock);
            WriteNullableIntegerNode(writer, "NewDocAnchor", NewDocAnchor);
            WriteNullableIntegerNode(writer, "NewDocRescale", NewDocRescale);
            WriteNullableIntegerNode(writer, "NewDocResample", NewDocResample);
            // Adding a setting needs three matching pieces: a property, a ReadNode branch and a
            // line here with the same element name.
            WriteNullableBooleanNode(writer, "NewDocFacingPages", NewDocFacingPages);
            WriteNullableBooleanNode(writer, "NewDocStartOnDoubleSpread", NewDocStartOnDoubleSpread);
            WriteNullableBooleanNode(writer, "NewDocVerticalPageStack", NewDocVerticalPageStack);
        }
        #endregion
    }
}
