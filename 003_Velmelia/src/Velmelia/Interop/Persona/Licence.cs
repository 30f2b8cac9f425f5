/*
 * Holds the email and key read from licence.xml in the installation directory by XmlSerializer.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Velmelia.Interop.Persona
{
    [Serializable]
    public class Licence
    {
        /// <summary>
        /// Any exception while opening or deserialising the file yields null instead of being
        /// thrown, so callers must check the result. The reader is disposed in finally whether or
        /// not deserialisation succeeded.
        /// </summary>
        public static Licence Load()
        {
            XmlReader sourceReader = null;
            Licence returnEmail = null;
            try
            {
                string file = Path.Combine(Application.Current.InstallationDirectory, "licence.xml");
                XmlSerializer serializer = new XmlSerializer(typeof(Licence));
                sourceReader = XmlReader.Create(file);
                returnEmail = (Licence)serializer.Deserialize(sourceReader);
            }
            catch (Exception)
            {
                // Can't continue without email info.
            }
            finally
            {
                if (sourceReader != null)
                    sourceReader.Dispose();
            }
            return returnEmail;
        }

        private Licence() { }

        public string Email { get; set; }

        public string Key { get; set; }

    }
}
