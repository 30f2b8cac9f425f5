/*
 * Writes each kind of settings value as one named XML element, in the shapes XmlReaderUtils reads
 * back. Scalars become element text through XmlConvert; sizes, points, rectangles, unit values and
 * lists become an element with named children; objects carry their assembly-qualified type name
 * and their XmlSerializer form. Each helper writes a whole element, start to end, before it
 * returns, so callers can nest calls inside their own start and end elements.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Writes settings values as elements that XmlReaderUtils reads back. Numbers, booleans and
    /// dates are written in the invariant XML forms, so a file reads the same in every culture.
    /// A null value is written as an empty element marked xsi:nil.
    /// </summary>
    public static partial class XmlWriterUtils
    {
        /// <summary>
        /// The reader looks up the nil attribute by this same namespace and local name, so the
        /// prefix the writer picks for it does not matter.
        /// </summary>
        private const string SchemaInstanceNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        public static void WriteStringNode(XmlWriter writer, string name, string value)
        {
            // Null is written as empty text, so it reads back as an empty string, not null;
            // WriteNullableStringNode keeps the two apart.
            writer.WriteElementString(name, value ?? string.Empty);
        }

        public static void WriteBooleanNode(XmlWriter writer, string name, bool value)
        {
            writer.WriteElementString(name, XmlConvert.ToString(value));
        }

        public static void WriteIntegerNode(XmlWriter writer, string name, int value)
        {
            writer.WriteElementString(name, XmlConvert.ToString(value));
        }

        public static void WriteDoubleNode(XmlWriter writer, string name, double value)
        {
            writer.WriteElementString(name, XmlConvert.ToString(value));
        }

        public static void WriteSizeNode(XmlWriter writer, string name, Size value)
        {
            writer.WriteStartElement(name);
            // Width and Height are the child names ReadSizeNode matches; a child it does not find
            // reads as 0.
            WriteDoubleNode(writer, "Width", value.Width);
            WriteDoubleNode(writer, "Height", value.Height);
            writer.WriteEndElement();
        }

        public static void WritePointNode(XmlWriter writer, string name, Point value)
        {
            writer.WriteStartElement(name);
            WriteDoubleNode(writer, "X", value.X);
            WriteDoubleNode(writer, "Y", value.Y);
            writer.WriteEndElement();
        }

        public static void WriteRectNode(XmlWriter writer, string name, Rect value)
        {
            writer.WriteStartElement(name);
            WriteDoubleNode(writer, "X", value.X);
            WriteDoubleNode(writer, "Y", value.Y);
            WriteDoubleNode(writer, "Width", value.Width);
            WriteDoubleNode(writer, "Height", value.Height);
            writer.WriteEndElement();
        }

        private static void WriteNilNode(XmlWriter writer, string name)
        {
            writer.WriteStartElement(name);
            writer.WriteAttributeString("nil", SchemaInstanceNamespace, "true");
            writer.WriteEndElement();
        }

        public static void WriteNullableStringNode(XmlWriter writer, string name, string value)
        {
            if (value == null)
                WriteNilNode(writer, name);
            else
                WriteStringNode(writer, name, value);
        }

        public static void WriteNullableBooleanNode(XmlWriter writer, string name, bool? value)
        {
            if (value.HasValue)
                WriteBooleanNode(writer, name, value.Value);
            else
                WriteNilNode(writer, name);
        }

        public static void WriteNullableIntegerNode(XmlWriter writer, string name, int? value)
        {
            if (value.HasValue)
                WriteIntegerNode(writer, name, value.Value);
            else
                WriteNilNode(writer, name);
        }

        public static void WriteNullableDoubleNode(XmlWriter writer, string name, double? value)
        {
            if (value.HasValue)
                WriteDoubleNode(writer, name, value.Value);
            else
                WriteNilNode(writer, name);
        }

        public static void WriteNullableDateTimeNode(XmlWriter writer, string name, DateTime? value)
        {
            // RoundtripKind keeps the DateTime's Kind in the text: a UTC value ends in Z, a local
            // one carries its offset, and an unspecified one has neither. The reader parses with
            // the same mode.
            if (value.HasValue)
                writer.WriteElementString(name, XmlConvert.ToString(value.Value, XmlDateTimeSerializationMode.RoundtripKind));
            else
                WriteNilNode(writer, name);
        }

        /// <summary>
        /// Writes the object's type name as an attribute and the object in its XmlSerializer
        /// form inside the element.
        /// </summary>
        public static void WriteObjectNode(XmlWriter writer, string name, object value)
        {
            if (value == null)
            {
                WriteNilNode(writer, name);
                return;
            }
            // The runtime type is recorded, not the declared one, so a derived object is written
            // and read back as itself.
            Type type = value.GetType();
            writer.WriteStartElement(name);
            // The assembly-qualified name lets Type.GetType find the type when reading; if the
            // type cannot be found by that name, ReadObjectNode passes over the element and
            // returns null.
            writer.WriteAttributeString("type", type.AssemblyQualifiedName);
            // XmlSerializer writes the object under its own root element inside this one; the
            // reader enters the element and deserializes that first child.
            new XmlSerializer(type).Serialize(writer, value);
            writer.WriteEndElement();
        }

        public static void WriteStringList(XmlWriter writer, string name, IEnumerable<string> list)
        {
            writer.WriteStartElement(name);
            // A null list is written as an empty element, so it reads back as an empty list rather
            // than null.
            if (list != null)
            {
                foreach (string item in list)
                {
                    // ReadStringCollection takes each child as an item without checking its name.
                    WriteStringNode(writer, "string", item);
                }
            }
            writer.WriteEndElement();
        }

        public static void WriteIntegerList(XmlWriter writer, string name, List<int> list)
        {
            writer.WriteStartElement(name);
            if (list != null)
            {
                foreach (int item in list)
                {
                    WriteIntegerNode(writer, "int", item);
                }
            }
            writer.WriteEndElement();
        }
    }
}
