/*
 * Saves and loads a workspace's window profiles and keyboard shortcuts as XML, either in a folder
 * named after the workspace under the application data directory or in a stream the caller
 * supplies. Window profiles pass through the WndProf mirror classes and XmlSerializer, while
 * shortcuts are written and parsed by hand as Item elements. OverridePath and OverrideName are
 * shared state: the overloads that take a path set them so that GetOutputPath and the shortcut
 * file name are redirected, and they clear them in finally. Most methods catch exceptions and
 * report failure as false or null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Xml;
using System.Xml.Serialization;
using Velmelia.Interop.Persona;
using Velmelia.Windows;
using Velmelia.Windows.UI.Studio;
using Velmelia.Windows.UI.Studio.Controls;

namespace Velmelia.Affinity.Workspaces
{
	partial class WorkspaceSerialiser
	{
		#region Initialisation

		/// <summary>
		/// Every path this class uses is derived from this workspace's AffinityId, IsPersistent and
		/// Version.
		/// </summary>
		public WorkspaceSerialiser(Workspace workspace)
		{
			m_workspace = workspace;
		}

		#endregion

		/// <summary>
		/// When it is non-empty, GetOutputPath uses this folder as given instead of the workspace
		/// directory, for window profile files as well as shortcut files.
		/// </summary>
		protected string OverridePath;
		protected string OverrideName;

		/// <summary>
		/// Attempt to save shortcuts to an overriden Path and FileName
		/// </summary>
		public bool SaveShortcuts(string Path, string FileName)
		{
			// These fields are reset afterwards, so later loads and saves on this instance use
			// the default path and name.
			OverridePath = Path;
			OverrideName = FileName;
			try
			{
				return SaveShortcuts();
			}
			finally
			{
				OverridePath = null;
				OverrideName = null;
			}
		}

		/// <summary>
		/// Attempt to load shortcuts from an overriden Path and FileName
		/// </summary>
		public bool LoadShortcuts(string Path, string FileName)
		{
			// The finally block clears the overrides even when loading throws, so later calls fall
			// back to the default location.
			OverridePath = Path;
			OverrideName = FileName;
			try
			{
				return LoadShortcuts();
			}
			finally
			{
				OverridePath = null;
				OverrideName = null;
			}
		}

		/// <summary>
		/// Attempt to load window profiles and shortcuts
		/// </summary>
		public bool Load()
		{
			// Profiles are loaded before shortcuts, and loading stops at the first failure.
			// LoadWindowProfiles without a stream returns true on every return path, falling back
			// to the default profile.
			if (!LoadWindowProfiles())
				return false;

			if (!LoadShortcuts())
				return false;

			return true;
		}

		/// <summary>
		/// Attempt to save window profiles, shortcuts and the tool pane
		/// </summary>
		public bool Save()
		{
			// The stages run in order and stop at the first false, so a failed shortcut save means
			// nothing later is written.
			if (!SaveShortcuts())
				return false;

			if (!SaveWindowProfiles())
				return false;

			if (!SaveTools())
				return false;

			return true;
		}

		/// <summary>
		/// Attempt to rename Workspace
		/// </summary>
		public bool Rename(string newName)
		{
			// The whole folder is moved from the name taken from AffinityId to newName. Any
			// exception, such as a destination that already exists, yields false.
			string oldpath = GetOutputDirectory();
			string newpath = GetOutputDirectory(newName);
			try
			{
				Directory.Move(oldpath, newpath);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Attempt to delete all Workspace files in workspace directory
		/// </summary>
		public bool Delete()
		{
			// A missing folder also returns false, so false means either that there was nothing to
			// delete or that deletion failed.
			string fullPath = GetOutputDirectory();

			// Remove directory if it exists
			if (!Directory.Exists(fullPath))
				return false;

			try
			{
				Directory.Delete(fullPath, true);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		#region Window Profiles

		/// <summary>
		/// Attempt to Load window layout files
		/// </summary>
        public bool LoadWindowProfiles(Stream stream = null)
        {
			// If stream is not defined then need to check windowprofile at path exists
	        if (stream == null && !File.Exists(GetWindowProfilePath()))
	        {
		        // A missing file is not a failure: the default profile is applied instead.
		        m_workspace.WindowProfile = m_workspace.GetDefaultWindowProfile();
		        return true;
	        }

	        List<WindowProfile> profiles = new List<WindowProfile>();
			// The first profile becomes the active one, and the rest are appended to whatever
			// PresetWindowProfiles already holds. This is the order SaveWindowProfiles writes.
			if (LoadWindowProfiles(ref profiles, stream))
            {
                m_workspace.WindowProfile = profiles[0];
				if (profiles.Count > 1) 
					m_workspace.PresetWindowProfiles.AddRange(profiles.Skip(1));
			}
			else
			{
				// An unreadable or invalid file also falls back to the defaults, and the method
				// still returns true.
				m_workspace.WindowProfile = m_workspace.GetDefaultWindowProfile();
			}
			return true;
	    }
		/// <summary>
		/// Attempt to Load window profile files
		/// </summary>
		public bool LoadWindowProfiles(ref List<WindowProfile> profs, Stream stream)
		{
			try
			{
				var serializer = new XmlSerializer(typeof(WndProfWindowProfiles), WndProfWindowProfiles.Types);
				// XmlReader.Create over a stream with default settings does not close the stream
				// when disposed, so the caller's stream stays open.
				using (XmlReader reader = (stream == null) ? XmlReader.Create(GetWindowProfilePath()) : XmlReader.Create(stream))
				{
					var w = (WndProfWindowProfiles)serializer.Deserialize(reader);

					if (w == null)
						return false;

					// profs is replaced with the list rebuilt against this workspace.
					profs = w.Get(m_workspace);
					if (profs == null)
						return false;
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Attempt to Save window profile files, including possible presets
		/// </summary>
		public bool SaveWindowProfiles(Stream stream = null) 
        {
			// The active profile goes first and the presets follow, the layout LoadWindowProfiles
			// relies on when it takes index 0 as active.
			List<WindowProfile> presets = new List<WindowProfile>();
			presets.Add(m_workspace.WindowProfile);
			presets.AddRange(m_workspace.PresetWindowProfiles);
			return SaveWindowProfiles(presets, stream);
        }

		/// <summary>
		/// Attempt to Save window profile files
		/// </summary>
		public bool SaveWindowProfiles(List<WindowProfile> profiles, Stream stream = null)
		{
			try
			{
				// The root UID is always "Default" and is not read back on load. A workspace
				// without a layout fails here, as a write that fails does.
				var profs = new WndProfWindowProfiles("Default", profiles);
				var serializer = new XmlSerializer(typeof(WndProfWindowProfiles), WndProfWindowProfiles.Types);
				var settings = new XmlWriterSettings { Indent = true, IndentChars = "\t" };
				// With a stream, the default writer settings leave CloseOutput false, so the
				// caller keeps an open stream.
				using (var writer = (stream == null) ? XmlWriter.Create(GetWindowProfilePath(), settings) : XmlWriter.Create(stream, settings))
				{
					serializer.Serialize(writer, profs);
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Attempt to Save a WindowProfile object to a Stream. Used by Presets.
		/// </summary>
		public bool SaveWindowProfile(WindowProfile profile, Stream stream)
		{
			// The conversion runs outside the try, so an exception while building the mirror
			// reaches the caller instead of becoming false.
			WndProfWindowProfile profs = new WndProfWindowProfile(profile);

			try
			{
				// The root written here is a single WindowProfile, not the WindowProfiles wrapper,
				// so LoadWindowProfile reads this output and LoadWindowProfiles does not.
				var serializer = new XmlSerializer(typeof(WndProfWindowProfile), WndProfWindowProfile.Types);
				var settings = new XmlWriterSettings { Indent = true, IndentChars = "\t" };
				using (var writer = XmlWriter.Create(stream, settings))
				{
					serializer.Serialize(writer, profs);
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Attempt to read a WindowProfile object from a Stream
		/// </summary>
		public WindowProfile LoadWindowProfile(Stream stream)
		{
			try
			{
				// The stream is rewound so that one just written by SaveWindowProfile can be read
				// at once. A stream that cannot seek throws here, and the method returns null.
				stream.Position = 0;
				var serializer = new XmlSerializer(typeof(WndProfWindowProfile), WndProfWindowProfile.Types);
				using (XmlReader reader = XmlReader.Create(stream))
				{
					var w = (WndProfWindowProfile)serializer.Deserialize(reader);

					if (w == null)
						return null;
					return w.Get(m_workspace);
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		#endregion

		#region Shortcuts

		/// <summary>
		/// Attempt to Load shortcut files
		/// </summary>
		public bool LoadShortcuts(Stream stream = null)
        {
			// The name stays empty when a stream is given, because only the file path needs it.
			var name = "";
	        if (stream == null)
	        {
		        name = string.IsNullOrEmpty(OverrideName) ? ShortcutsFilename : OverrideName;
		        // A missing shortcuts file counts as success and leaves m_workspace.Shortcuts
		        // unchanged.
		        if (!File.Exists(GetOutputPath(name)))
			        return true;
	        }

	        var shortcuts = new WorkspaceShortcuts();

	        // This starting value is always overwritten from the file's Version attribute inside
	        // the try.
	        int schema = m_workspace.GetShortcutsSchema();

			try
			{
				using (var reader = (stream == null)? CreateXmlReader(name) : CreateXmlReader(stream))
				{
					// The expected layout is a root Workspace element, then a Shortcuts element
					// carrying a Version attribute, then Item children.
					if (reader.MoveToContent() != XmlNodeType.Element || reader.Name != "Workspace")
						return false;

					if (!reader.ReadToDescendant("Shortcuts"))
						return false;

					// A missing or non-numeric Version becomes -1, which makes the file count as
					// older when the current schema is zero or higher.
					string schemaName = reader.HasAttributes? reader.GetAttribute(s_ShortcutsSchemaKey): "";
					if (!int.TryParse(schemaName, out schema))
						schema = -1;

					// A Shortcuts element with no Item children makes the load fail.
					if (!reader.ReadToDescendant("Item"))
						return false;

					do
					{
						var type = reader.GetAttribute("type");
						var keyName = reader.GetAttribute("key");
						var charName = reader.GetAttribute("char");
						var modKeys = reader.GetAttribute("modifierKeys");
						var extended = reader.GetAttribute("extended");
						Key key = Key.None;
						if (!string.IsNullOrEmpty(keyName))
						{
							// An unknown key name makes Enum.Parse throw. The catch turns this
							// into false for the entire file. char.Parse likewise needs exactly
							// one character.
							key = (Key) Enum.Parse(typeof(Key), keyName);
						}
						char theChar = '\0';
						if (!string.IsNullOrEmpty(charName))
						{
							theChar = char.Parse(charName);
						}
						// modifierKeys is required, since a missing attribute makes Enum.Parse
						// throw. Combined flags round-trip: Control|Shift is saved as "Control,
						// Shift" and parses back to both.
						var modifierKeys = (ModifierKeys) Enum.Parse(typeof(ModifierKeys), modKeys);
						bool bExtended = false;
						if (!string.IsNullOrEmpty(extended))
						{
							bExtended = bool.Parse(extended);
						}
						// Four type values are accepted. Any other value aborts the whole load and
						// discards the items read so far.
						if (type == "Command")
						{
							var style = reader.GetAttribute("command");
							var param = reader.GetAttribute("param");
							// The name was written as an assembly-qualified name. A type that no
							// longer resolves is skipped quietly rather than failing the load.
							var styleType = Type.GetType(style);
							if (styleType != null)
							{
								shortcuts.Commands.Add(new WorkspaceCommandShortcut(styleType, param, key, theChar, modifierKeys, bExtended));
							}
						}
						else if (type == "GlobalCommand")
						{
							var style = reader.GetAttribute("command");
							var param = reader.GetAttribute("param");
							var styleType = Type.GetType(style);
							if (styleType != null)
							{
								shortcuts.GlobalCommands.Add(new WorkspaceCommandShortcut(styleType, param, key, theChar, modifierKeys, bExtended));
							}
						}
						else if (type == "ToolType")
						{
							var tool = reader.GetAttribute("tool");
							ToolType tooltype;
							// An unknown tool name, or in the ToolKey case an unknown function
							// name, drops only that item.
							if (Enum.TryParse(tool, out tooltype))
							{
								shortcuts.ToolTypes.Add(new WorkspaceToolTypeShortcut(tooltype, key, theChar, modifierKeys, bExtended));
							}
						}
						else if (type == "ToolKey")
						{
							var tool = reader.GetAttribute("tool");
							ToolType tooltype;
							if (Enum.TryParse(tool, out tooltype))
							{
								var func = reader.GetAttribute("functionEnum");
								FunctionEnum funcType;
								if (Enum.TryParse(func, out funcType))
								{
									shortcuts.ToolKeys.Add(new WorkspaceToolKeyShortcut(tooltype, funcType, key, theChar, modifierKeys, bExtended));
								}
							}
						}
						else
							return false;
					} 
					while (reader.ReadToNextSibling("Item"));
				}
			}
			catch (Exception)
			{
				return false;
			}
			if (shortcuts == null ||
				shortcuts.Commands == null || shortcuts.ToolTypes == null ||
				shortcuts.GlobalCommands == null || shortcuts.ToolKeys == null)
			{
				return false;
			}

			// For a file saved under an older schema, the current defaults are merged into the
			// loaded set.
			if (schema < m_workspace.GetShortcutsSchema())
			{
				shortcuts.Merge(m_workspace.GetDefaultShortcuts());
			}

			// Shortcuts are replaced only after the whole file has parsed, so any earlier failure
			// leaves the existing set in place.
			m_workspace.Shortcuts = shortcuts;

			return true;
		}

		/// <summary>
		/// Attempt to save shortcut files
		/// </summary>
		public bool SaveShortcuts(Stream stream = null)
		{
			// The deltas are computed in both directions. Only when all eight lists are empty does
			// the current set count as matching the defaults.
			WorkspaceShortcuts delta = m_workspace.Shortcuts.CreateDeltas(m_workspace.GetDefaultShortcuts());
			WorkspaceShortcuts inv_delta = m_workspace.GetDefaultShortcuts().CreateDeltas(m_workspace.Shortcuts);

	        // if the stream is null, and no alternative output path is specified, then we should cull the possibility for creating empty shortcut files
			if (stream == null && string.IsNullOrEmpty(OverridePath) &&
				delta.Commands.Count == 0 && delta.ToolTypes.Count == 0 && delta.GlobalCommands.Count == 0 && delta.ToolKeys.Count == 0 &&
			    inv_delta.Commands.Count == 0 && inv_delta.ToolTypes.Count == 0 && inv_delta.GlobalCommands.Count == 0 && inv_delta.ToolKeys.Count == 0)
			{
				// If the shortcuts match the defaults, the default-named file is removed so the
				// next load keeps the defaults. This call sits outside the try, so an I/O error
				// here propagates.
				var deltaFile = GetOutputPath(ShortcutsFilename);
				if (File.Exists(deltaFile))
				{
					File.Delete(deltaFile);
				}
				return true;
			}

			try
			{
				// The emptiness check uses the deltas, but the full current set is written, not
				// just the differences.
				string name = string.IsNullOrEmpty(OverrideName) ? ShortcutsFilename : OverrideName;

				using (var writer = (stream == null)? CreateXmlWriter(name) : CreateXmlWriter(stream))
				{
					writer.WriteStartDocument();
					writer.WriteStartElement("Workspace");
					writer.WriteStartElement("Shortcuts");
					// The current schema number is recorded so that LoadShortcuts can tell whether
					// to merge in newer defaults.
					writer.WriteAttributeString(s_ShortcutsSchemaKey, m_workspace.GetShortcutsSchema().ToString());
					foreach (var shortcut in m_workspace.Shortcuts.GlobalCommands)
					{
						writer.WriteStartElement("Item");
						writer.WriteAttributeString("type", "GlobalCommand");
						// The assembly-qualified name lets Type.GetType resolve the command type
						// on load.
						writer.WriteAttributeString("command", shortcut.CommandType.AssemblyQualifiedName);
						if (shortcut.CommandParameter != null)
						{
							// The parameter is stored through ToString and comes back on load as a
							// string.
							writer.WriteAttributeString("param", shortcut.CommandParameter.ToString());
						}
						if (shortcut.Key != Key.None)
						{
							writer.WriteAttributeString("key", shortcut.Key.ToString());
						}
						if (shortcut.Char != '\0')
						{
							writer.WriteAttributeString("char", shortcut.Char.ToString());
						}
						// This attribute is always written, because LoadShortcuts cannot parse an
						// Item without it.
						writer.WriteAttributeString("modifierKeys", shortcut.ModifierKeys.ToString());
						// The attribute is written only when true, since an absent attribute reads
						// back as false.
						if (shortcut.Extended)
						{
							writer.WriteAttributeString("extended", shortcut.Extended.ToString());
						}
						writer.WriteEndElement();
					}
					// Same layout as the global commands, differing only in the type value.
					foreach (var shortcut in m_workspace.Shortcuts.Commands)
					{
						writer.WriteStartElement("Item");
						writer.WriteAttributeString("type", "Command");
						writer.WriteAttributeString("command", shortcut.CommandType.AssemblyQualifiedName);
						if (shortcut.CommandParameter != null)
						{
							writer.WriteAttributeString("param", shortcut.CommandParameter.ToString());
						}
						if (shortcut.Key != Key.None)
						{
							writer.WriteAttributeString("key", shortcut.Key.ToString());
						}
						if (shortcut.Char != '\0')
						{
							writer.WriteAttributeString("char", shortcut.Char.ToString());
						}
						writer.WriteAttributeString("modifierKeys", shortcut.ModifierKeys.ToString());
						if (shortcut.Extended)
						{
							writer.WriteAttributeString("extended", shortcut.Extended.ToString());
						}
						writer.WriteEndElement();
					}
					// Tool-type items store the tool name and no command or parameter.
					foreach (var shortcut in m_workspace.Shortcuts.ToolTypes)
					{
						writer.WriteStartElement("Item");
						writer.WriteAttributeString("type", "ToolType");
						writer.WriteAttributeString("tool", shortcut.ToolType.ToString());
						if (shortcut.Key != Key.None)
						{
							writer.WriteAttributeString("key", shortcut.Key.ToString());
						}
						if (shortcut.Char != '\0')
						{
							writer.WriteAttributeString("char", shortcut.Char.ToString());
						}
						writer.WriteAttributeString("modifierKeys", shortcut.ModifierKeys.ToString());
						if (shortcut.Extended)
						{
							writer.WriteAttributeString("extended", shortcut.Extended.ToString());
						}
						writer.WriteEndElement();
					}
					// Tool-key items also need functionEnum, and one that fails to parse is
					// dropped on load.
					foreach (var shortcut in m_workspace.Shortcuts.ToolKeys)
					{
						writer.WriteStartElement("Item");
						writer.WriteAttributeString("type", "ToolKey");
						writer.WriteAttributeString("tool", shortcut.ToolType.ToString());
						writer.WriteAttributeString("functionEnum", shortcut.FunctionEnum.ToString());
						if (shortcut.Key != Key.None)
						{
							writer.WriteAttributeString("key", shortcut.Key.ToString());
						}
						if (shortcut.Char != '\0')
						{
							writer.WriteAttributeString("char", shortcut.Char.ToString());
						}
						writer.WriteAttributeString("modifierKeys", shortcut.ModifierKeys.ToString());
						if (shortcut.Extended)
						{
							writer.WriteAttributeString("extended", shortcut.Extended.ToString());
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
		#endregion

		#region XML output

		/// <summary>
		/// CloseInput makes disposing the reader close the file it opened.
		/// </summary>
		private XmlReader CreateXmlReader(string filename)
		{
			var path = GetOutputPath(filename);
			var settings = new XmlReaderSettings
			{
				IgnoreComments = true,
				IgnoreWhitespace = true,
				CloseInput = true,
			};
			return XmlReader.Create(path, settings);
		}

		private XmlWriter CreateXmlWriter(string filename)
		{
			var path = GetOutputPath(filename);
			var settings = new XmlWriterSettings
			{
				Indent = true,
				IndentChars = "\t",
				CloseOutput = true,
			};
			return XmlWriter.Create(path, settings);
		}

		/// <summary>
		/// CloseInput is true here as well, so LoadShortcuts with a stream closes the caller's
		/// stream, unlike the stream writer below.
		/// </summary>
		private XmlReader CreateXmlReader(Stream stream)
		{
			var settings = new XmlReaderSettings
			{
				IgnoreComments = true,
				IgnoreWhitespace = true,
				CloseInput = true,
			};
			return XmlReader.Create(stream, settings);
		}

		/// <summary>
		/// CloseOutput is false so that the caller's stream stays open after a shortcuts save.
		/// </summary>
		private XmlWriter CreateXmlWriter(Stream stream)
		{
			var settings = new XmlWriterSettings
			{
				Indent = true,
				IndentChars = "\t",
				CloseOutput = false,
			};
			return XmlWriter.Create(stream, settings);
		}

		#endregion

		#region Path helper functions

		private string GetOutputDirectory()
		{
			return GetOutputDirectory(m_workspace.AffinityId);
		}

		private string GetOutputDirectory(string workspaceName)
		{
			// For example, a name of "Work" gives the application data directory, then Workspaces,
			// then Work.
			return Path.Combine(Application.Current.ApplicationDataDirectory, s_workspaceFolderName, workspaceName);
		}

		/// <summary>
		/// The folder is created if missing. The method returns null if that fails, and
		/// Path.Combine in GetOutputPath then throws.
		/// </summary>
		private string EnsureOutputDirectory()
		{
			string fullPath = GetOutputDirectory();
			try
			{
				if (!Directory.Exists(fullPath))
				{
					Directory.CreateDirectory(fullPath);
				}
			}
			catch (Exception)
			{
				fullPath = null;
			}

			return fullPath;
		}

		private string GetOutputPath(string filename)
		{
			// An override folder is used as given and is not created.
			string path = string.IsNullOrEmpty(OverridePath)? EnsureOutputDirectory(): OverridePath;
			return Path.Combine(path, filename);
		}

		private string GetWindowProfilePath()
		{
			string name = WindowProfileFilename;
			// A non-persistent workspace with a nonzero Version gets its own file, for example
			// WindowProfile.3.xml for Version 3.
			if (!m_workspace.IsPersistent && m_workspace.Version != 0)
				name = string.Format("WindowProfile.{0}.xml", m_workspace.Version);
			return GetOutputPath(name);
		}

		#endregion

		#region XmlReader helper functions

		/// <summary>
		/// The method returns the text of an element that holds only text, and advances the reader
		/// past the end tag. For example, &lt;a&gt;x&lt;/a&gt; gives "x", while &lt;a/&gt; or mixed
		/// content gives null.
		/// </summary>
		private static string ReadElementString(XmlReader reader)
		{
			if (reader.NodeType != XmlNodeType.Element)
				return null;
			if (!reader.Read() || reader.NodeType != XmlNodeType.Text)
				return null;
			var val = reader.Value;
			if (!reader.Read() || reader.NodeType != XmlNodeType.EndElement)
				return null;

			return val;
		}

		#endregion

		/// <summary>
		/// This is the name of the attribute on the Shortcuts element that holds the schema number.
		/// </summary>
		private static string s_ShortcutsSchemaKey = "Version";
		private static string ShortcutsFilename = "Shortcuts.xml";
		private const string s_workspaceFolderName = "Workspaces";
		private static string WindowProfileFilename = "WindowProfile.xml";

		private Workspace m_workspace;
	}
}
