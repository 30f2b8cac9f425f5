using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Velmelia.Interop.Persona.Settings
{
    public static partial class XmlWriterUtils
    {
        /// <summary>
        /// Writes the list element <paramref name="name"/>, written even when the list is empty or
        /// null, holding each item in its XmlSerializer form, under the element name of its type.
        /// </summary>
        public static void WriteEnumList<T>(XmlWriter writer, string name, IEnumerable<T> list)
        {
            writer.WriteStartElement(name);
            if (list != null)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add(string.Empty, string.Empty);
                foreach (T item in list)
                {
                    serializer.Serialize(writer, item, namespaces);
                }
            }
            writer.WriteEndElement();
        }
    }
}
