/*
 * Stores brand kit panel preferences under the settings name "BrandKit", loading them from XML
 * element by element and writing them back. Unknown elements go to XmlReaderUtils.ReadNode, and
 * vector-layer expansion stays nullable so its default is only resolved when read.
 */
using Velmelia.Interop.Persona.Data;
using System.Windows;
using System.Xml;

namespace Velmelia.Interop.Persona.Settings
{
	public class BrandKitSettings : Settings
	{
		bool m_listMode = false;
		bool m_showLabels = false;

		// Defaults to true if this is the first time loading
		bool? m_expandVectorLayers = null;

		public BrandKitSettings() { }

		public override string Name
		{
			get { return "BrandKit"; }
		}

		public virtual bool ListMode
		{
			get { return m_listMode; }
			set
			{
				if (m_listMode != value)
				{
					m_listMode = value;
					OnPropertyChanged("ListMode");
				}
			}
		}

		public virtual bool ShowLabels
		{
			get { return m_showLabels; }
			set
			{
				if (m_showLabels != value)
				{
					m_showLabels = value;
					OnPropertyChanged("ShowLabels");
				}
			}
		}

		/// <summary>
		/// Whether to have vector layers expanded so that their
		/// colours can immediately be edited
		/// </summary>
		public bool ExpandVectorLayers
		{
			// Unlike the other two properties, this setter raises no PropertyChanged.
			get { return m_expandVectorLayers ?? true; }
			set { m_expandVectorLayers = value; }
		}

		protected override void ReadNode(XmlReader reader)
		{
			bool? retBoolValue;
			if (reader.Name == "ListMode")
			{
				// Loaded values go straight to the fields, so reading settings raises no
				// property-change notifications.
				m_listMode = ReadBooleanNode(reader);
			}
			else if (reader.Name == "ShowLabels")
			{
				m_showLabels = ReadBooleanNode(reader);
			}
			else if (reader.Name == "ExpandVectorLayers")
			{
				retBoolValue = ReadNullableBooleanNode(reader);
				m_expandVectorLayers = retBoolValue;
			}
			else
				XmlReaderUtils.ReadNode(reader);
		}

		protected override void WriteNodes(XmlWriter writer)
		{
			WriteBooleanNode(writer, "ListMode", ListMode);
			WriteBooleanNode(writer, "ShowLabels", ShowLabels);
			// The raw nullable field is written rather than the property, which would turn an
			// unset null into true.
			WriteNullableBooleanNode(writer, "ExpandVectorLayers", m_expandVectorLayers);
		}
	}
}
