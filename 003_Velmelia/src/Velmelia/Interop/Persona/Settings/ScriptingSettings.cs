/*
 * Holds the scripting preferences and keeps them in step with the engine and the saved XML.
 * ScriptingEnabled and AllowCodeGenerationFromStrings are read from the engine through the partial
 * SPScriptingSettings methods, while their setters also keep a field copy for saving. The default
 * permission flags and the root list live only in fields and are pushed with ApplyToController and
 * ApplyRootsToController. ReadNode fills only fields. PostLoad replays them to the engine, but
 * only once OnServicesInitialised has set m_initialised. Each CanEdit property except
 * CanEditScriptingEnabled also requires the engine to report scripting as enabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Velmelia.Interop.Persona.Settings
{
    public partial class ScriptingSettings : Settings
    {
        /// <summary>
        /// Gates the permission setters and PostLoad. It stays false until OnServicesInitialised,
        /// so earlier writes only change fields.
        /// </summary>
        bool m_initialised = false;
        /// <summary>
        /// The getter never reads this field; it is what WriteNodes saves and what PostLoad sends
        /// back to the engine.
        /// </summary>
        bool m_scriptingEnabled = false;
        bool m_allowFileSystem = false;
        bool m_allowNetwork = false;
        bool m_allowGenAI = false;
        bool m_allowCodeGenerationFromStrings = false;
        /// <summary>
        /// ReadNode replaces this instance rather than filling it, so Roots returns a different
        /// collection after a Folders element is read.
        /// </summary>
        ObservableCollection<string> m_roots = new ObservableCollection<string>();

        public override string Name => "ScriptingPreferences";

        // The engine's half, answered beside the class's other engine half.
        private partial bool SPScriptingSettings_get_ScriptingEnabled();

        private partial void SPScriptingSettings_set_ScriptingEnabled(bool value);

        /// <summary>
        /// These CanEdit queries give only the engine's per-item answer; the public CanEdit
        /// properties combine them with the enabled state.
        /// </summary>
        private partial bool SPScriptingSettings_get_CanEditScriptingEnabled();

        private partial bool SPScriptingSettings_get_CanEditDefaultPermissions();

        private partial bool SPScriptingSettings_get_AllowCodeGenerationFromStrings();

        private partial void SPScriptingSettings_set_AllowCodeGenerationFromStrings(bool value);

        private partial bool SPScriptingSettings_get_CanEditAllowCodeGenerationFromStrings();

        private partial bool SPScriptingSettings_get_CanEditRoots();

        public bool ScriptingEnabled
        {
            get => SPScriptingSettings_get_ScriptingEnabled();
            // The field is set first so a later save matches. The three dependent CanEdit
            // properties are notified because each reads the enabled state.
            set
            {
                m_scriptingEnabled = value;

                SPScriptingSettings_set_ScriptingEnabled(value);

                OnPropertyChanged(nameof(ScriptingEnabled));
                OnPropertyChanged(nameof(CanEditDefaultPermissions));
                OnPropertyChanged(nameof(CanEditAllowCodeGenerationFromStrings));
                OnPropertyChanged(nameof(CanEditRoots));
            }
        }

        public bool CanEditScriptingEnabled => SPScriptingSettings_get_CanEditScriptingEnabled();

        /// <summary>
        /// Default permissions are editable only when scripting is enabled and native code allows editing them.
        /// </summary>
        public bool CanEditDefaultPermissions => SPScriptingSettings_get_ScriptingEnabled() && SPScriptingSettings_get_CanEditDefaultPermissions();

        public bool DefaultAllowFileSystem
        {
            get => m_allowFileSystem;
            set
            {
                m_allowFileSystem = value;
                OnPropertyChanged(nameof(DefaultAllowFileSystem));

                // Before initialisation only the field and the notification change; PostLoad
                // applies the value later.
                if (m_initialised)
                    ApplyToController();
            }
        }

        public bool DefaultAllowNetwork
        {
            get => m_allowNetwork;
            set
            {
                m_allowNetwork = value;
                OnPropertyChanged(nameof(DefaultAllowNetwork));

                if (m_initialised)
                    ApplyToController();
            }
        }

        public bool DefaultAllowGenAI
        {
            get => m_allowGenAI;
            set
            {
                m_allowGenAI = value;
                OnPropertyChanged(nameof(DefaultAllowGenAI));

                if (m_initialised)
                    ApplyToController();
            }
        }

        public bool AllowCodeGenerationFromStrings
        {
            get => SPScriptingSettings_get_AllowCodeGenerationFromStrings();
            // Unlike the default permission setters, this setter writes to the engine whatever the
            // state of m_initialised.
            set
            {
                m_allowCodeGenerationFromStrings = value;

                SPScriptingSettings_set_AllowCodeGenerationFromStrings(value);

                OnPropertyChanged(nameof(AllowCodeGenerationFromStrings));
            }
        }

        public bool CanEditAllowCodeGenerationFromStrings => SPScriptingSettings_get_ScriptingEnabled() && SPScriptingSettings_get_CanEditAllowCodeGenerationFromStrings();

        public virtual ObservableCollection<string> Roots => m_roots;

        public bool CanEditRoots => SPScriptingSettings_get_ScriptingEnabled() && SPScriptingSettings_get_CanEditRoots();

        /// <summary>
        /// Null, empty and already-present paths are ignored, so no engine update happens. Contains
        /// uses the default ordinal comparer, so "Scripts" and "scripts" are both kept.
        /// </summary>
        public void AddRoot(string path)
        {
            if (!string.IsNullOrEmpty(path) && !m_roots.Contains(path))
            {
                m_roots.Add(path);
                ApplyRootsToController();
            }
        }

        public void RemoveRoot(string path)
        {
            // A null path returns before Remove is tried; the engine is updated only when an entry
            // was actually removed.
            if (path == null)
                return;

            if(m_roots.Remove(path))
            {
                ApplyRootsToController();
            }
        }

        public override void PostLoad()
        {
            // Values read before initialisation stay in the fields until OnServicesInitialised
            // calls this again; then they reach the engine.
            if (!m_initialised)
                return;

            // Assigning through the setters pushes each field value to the engine and raises its
            // change notifications.
            ScriptingEnabled = m_scriptingEnabled;
            AllowCodeGenerationFromStrings = m_allowCodeGenerationFromStrings;
            ApplyToController();
            ApplyRootsToController();
        }

        public override void OnServicesInitialised()
        {
            // The flag must be set before PostLoad, or PostLoad would return without applying
            // anything.
            m_initialised = true;
            PostLoad();
        }

        /// <summary>
        /// Each recognised element sets only its field; unrecognised element names go to
        /// XmlReaderUtils.ReadNode. The element names must match those in WriteNodes for saved
        /// settings to load back.
        /// </summary>
        protected override void ReadNode(System.Xml.XmlReader reader)
        {
            const string scriptingEnabledNode = "ScriptingEnabled";
            const string allowFileSystemNode = "DefaultAllowFileSystem";
            const string allowNetworkNode = "DefaultAllowNetwork";
            const string allowGenAINode = "DefaultAllowGenAI";
            const string allowCodeGenerationFromStringsNode = "AllowCodeGenerationFromStrings";
            const string foldersNode = "Folders";

            if (reader.Name == scriptingEnabledNode)
                m_scriptingEnabled = ReadBooleanNode(reader);
            else if (reader.Name == allowFileSystemNode)
                m_allowFileSystem = ReadBooleanNode(reader);
            else if(reader.Name == allowNetworkNode)
                m_allowNetwork = ReadBooleanNode(reader);
            else if (reader.Name == allowGenAINode)
                m_allowGenAI = ReadBooleanNode(reader);
            else if (reader.Name == allowCodeGenerationFromStringsNode)
                m_allowCodeGenerationFromStrings = ReadBooleanNode(reader);
            else if (reader.Name == foldersNode)
                m_roots = ReadStringCollection<ObservableCollection<string>>(reader);
            else
                XmlReaderUtils.ReadNode(reader);
        }

        /// <summary>
        /// Saves the field copies rather than asking the engine, so both engine-backed values are
        /// written as last set or loaded.
        /// </summary>
        protected override void WriteNodes(System.Xml.XmlWriter writer)
        {
            const string scriptingEnabledNode = "ScriptingEnabled";
            const string allowFileSystemNode = "DefaultAllowFileSystem";
            const string allowNetworkNode = "DefaultAllowNetwork";
            const string allowGenAINode = "DefaultAllowGenAI";
            const string allowCodeGenerationFromStringsNode = "AllowCodeGenerationFromStrings";
            const string foldersNode = "Folders";

            WriteBooleanNode(writer, scriptingEnabledNode, m_scriptingEnabled);
            WriteBooleanNode(writer, allowFileSystemNode, m_allowFileSystem);
            WriteBooleanNode(writer, allowNetworkNode, m_allowNetwork);
            WriteBooleanNode(writer, allowGenAINode, m_allowGenAI);
            WriteBooleanNode(writer, allowCodeGenerationFromStringsNode, m_allowCodeGenerationFromStrings);
            WriteStringList(writer, foldersNode, m_roots);
        }
    }
}
