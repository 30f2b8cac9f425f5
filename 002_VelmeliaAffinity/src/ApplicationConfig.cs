using System;
using System.IO;
using System.Xml;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Affinity
{
    /// <summary>
    /// Holds name and text pairs read from Config.xml in the application data folder. Values are
    /// empty until Load succeeds.
    /// </summary>
    public class ApplicationConfig
    {
        // Dictionary of key value pairs
        private System.Collections.Generic.Dictionary<string, string> m_dictionary = 
            new System.Collections.Generic.Dictionary<string, string>();
        
        // Filename
        private static string Filename = "Config.xml";

        public bool Load()
        {
            string fullPath = System.IO.Path.Combine(Application.Current.ApplicationDataDirectory, Filename);

            if (!System.IO.File.Exists(fullPath))
                return false;

            // Clearing happens only once the file exists, so a missing file leaves earlier values
            // in place. Any later failure leaves the dictionary empty or partly filled.
            m_dictionary.Clear();

            try
            {
                // We need to set CloseInput to true in the XmlReaderSettings or we leave the file
                // locked. It's the only way to get the settings set using XmlReader.Create.
                {
                    var settings = new System.Xml.XmlReaderSettings()
                    {
                        IgnoreComments = true,
                        IgnoreWhitespace = true,
                        CloseInput = true
                    };

                    using (XmlReader xmlReader = System.Xml.XmlReader.Create(fullPath, settings))
                    {
                        // The root element must be named Config; any other root returns false
                        // after the dictionary was already cleared.
                        if (xmlReader.MoveToContent() != System.Xml.XmlNodeType.Element ||
                            xmlReader.Name != "Config")
                        {
                            return false;
                        }

                        while (XmlReaderUtils.ReadChildNode(xmlReader))
                        {
                            var name = xmlReader.Name;

                            if (!String.IsNullOrEmpty(name))
                            {
                                var outputString = XmlReaderUtils.ReadStringNode(xmlReader);

                                // Empty values are never stored, so GetString gives the default
                                // for them.
                                if (!String.IsNullOrEmpty(outputString))
                                    m_dictionary.Add(name, outputString);
                            }
                            else
                            {
                                XmlReaderUtils.ReadNode(xmlReader);
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // We assume we've failed if for any reason, the build throws an exception
                return false;
            }

            return true;
        }

        //------------------------------------------------------------------------------
        // Function: GetString
        //
        // Purpose: Retrieves the value stored for a key, or the default if there is none
        //-----------------------------------------------------------------------------
        public string GetString(string key, string defaultValue = "")
        {
            // A null key throws ArgumentNullException from ContainsKey.
            return m_dictionary.ContainsKey(key) ? m_dictionary[key] : defaultValue;
        }

    }
}
