using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Velmelia.Interop.Persona.Settings
{
    public static partial class XmlReaderUtils
    {
        /// <summary>
        /// The items of the list element <paramref name="listName"/> that the reader is on, in
        /// order: each child element <paramref name="itemName"/> is one item in its XmlSerializer
        /// form; other children are passed over. A reader on another element gives an empty list
        /// and passes over that element.
        /// </summary>
        public static List<T> ReadEnumList<T>(XmlReader reader, string listName, string itemName)
        {
            List<T> list = new List<T>();
            if (reader.Name != listName)
            {
                ReadNode(reader);
                return list;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(itemName));
            if (ReadChildNode(reader))
            {
                do
                {
                    if (reader.Name != itemName)
                    {
                        ReadNode(reader);
                        continue;
                    }
                    bool isEmpty = reader.IsEmptyElement;
                    using (XmlReader subtree = reader.ReadSubtree())
                    {
                        subtree.MoveToContent();
                        list.Add((T)serializer.Deserialize(subtree));
                    }
                    // Closing the subtree leaves the reader on the item's end tag, or on the item
                    // itself when it is empty, which is then marked as read.
                    if (isEmpty)
                    {
                        MarkRead(reader);
                    }
                } while (ReadChildNode(reader));
            }
            return list;
        }
    }
}
