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
	/// against the entries the workspace offers. The user's tool pane, in Tools.xml: one Item a
	/// tool pane entry, in order, named by its id.
	/// </summary>
	partial class WorkspaceSerialiser
	{
		private const string ToolbarFilename = "Toolbar.xml";

		/// <summary>
		/// Writes the workspace's toolbar; false when the file cannot be written.
		/// </summary>
		public bool SaveToolbar()
		{
			return WriteFile(ToolbarFilename, writer =>
			{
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
			});
		}

		/// <summary>
		/// Writes one XML file of the workspace's folder; false when it cannot be written.
		/// </summary>
		private bool WriteFile(string filename, Action<XmlWriter> write)
		{
			try
			{
				using (var writer = CreateXmlWriter(filename))
				{
					writer.WriteStartDocument();
					write(writer);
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

		private const string ToolsFilename = "Tools.xml";

		/// <summary>
		/// Writes the workspace's tool pane, its ids first brought in line with its entries (which
		/// the tools customisation drops tools in); false when the file cannot be written.
		/// </summary>
		public bool SaveTools()
		{
			m_workspace.ToolPane.Sync();
			return WriteFile(ToolsFilename, writer =>
			{
				writer.WriteStartElement("Tools");
				writer.WriteAttributeString(s_ShortcutsSchemaKey, m_workspace.GetToolsSchema().ToString());
				foreach (WorkspaceToolPaneItemId id in m_workspace.ToolPane.Ids)
				{
					writer.WriteElementString("Item", id.ToString());
				}
				writer.WriteEndElement();
			});
		}

		/// <summary>
		/// Reads the saved tool pane: the ids of its entries in the saved order (an unknown name is
		/// left out). A pane saved under an older tools schema is brought up to date by the
		/// workspace. Null when nothing is saved or the file cannot be read, so that the caller
		/// keeps the default tools.
		/// </summary>
		public List<WorkspaceToolPaneItemId> LoadTools()
		{
			if (!File.Exists(GetOutputPath(ToolsFilename)))
			{
				return null;
			}

			List<WorkspaceToolPaneItemId> ids = new List<WorkspaceToolPaneItemId>();
			int version = 0;
			try
			{
				using (var reader = CreateXmlReader(ToolsFilename))
				{
					while (!reader.EOF)
					{
						if (reader.NodeType == XmlNodeType.Element && reader.Name == "Item")
						{
							// Reading the content moves past the item, onto the next node.
							if (Enum.TryParse(reader.ReadElementContentAsString(), out WorkspaceToolPaneItemId id))
							{
								ids.Add(id);
							}
							continue;
						}
						if (reader.NodeType == XmlNodeType.Element && reader.Name == "Tools")
						{
							int.TryParse(reader.GetAttribute(s_ShortcutsSchemaKey), out version);
						}
						reader.Read();
					}
				}
			}
			catch (Exception)
			{
				return null;
			}

			if (version != m_workspace.GetToolsSchema())
			{
				List<WorkspaceToolPaneControl> controls = WorkspaceToolPaneControlFactory.Create(ids, m_workspace).Where(control => control != null).ToList();
				if (m_workspace.OnToolsSchemaChanged(controls, version))
				{
					ids = controls.Select(control => control.Id).ToList();
				}
			}
			return ids;
		}
	}
}
