/*
 * Stores the chosen export format under the "Export" settings name. It is written as the enum
 * member name and parsed back with Enum.Parse.
 */
using Velmelia.Interop.Persona.Export;
using Velmelia.Interop.Persona.Settings;
using System;
using System.Xml;

namespace Velmelia.Affinity.Settings
{
	public class ExportSettings : Velmelia.Interop.Persona.Settings.Settings
	{
		public override string Name { get { return "Export"; } }

		#region Format property

		public ExportFormat? Format { get; set; }

		#endregion

		protected override void ReadNode(XmlReader reader)
		{
			if (reader.Name == "Format")
			{
				string s = ReadStringNode(reader);
				if (string.IsNullOrEmpty(s) == false)
					Format = (ExportFormat) Enum.Parse(typeof (ExportFormat), s);
			}
			else
				base.ReadNode(reader);
		}

		protected override void WriteNodes(XmlWriter writer)
		{
			// When no format is set, the nullable writes an empty string. ReadNode skips that
			// value, so Format stays null after a round trip.
			WriteStringNode(writer, "Format", Format.ToString());
		}
	}
}
