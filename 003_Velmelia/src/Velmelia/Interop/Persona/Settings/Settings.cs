using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;
using Velmelia.Interop.Persona.Units;

using RectD = System.Windows.Rect;

namespace Velmelia.Interop.Persona.Settings
{
    /// <summary>
    /// Settings is the base class for all of Designer's internal settings.
    /// </summary>
    [Serializable()]
    public abstract class Settings : ISettings, INotifyPropertyChanged
    {
        /// <summary>
        /// Marked XmlIgnore so XmlSerializer leaves it out. The flag lives only in memory and is
        /// false on every new instance.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsLoaded
        {
            get 
            { 
                return isLoaded; 
            }
            set 
            { 
                isLoaded = value; 
            }
        }

        /// <summary>
        /// GetFilename uses this as the base of the file name, so changing it changes the file name
        /// returned.
        /// </summary>
        public abstract string Name
        { 
            get; 
        }

        /// <summary>
        /// Save declares this as the xsi prefix on the Settings element. The xsi:type attribute
        /// written there depends on that prefix.
        /// </summary>
        protected string xsiNs = "http://www.w3.org/2001/XMLSchema-instance";
        /// <summary>
        /// Save declares this as the xsd prefix, next to xsi.
        /// </summary>
        protected string xsdNs = "http://www.w3.org/2001/XMLSchema";

        #region Save/Load behaviour

        /// <summary>
        /// Empty hook for derived settings. Save in this class never calls it.
        /// </summary>
        public virtual void PreSave()
        {
        }

        /// <summary>
        /// Empty hook for derived settings. Nothing in this class calls it.
        /// </summary>
        public virtual void PostLoad()
        {
        }

        /// <summary>
        /// Empty hook for derived settings. Nothing in this class calls it.
        /// </summary>
        public virtual void OnServicesInitialised()
        {
        }

        /// <summary>
        /// Writes one Settings element that holds the namespace declarations, an xsi:type naming
        /// the runtime class, and whatever WriteNodes adds. An override of WriteNodes must leave
        /// the writer at the depth it found it, or the end element closes the wrong element.
        /// </summary>
        public virtual void Save(XmlWriter writer)
        {
            // Start Setting
            writer.WriteStartElement("Settings");

            // Declare the namespace types properly
            writer.WriteAttributeString("xmlns", "xsi", null, this.xsiNs);
            // Both prefixes are declared before xsi:type is written. That lets the attribute pass
            // a null namespace and still resolve through the xsi prefix.
            writer.WriteAttributeString("xmlns", "xsd", null, this.xsdNs);

            // GetType() yields the runtime subclass, not Settings. ToString gives its
            // namespace-qualified name, so class Foo in namespace A.B is written as "A.B.Foo", and
            // a nested class as "A.B.Outer+Foo". Renaming or moving a subclass changes this string
            // for later saves.
            string type = this.GetType().ToString();

            // Add the type attribute - essential for reading back in
            writer.WriteAttributeString("xsi", "type", null, type); 

            // Write the sub nodes
            WriteNodes(writer);

            // Close Setting
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the Settings element that Save wrote, the reader being on it or before it: each
        /// element inside goes to ReadNode. Answers false, and loads nothing, when there is no
        /// element to read.
        /// </summary>
        public virtual bool Load(XmlReader reader)
        {
            if (reader.MoveToContent() != XmlNodeType.Element)
            {
                return false;
            }
            if (XmlReaderUtils.ReadChildNode(reader))
            {
                do
                {
                    ReadNode(reader);
                } while (XmlReaderUtils.ReadChildNode(reader));
            }
            IsLoaded = true;
            return true;
        }

        /// <summary>
        /// No directory is added. A Name of "General" gives "General.xml". A null Name gives
        /// ".xml", because concatenating null adds nothing.
        /// </summary>
        public virtual string GetFilename()
        {
            const string extension = ".xml";
            return Name + extension;
        }
        #endregion

        #region Property Changed Notification

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The ?. reads the handler only once. With no subscribers nothing happens, and an
        /// unsubscribe on another thread between the check and the call cannot cause a null call.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Sets the field and tells of the change, only when the value differs.
        /// </summary>
        protected void SetValue<T>(ref T field, T value, string propertyName)
        {
            if (!System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                OnPropertyChanged(propertyName);
            }
        }

        #endregion
        
        #region Reading

        /// <summary>
        /// The default hands the node to XmlReaderUtils and keeps nothing from it. Derived settings
        /// override this to pick out their own elements.
        /// </summary>
        protected virtual void ReadNode(XmlReader reader)
        {
            XmlReaderUtils.ReadNode(reader);
        }

        protected bool ReadChildNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadChildNode(reader);
        }

        protected bool ReadSiblingNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadSiblingNode(reader);
        }

        protected string ReadStringNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadStringNode(reader);
        }

        protected bool ReadBooleanNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadBooleanNode(reader);
        }

        protected int ReadIntegerNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadIntegerNode(reader);
        }

        protected double ReadDoubleNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadDoubleNode(reader);
        }

        protected Size ReadSizeNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadSizeNode(reader);
        }

        protected Point ReadPointNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadPointNode(reader);
        }

        protected Rect ReadRectNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadRectNode(reader);
        }

        /// <summary>
        /// Builds the colour from child elements named R, G, B and A, in any order. A component
        /// with no element stays 0. An element with no children gives an all-zero colour, never
        /// null.
        /// </summary>
        protected RGBColourSetting ReadRGBColourSettingNode(XmlReader reader)
        {
            RGBColourSetting colour = new RGBColourSetting();
            if(XmlReaderUtils.ReadChildNode(reader))
            {
                do
                {
                    // Names compare case-sensitively, so an element named "r" matches no component
                    // and sets nothing.
                    if(reader.Name == "R")
                    {
                        int r = XmlReaderUtils.ReadIntegerNode(reader);
                        // The int is narrowed to a byte. In an unchecked context, out-of-range
                        // values wrap: 256 becomes 0, 300 becomes 44 and -1 becomes 255.
                        colour.Red = (byte)r;
                    }
                    else if(reader.Name == "G")
                    {
                        int g = XmlReaderUtils.ReadIntegerNode(reader);
                        colour.Green = (byte)g;
                    }
                    else if(reader.Name == "B")
                    {
                        int b = XmlReaderUtils.ReadIntegerNode(reader);
                        colour.Blue = (byte)b;
                    }
                    else if(reader.Name == "A")
                    {
                        int a = XmlReaderUtils.ReadIntegerNode(reader);
                        colour.Alpha = (byte)a;
                    }
                }while(XmlReaderUtils.ReadChildNode(reader));
            }

            return colour;
        }

        /// <summary>
        /// Reads the next node from the XML stream as a UnitValue.
        /// </summary>
        /// <param name="reader">The reader that is loading this object.</param>
        /// <returns>The loaded UnitValue.</returns>
        protected UnitValue ReadUnitValueNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadUnitValueNode(reader);
        }

        /// <summary>
        /// Reads the next node from the XML stream as a nullable string.
        /// </summary>
        /// <param name="reader">The reader from which to read the node.</param>
        /// <returns>The loaded nullable string.</returns>
        protected string ReadNullableStringNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadNullableStringNode(reader);
        }

        /// <summary>
        /// Reads the next node from the XML stream as a nullable boolean.
        /// </summary>
        /// <param name="reader">The reader from which to read the node.</param>
        /// <returns>The loaded nullable boolean.</returns>
        protected bool? ReadNullableBooleanNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadNullableBooleanNode(reader);
        }

        /// <summary>
        /// Reads the next node from the XML stream as a nullable integer.
        /// </summary>
        /// <param name="reader">The reader from which to read the node.</param>
        /// <returns>The loaded nullable integer.</returns>
        protected int? ReadNullableIntegerNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadNullableIntegerNode(reader);
        }

        /// <summary>
        /// Reads the next node from the XML stream as a nullable double.
        /// </summary>
        /// <param name="reader">The reader from which to read the node.</param>
        /// <returns>The loaded nullable double.</returns>
        protected double? ReadNullableDoubleNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadNullableDoubleNode(reader);
        }

        /// <summary>
        /// Reads the next node from the XML stream as a nullable DateTime.
        /// </summary>
        /// <param name="reader">The reader from which to read the node.</param>
        /// <returns>The loaded nullable DateTime.</returns>
        protected DateTime? ReadNullableDateTimeNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadNullableDateTimeNode(reader);
        }


        /// <summary>
        /// Reads the next node from the XML stream as an object.
        /// </summary>
        /// <param name="reader">The reader from which to read the node.</param>
        /// <returns>The loaded object.</returns>        
        protected object ReadObjectNode(XmlReader reader)
        {
            return XmlReaderUtils.ReadObjectNode(reader);
        }


        /// <summary>
        /// Reads the next node from the XML stream as a list of strings.
        /// </summary>
        /// <param name="reader">The reader from which to read the node.</param>
        /// <returns>The loaded list.</returns>
        protected List<string> ReadStringList(XmlReader reader)
        {
            return XmlReaderUtils.ReadStringList(reader);
        }

        /// <summary>
        /// Reads the next node from the XML stream as a collection of strings.
        /// </summary>
        /// <typeparam name="TCollection">The type of collection to read.</typeparam>
        /// <param name="reader">The reader from which to read the node.</param>
        /// <returns>The loaded collection.</returns>
        protected TCollection ReadStringCollection<TCollection>(XmlReader reader)
            where TCollection : ICollection<string>, new()
        {
            return XmlReaderUtils.ReadStringCollection<TCollection>(reader);
        }


        /// <summary>
        /// Reads the next node from the XML stream as a list of integers.
        /// </summary>
        /// <param name="reader">The reader from which to read the node.</param>
        /// <returns>The loaded list.</returns>
        protected List<int> ReadIntegerList(XmlReader reader)
        {
            return XmlReaderUtils.ReadIntegerList(reader);
        }

        /// <summary>
        /// Reads the list element the reader is on as a list of items, each in its XmlSerializer
        /// form under the element name <paramref name="itemName"/>.
        /// </summary>
        protected List<T> ReadEnumList<T>(XmlReader reader, string listName, string itemName)
        {
            return XmlReaderUtils.ReadEnumList<T>(reader, listName, itemName);
        }

        #endregion

        #region Writing

        /// <summary>
        /// Save calls this inside the open Settings element, so anything written here becomes its
        /// child. The default writes nothing, which saves an empty Settings element.
        /// </summary>
        protected virtual void WriteNodes(XmlWriter writer)
        {
        }

        protected void WriteStringNode(XmlWriter writer, string name, string value)
        {
            XmlWriterUtils.WriteStringNode(writer, name, value);
        }

        protected void WriteBooleanNode(XmlWriter writer, string name, bool value)
        {
            XmlWriterUtils.WriteBooleanNode(writer, name, value);
        }

        protected void WriteIntegerNode(XmlWriter writer, string name, int value)
        {
            XmlWriterUtils.WriteIntegerNode(writer, name, value);
        }

        protected void WriteDoubleNode(XmlWriter writer, string name, double value)
        {
            XmlWriterUtils.WriteDoubleNode(writer, name, value);
        }

        protected void WriteSizeNode(XmlWriter writer, string name, Size value)
        {
            XmlWriterUtils.WriteSizeNode(writer, name, value);
        }

        protected void WritePointNode(XmlWriter writer, string name, Point value)
        {
            XmlWriterUtils.WritePointNode(writer, name, value);
        }

        protected void WriteRectNode(XmlWriter writer, string name, RectD value)
        {
            XmlWriterUtils.WriteRectNode(writer, name, value);
        }

        /// <summary>
        /// A null colour writes no element at all, so on reading the node is missing rather than
        /// empty.
        /// </summary>
        protected void WriteRGBColourSettingNode(XmlWriter writer, string name, RGBColourSetting value)
        {
            if(value != null)
            {
                writer.WriteStartElement(name);
                // Channels are written as integers 0 to 255 in R, G, B, A order. These names match
                // what ReadRGBColourSettingNode looks for.
                XmlWriterUtils.WriteIntegerNode(writer, "R", value.Red);
                XmlWriterUtils.WriteIntegerNode(writer, "G", value.Green);
                XmlWriterUtils.WriteIntegerNode(writer, "B", value.Blue);
                XmlWriterUtils.WriteIntegerNode(writer, "A", value.Alpha);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes a <see cref="Velmelia.Interop.Persona.Units.UnitValue"/> node to the XML stream.
        /// </summary>
        /// <param name="writer">The writer to which to write the node.</param>
        /// <param name="name">The name of the node to write.</param>
        /// <param name="value">The value to write.</param>
        protected void WriteUnitValueNode(XmlWriter writer, string name, UnitValue value)
        {
            XmlWriterUtils.WriteUnitValueNode(writer, name, value);
        }

        /// <summary>
        /// Writes a nullable string node to the XML stream.
        /// </summary>
        /// <param name="writer">The writer to which to write the node.</param>
        /// <param name="name">The name of the node to write.</param>
        /// <param name="value">The value to write.</param>
        protected void WriteNullableStringNode(XmlWriter writer, string name, string value)
        {
            XmlWriterUtils.WriteNullableStringNode(writer, name, value);
        }

        /// <summary>
        /// Writes a nullable boolean node to the XML stream.
        /// </summary>
        /// <param name="writer">The writer to which to write the node.</param>
        /// <param name="name">The name of the node to write.</param>
        /// <param name="value">The value to write.</param>
        protected void WriteNullableBooleanNode(XmlWriter writer, string name, bool? value)
        {
            XmlWriterUtils.WriteNullableBooleanNode(writer, name, value);
        }

        /// <summary>
        /// Writes a nullable integer node to the XML stream.
        /// </summary>
        /// <param name="writer">The writer to which to write the node.</param>
        /// <param name="name">The name of the node to write.</param>
        /// <param name="value">The value to write.</param>
        protected void WriteNullableIntegerNode(XmlWriter writer, string name, int? value)
        {
            XmlWriterUtils.WriteNullableIntegerNode(writer, name, value);
        }

        /// <summary>
        /// Writes a nullable double node to the XML stream.
        /// </summary>
        /// <param name="writer">The writer to which to write the node.</param>
        /// <param name="name">The name of the node to write.</param>
        /// <param name="value">The value to write.</param>
        protected void WriteNullableDoubleNode(XmlWriter writer, string name, double? value)
        {
            XmlWriterUtils.WriteNullableDoubleNode(writer, name, value);
        }

        /// <summary>
        /// Writes a nullable DateTime node to the XML stream.
        /// </summary>
        /// <param name="writer">The writer to which to write the node.</param>
        /// <param name="name">The name of the node to write.</param>
        /// <param name="value">The value to write.</param>
        protected void WriteNullableDateTimeNode(XmlWriter writer, string name, DateTime? value)
        {
            XmlWriterUtils.WriteNullableDateTimeNode(writer, name, value);
        }


        /// <summary>
        /// Writes an object node to the XML stream.
        /// </summary>
        /// <param name="writer">The writer to which to write the node.</param>
        /// <param name="name">The name of the node to write.</param>
        /// <param name="value">The value to write.</param>
        protected void WriteObjectNode(XmlWriter writer, string name, object value)
        {
            XmlWriterUtils.WriteObjectNode(writer, name, value);
        }
        /// <summary>
        /// Writes a list of strings to an Xml stream.
        /// </summary>
        /// <param name="writer">The writer used to write the list.</param>
        /// <param name="name">The name of the list.</param>
        /// <param name="list">The list to be written.</param>
        protected void WriteStringList(XmlWriter writer, string name, IEnumerable<string> list)
        {
            XmlWriterUtils.WriteStringList(writer, name, list);
        }


        /// <summary>
        /// Writes a list of ints to an Xml stream.
        /// </summary>
        /// <param name="writer">The writer used to write the list.</param>
        /// <param name="name">The name of the list.</param>
        /// <param name="list">The list to be written.</param>
        protected void WriteIntegerList(XmlWriter writer, string name, List<int> list)
        {
            XmlWriterUtils.WriteIntegerList(writer, name, list);
        }

        /// <summary>
        /// Writes a list of items, each in its XmlSerializer form, to an Xml stream.
        /// </summary>
        protected void WriteEnumList<T>(XmlWriter writer, string name, IEnumerable<T> list)
        {
            XmlWriterUtils.WriteEnumList(writer, name, list);
        }

        #endregion

        #region Helper Classes

        /// <summary>
        /// Plain public byte fields. A new instance is all zeros, which is also what the reader
        /// leaves in any channel it does not find.
        /// </summary>
        [Serializable()]
        public class RGBColourSetting
        {
            public byte Red;
            public byte Green;
            public byte Blue;
            public byte Alpha;

            /// <summary>
            /// Converts from a raster pixel to an RGB colour setting
            /// </summary>
            /// <param name="pixel">The raster pixel to convert</param>
            /// <returns>An RGB colour setting</returns>
            unsafe public static RGBColourSetting FromRasterPixel(Raster.RasterPixel* pixel)
            {
                // pixel is dereferenced without a check, so it must point at a valid RasterPixel.
                RGBColourSetting settings = new RGBColourSetting();
                settings.Red = *pixel->R();
                settings.Green = *pixel->G();
                settings.Blue = *pixel->B();
                settings.Alpha = *pixel->A();

                return settings;
            }

            /// <summary>
            /// Converts an RGB colour setting to a raster pixel.
            /// </summary>
            /// <param name="pixel">A raster pixel to update.</param>
            /// <returns>A raster pixel</returns>
            unsafe public Raster.RasterPixel* ToRasterPixel(Raster.RasterPixel* 
            pixel)
            {
                *pixel = new Raster.RasterPixel();
                *pixel->R() = this.Red;
                *pixel->G() = this.Green;
                *pixel->B() = this.Blue;
                *pixel->A() = this.Alpha;

                // Returns the same pointer that was passed in. The pixel was first overwritten
                // with a new RasterPixel, so anything it held besides these four channels is reset
                // to its default.
                return pixel;
            }
        }

        #endregion

        bool isLoaded;
    }
}
