using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Reads the elements that XmlWriterUtils writes. A reader is walked the same way at every
    /// level: ReadChildNode moves into the element the reader is on, or on to the next element
    /// beside the one just read, and answers false at the end of the enclosing element. Each
    /// Read...Node reads the element the reader is on and leaves the reader on that element's end
    /// (its end tag, or the element itself when it is empty), so that ReadChildNode can move on.
    /// </summary>
    public static partial class XmlReaderUtils
    {
        private const string SchemaInstanceNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// The empty element that was last read, per reader: an empty element has no end tag, so
        /// this is how ReadChildNode tells a read element from one it has to enter.
        /// </summary>
        private sealed class ReadMark
        {
            public int Depth = -1;
            public string Name;
        }

        private static readonly ConditionalWeakTable<XmlReader, ReadMark> s_marks = new ConditionalWeakTable<XmlReader, ReadMark>();

        private static void MarkRead(XmlReader reader)
        {
            ReadMark mark = s_marks.GetOrCreateValue(reader);
            mark.Depth = reader.Depth;
            mark.Name = reader.Name;
        }

        private static bool IsMarkedRead(XmlReader reader)
        {
            return s_marks.TryGetValue(reader, out ReadMark mark) && mark.Depth == reader.Depth && mark.Name == reader.Name;
        }

        private static void ClearMark(XmlReader reader)
        {
            if (s_marks.TryGetValue(reader, out ReadMark mark))
            {
                mark.Depth = -1;
                mark.Name = null;
            }
        }

        /// <summary>
        /// Moves to the next element below the element the reader is on, or, when the reader is
        /// at the end of an element already read, to the next element after it. False at the end
        /// of the enclosing element (the reader is then on its end tag) or of the input.
        /// </summary>
        public static bool ReadChildNode(XmlReader reader)
        {
            if (reader.NodeType == XmlNodeType.Element && !IsMarkedRead(reader))
            {
                // An element not yet read: its children are wanted.
                if (reader.IsEmptyElement)
                {
                    MarkRead(reader);
                    return false;
                }
            }
            ClearMark(reader);
            return MoveToNextElement(reader);
        }

        /// <summary>
        /// Moves from the end of the element just read to the next element beside it; false at
        /// the end of the enclosing element.
        /// </summary>
        public static bool ReadSiblingNode(XmlReader reader)
        {
            ClearMark(reader);
            return MoveToNextElement(reader);
        }

        private static bool MoveToNextElement(XmlReader reader)
        {
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    return true;
                }
                if (reader.NodeType == XmlNodeType.EndElement)
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Passes over the element the reader is on, with everything in it.
        /// </summary>
        public static void ReadNode(XmlReader reader)
        {
            if (reader.NodeType != XmlNodeType.Element)
            {
                return;
            }
            if (reader.IsEmptyElement)
            {
                MarkRead(reader);
                return;
            }
            int depth = reader.Depth;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement && reader.Depth == depth)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// The text of the element the reader is on; an empty element gives an empty string.
        /// Elements inside it are passed over.
        /// </summary>
        public static string ReadStringNode(XmlReader reader)
        {
            if (reader.IsEmptyElement)
            {
                MarkRead(reader);
                return string.Empty;
            }
            StringBuilder text = new StringBuilder();
            int depth = reader.Depth;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement && reader.Depth == depth)
                {
                    break;
                }
                if (reader.Depth == depth + 1 && (reader.NodeType == XmlNodeType.Text || reader.NodeType == XmlNodeType.CDATA || reader.NodeType == XmlNodeType.SignificantWhitespace || reader.NodeType == XmlNodeType.Whitespace))
                {
                    text.Append(reader.Value);
                }
            }
            return text.ToString();
        }

        public static bool ReadBooleanNode(XmlReader reader)
        {
            return XmlConvert.ToBoolean(ReadStringNode(reader).Trim());
        }

        public static int ReadIntegerNode(XmlReader reader)
        {
            return XmlConvert.ToInt32(ReadStringNode(reader).Trim());
        }

        public static double ReadDoubleNode(XmlReader reader)
        {
            return XmlConvert.ToDouble(ReadStringNode(reader).Trim());
        }

        /// <summary>
        /// A size written as Width and Height elements; a part that is missing reads as 0.
        /// </summary>
        public static Size ReadSizeNode(XmlReader reader)
        {
            double width = 0;
            double height = 0;
            if (ReadChildNode(reader))
            {
                do
                {
                    if (reader.Name == "Width")
                        width = ReadDoubleNode(reader);
                    else if (reader.Name == "Height")
                        height = ReadDoubleNode(reader);
                    else
                        ReadNode(reader);
                } while (ReadChildNode(reader));
            }
            return new Size(width, height);
        }

        /// <summary>
        /// A point written as X and Y elements; a part that is missing reads as 0.
        /// </summary>
        public static Point ReadPointNode(XmlReader reader)
        {
            double x = 0;
            double y = 0;
            if (ReadChildNode(reader))
            {
                do
                {
                    if (reader.Name == "X")
                        x = ReadDoubleNode(reader);
                    else if (reader.Name == "Y")
                        y = ReadDoubleNode(reader);
                    else
                        ReadNode(reader);
                } while (ReadChildNode(reader));
            }
            return new Point(x, y);
        }

        /// <summary>
        /// A rectangle written as X, Y, Width and Height elements; a part that is missing reads
        /// as 0.
        /// </summary>
        public static Rect ReadRectNode(XmlReader reader)
        {
            double x = 0;
            double y = 0;
            double width = 0;
            double height = 0;
            if (ReadChildNode(reader))
            {
                do
                {
                    switch (reader.Name)
                    {
                        case "X": x = ReadDoubleNode(reader); break;
                        case "Y": y = ReadDoubleNode(reader); break;
                        case "Width": width = ReadDoubleNode(reader); break;
                        case "Height": height = ReadDoubleNode(reader); break;
                        default: ReadNode(reader); break;
                    }
                } while (ReadChildNode(reader));
            }
            return new Rect(x, y, width, height);
        }

        /// <summary>
        /// Whether the element the reader is on was written for a null value.
        /// </summary>
        private static bool ReadNil(XmlReader reader)
        {
            if (reader.GetAttribute("nil", SchemaInstanceNamespace) == "true")
            {
                ReadNode(reader);
                return true;
            }
            return false;
        }

        public static string ReadNullableStringNode(XmlReader reader)
        {
            return ReadNil(reader) ? null : ReadStringNode(reader);
        }

        public static bool? ReadNullableBooleanNode(XmlReader reader)
        {
            return ReadNil(reader) ? (bool?)null : ReadBooleanNode(reader);
        }

        public static int? ReadNullableIntegerNode(XmlReader reader)
        {
            return ReadNil(reader) ? (int?)null : ReadIntegerNode(reader);
        }

        public static double? ReadNullableDoubleNode(XmlReader reader)
        {
            return ReadNil(reader) ? (double?)null : ReadDoubleNode(reader);
        }

        public static DateTime? ReadNullableDateTimeNode(XmlReader reader)
        {
            return ReadNil(reader) ? (DateTime?)null : XmlConvert.ToDateTime(ReadStringNode(reader).Trim(), XmlDateTimeSerializationMode.RoundtripKind);
        }

        /// <summary>
        /// An object written with its type's name and its XmlSerializer form; null when it was
        /// written as null or its type is not found.
        /// </summary>
        public static object ReadObjectNode(XmlReader reader)
        {
            if (ReadNil(reader))
            {
                return null;
            }
            Type type = Type.GetType(reader.GetAttribute("type") ?? string.Empty, false);
            if (type == null || reader.IsEmptyElement)
            {
                ReadNode(reader);
                return null;
            }
            object value = null;
            using (XmlReader subtree = reader.ReadSubtree())
            {
                subtree.Read();
                if (MoveToNextElement(subtree))
                {
                    value = new XmlSerializer(type).Deserialize(subtree);
                }
            }
            // Disposing the subtree leaves the reader on the element's end tag.
            return value;
        }

        /// <summary>
        /// The strings of a list element, in order.
        /// </summary>
        public static List<string> ReadStringList(XmlReader reader)
        {
            return ReadStringCollection<List<string>>(reader);
        }

        public static TCollection ReadStringCollection<TCollection>(XmlReader reader)
            where TCollection : ICollection<string>, new()
        {
            TCollection collection = new TCollection();
            if (ReadChildNode(reader))
            {
                do
                {
                    collection.Add(ReadStringNode(reader));
                } while (ReadChildNode(reader));
            }
            return collection;
        }

        public static List<int> ReadIntegerList(XmlReader reader)
        {
            List<int> list = new List<int>();
            if (ReadChildNode(reader))
            {
                do
                {
                    list.Add(ReadIntegerNode(reader));
                } while (ReadChildNode(reader));
            }
            return list;
        }
    }
}
