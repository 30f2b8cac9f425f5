using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Velmelia.Affinity.Workspaces
{
	/// <summary>
	/// The user's top toolbar, in Toolbar.xml beside the shortcuts: one Item a toolbar entry, in
	/// order, named by its control type and, for a button, its command type. Reading matches each
	/// against the entries the workspace offers.
	/// </summary>
	partial class WorkspaceSerialiser
	{
		private const string ToolbarFilename = "Toolbar.xml";

		/// <summary>
		/// Writes the workspace's toolbar; false when the file cannot be written.
		/// </summary>
		public bool SaveToolbar()
		{
			try
			{
				using (var writer = CreateXmlWriter(ToolbarFilename))
				{
					writer.WriteStartDocument();
					writer.WriteStartElement("Workspace");
					writer.WriteStartElement("Toolbar");
					writer.WriteAttributeString(s_ShortcutsSchemaKey, m_workspace.GetToolbarsSchema().ToString());
					foreach (WorkspaceToolbarItem item in m_workspace.Toolbar)
					{
						writer.WriteStartElement("Item");
						writer.WriteAttributeString("control", item.ControlType.ToString());
						Type commandType = (item as WorkspaceToolbarButton)?.CommandType;
						if (commandType != null)
						{
							writer.WriteAttributeString("command", commandType.AssemblyQualifiedName);
						}
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
					writer.WriteEndElement();
					writer.WriteEndDocument();
				}
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the saved toolbar: the offered entries (groups' buttons included) that the saved
		/// items name, in the saved order; an item that names no offered entry is left out. Null
		/// when nothing is saved, the file cannot be read, or it was saved under another toolbar
		/// schema, so that the caller keeps the default toolbar.
		/// </summary>
		public List<WorkspaceToolbarItem> LoadToolbar()
		{
			string path = GetOutputPath(ToolbarFilename);
			if (!File.Exists(path))
			{
				return null;
			}

			List<WorkspaceToolbarItem> offered = new List<WorkspaceToolbarItem>();
			AddOffered(m_workspace.GetAvailableToolbar(), offered);

			List<WorkspaceToolbarItem> items = new List<WorkspaceToolbarItem>();
			try
			{
				using (var reader = CreateXmlReader(ToolbarFilename))
				{
					while (reader.Read())
					{
						if (reader.NodeType != XmlNodeType.Element)
						{
							continue;
						}
						if (reader.Name == "Toolbar" && reader.GetAttribute(s_ShortcutsSchemaKey) != m_workspace.GetToolbarsSchema().ToString())
						{
							return null;
						}
						if (reader.Name != "Item")
						{
							continue;
						}

						string control = reader.GetAttribute("control");
						string command = reader.GetAttribute("command");
						WorkspaceToolbarItem item = offered.FirstOrDefault(x => x.ControlType.ToString() == control
							&& (x as WorkspaceToolbarButton)?.CommandType?.AssemblyQualifiedName == command);
						if (item != null)
						{
							items.Add(item);
						}
					}
				}
			}
			catch (Exception)
			{
				return null;
			}
			return items;
		}

		private static void AddOffered(IEnumerable<WorkspaceToolbarItem> items, List<WorkspaceToolbarItem> offered)
		{
			foreach (WorkspaceToolbarItem item in items)
			{
				offered.Add(item);
				AddOffered(item.Children, offered);
			}
		}
	}
}
