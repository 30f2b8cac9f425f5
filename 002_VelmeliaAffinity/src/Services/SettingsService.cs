using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Affinity.Services
{
    /// <summary>
    /// Holds one object of each settings class, made when it is first asked for, and keeps each in
    /// its own file (the settings' file name) in the application's settings folder; shared
    /// settings, which every product reads, are kept in a folder beside the application's. A
    /// settings object read from its file is IsLoaded, so the defaults are given only to those that
    /// were not.
    /// </summary>
    public class SettingsService : ISettingsService
    {
        private readonly List<ISettings> m_settings = new List<ISettings>();
        private string m_directory;
        private string m_sharedDirectory;
        private bool m_loaded;
        private bool m_servicesInitialised;

        public event EventHandler<SharedSettingsChangedEventArgs> SharedSettingsChanged;

        /// <summary>
        /// The folders are those of the running application, found when the settings are loaded.
        /// </summary>
        public SettingsService()
        {
        }

        public SettingsService(string directory, string sharedDirectory)
        {
            m_directory = directory;
            m_sharedDirectory = sharedDirectory;
        }

        /// <summary>
        /// The running application's data folder; a service given its folders never asks for it.
        /// </summary>
        private static string ApplicationDataDirectory => Velmelia.Interop.Persona.Application.Current.ApplicationDataDirectory;

        private string Directory
        {
            get
            {
                if (m_directory == null)
                {
                    m_directory = Path.Combine(ApplicationDataDirectory, "Settings");
                }
                return m_directory;
            }
        }

        private string SharedDirectory
        {
            get
            {
                if (m_sharedDirectory == null)
                {
                    m_sharedDirectory = Path.Combine(Path.GetDirectoryName(ApplicationDataDirectory), "Shared", "Settings");
                }
                return m_sharedDirectory;
            }
        }

        /// <summary>
        /// The settings object of type T (a class or an interface of one). It is made the first
        /// time, read from its file when the settings have been loaded already, and told that the
        /// services exist when they do.
        /// </summary>
        public T GetSettings<T>() where T : class, ISettings
        {
            T settings = m_settings.OfType<T>().FirstOrDefault();
            if (settings != null)
            {
                return settings;
            }
            settings = (T)Activator.CreateInstance(FindSettingsType(typeof(T)));
            m_settings.Add(settings);
            if (m_loaded)
            {
                LoadFile(settings);
            }
            if (m_servicesInitialised)
            {
                OnServicesInitialised(settings);
            }
            return settings;
        }

        /// <summary>
        /// The type itself when it can be made, else the first class of the program that can be
        /// made and is one; the assembly of the asked type is searched first.
        /// </summary>
        private static Type FindSettingsType(Type type)
        {
            if (IsMakeable(type))
            {
                return type;
            }
            IEnumerable<Assembly> assemblies = new[] { type.Assembly }.Concat(AppDomain.CurrentDomain.GetAssemblies().Where(a => a != type.Assembly));
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                Type found = types.FirstOrDefault(t => type.IsAssignableFrom(t) && IsMakeable(t));
                if (found != null)
                {
                    return found;
                }
            }
            throw new InvalidOperationException("No settings class is a " + type.FullName);
        }

        private static bool IsMakeable(Type type)
        {
            return type.IsClass && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null;
        }

        /// <summary>
        /// Reads every settings object made so far from its file; those made later are read as
        /// they are made.
        /// </summary>
        public void Load()
        {
            m_loaded = true;
            foreach (ISettings settings in m_settings.ToList())
            {
                LoadFile(settings);
            }
        }

        private void LoadFile(ISettings settings)
        {
            string path = GetPath(settings);
            if (!File.Exists(path))
            {
                return;
            }
            try
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings
                {
                    IgnoreComments = true,
                    IgnoreWhitespace = true,
                    CloseInput = true
                };
                using (XmlReader reader = XmlReader.Create(path, readerSettings))
                {
                    if (settings.Load(reader))
                    {
                        settings.PostLoad();
                    }
                }
            }
            catch (Exception e) when (e is XmlException || e is IOException || e is FormatException || e is OverflowException || e is ArgumentException || e is InvalidOperationException)
            {
                // A damaged file (or a value in it that can't be read) counts as none: the
                // settings are given their defaults.
                settings.IsLoaded = false;
            }
        }

        public void Save()
        {
            foreach (ISettings settings in m_settings.ToList())
            {
                Save(settings);
            }
        }

        public void Save(ISettings settings)
        {
            string path = GetPath(settings);
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(path));
            settings.PreSave();
            XmlWriterSettings writerSettings = new XmlWriterSettings { Indent = true, CloseOutput = true };
            using (XmlWriter writer = XmlWriter.Create(path, writerSettings))
            {
                writer.WriteStartDocument();
                settings.Save(writer);
                writer.WriteEndDocument();
            }
            if (settings is SharedSettings)
            {
                SharedSettingsChanged?.Invoke(this, new SharedSettingsChangedEventArgs(settings.Name));
            }
        }

        /// <summary>
        /// Back to the defaults: every settings object is made anew, unloaded, and the defaults are
        /// given again by whoever asks for them.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < m_settings.Count; i++)
            {
                m_settings[i] = (ISettings)Activator.CreateInstance(m_settings[i].GetType());
                if (m_servicesInitialised)
                {
                    OnServicesInitialised(m_settings[i]);
                }
            }
        }

        /// <summary>
        /// Settings whose work needs other services do it now; those made later do it as they are
        /// made.
        /// </summary>
        public void OnServicesInitialised()
        {
            m_servicesInitialised = true;
            foreach (ISettings settings in m_settings.ToList())
            {
                OnServicesInitialised(settings);
            }
        }

        private static void OnServicesInitialised(ISettings settings)
        {
            (settings as Velmelia.Interop.Persona.Settings.Settings)?.OnServicesInitialised();
        }

        private string GetPath(ISettings settings)
        {
            string directory = settings is SharedSettings ? SharedDirectory : Directory;
            string fileName = settings is Velmelia.Interop.Persona.Settings.Settings named ? named.GetFilename() : settings.Name + ".xml";
            return Path.Combine(directory, fileName);
        }
    }
}
