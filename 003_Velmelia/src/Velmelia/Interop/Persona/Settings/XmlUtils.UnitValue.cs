/*
 * Reads and writes a UnitValue as an element holding a Value child and a UnitType child, with the
 * unit type stored as its integer value.
 */
using System.Xml;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Settings
{
    public static partial class XmlReaderUtils
    {
        /// <summary>
        /// A unit value written as its Value and its UnitType (by number).
        /// </summary>
        public static UnitValue ReadUnitValueNode(XmlReader reader)
        {
            // Parts that are not found keep these starting values, so an empty element reads as 0
            // in default(UnitType); children can come in any order, and unknown ones are passed
            // over.
            double value = 0;
            UnitType unitType = default(UnitType);
            if (ReadChildNode(reader))
            {
                do
                {
                    if (reader.Name == "Value")
                        value = ReadDoubleNode(reader);
                    else if (reader.Name == "UnitType")
                        unitType = (UnitType)ReadIntegerNode(reader);
                    else
                        ReadNode(reader);
                } while (ReadChildNode(reader));
            }
            return new UnitValue(value, unitType);
        }
    }

    public static partial class XmlWriterUtils
    {
        public static void WriteUnitValueNode(XmlWriter writer, string name, UnitValue value)
        {
            writer.WriteStartElement(name);
            WriteDoubleNode(writer, "Value", value.Value);
            // ReadUnitValueNode casts this integer form back to UnitType.
            WriteIntegerNode(writer, "UnitType", (int)value.UnitType);
            writer.WriteEndElement();
        }
    }
}
