/*
 * Keeps each window's last place, keyed by the short name of its class, and the last file dialog
 * values, and stores them as XML through the ReadNode and WriteNodes overrides of the settings
 * base class. SetFrom records a window's place and ApplyTo moves a later window of the same class
 * there. WriteNodes writes the element names that ReadNode looks for, so what is written reads
 * back the same.
 */
using Velmelia.Interop.Persona.Settings;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml;

namespace Velmelia.Affinity.Settings
{
    /// <summary>
    /// Where the windows of the program were when they last closed, by the short name of their
    /// class, and the folders and file filter that the file dialogs last used.
    /// </summary>
    public class WindowSettings : Velmelia.Interop.Persona.Settings.Settings, IWindowSettings
    {
        public override string Name { get { return "Window"; } }

        /// <summary>
        /// A window's place: its bounds when not maximised, and whether it was maximised.
        /// </summary>
        public struct WindowLocation
        {
            public Rect Bounds;
            public bool IsMaximised;
        }

        /// <summary>
        /// Only the short class name is the key, so two window classes with the same name in
        /// different namespaces share one entry.
        /// </summary>
        public Dictionary<string, WindowLocation> WindowLocations { get; set; }

        public int LastPlaceFileFilter { get; set; }
        public string LastExportFilePath { get; set; }
        public string LastExportLUTFilePath { get; set; }
        public string LastImportXmpFilePath { get; set; }
        public string LastOpenDocumentPath { get; set; }
        public string LastSaveFilePath { get; set; }

        public WindowSettings()
        {
            // Starts empty so that ApplyTo and SetFrom work before any settings are read; reading
            // a WindowLocations element replaces it whole.
            this.WindowLocations = new Dictionary<string, WindowLocation>();
        }

        /// <summary>
        /// Puts the window where a window of its class last was; a window of a class with no
        /// saved place is left as it is.
        /// </summary>
        public void ApplyTo(Window window)
        {
            WindowLocation location;
            // An entry read without a Bounds element keeps Rect.Empty, so it is passed over here
            // and the window keeps its own size.
            if (!WindowLocations.TryGetValue(window.GetType().Name, out location) || location.Bounds.IsEmpty)
            {
                return;
            }
            // The bounds are set while the window is still normal, so a window maximised below
            // returns to them when restored.
            window.Left = location.Bounds.Left;
            window.Top = location.Bounds.Top;
            window.Width = location.Bounds.Width;
            window.Height = location.Bounds.Height;
            // A saved place that was not maximised leaves WindowState as it is.
            if (location.IsMaximised)
            {
                window.WindowState = WindowState.Maximized;
            }
        }

        /// <summary>
        /// Keeps the place of the window for the next window of its class.
        /// </summary>
        public void SetFrom(Window window)
        {
            // A window minimised from the maximised state records false here, so the next window
            // of its class opens normal.
            bool isMaximised = window.WindowState == WindowState.Maximized;
            // A maximised or minimised window keeps its normal bounds in RestoreBounds.
            Rect bounds = window.WindowState == WindowState.Normal ? new Rect(window.Left, window.Top, window.ActualWidth, window.ActualHeight) : window.RestoreBounds;
            // The indexer replaces any earlier entry for the class, so the last call wins.
            WindowLocations[window.GetType().Name] = new WindowLocation { Bounds = bounds, IsMaximised = isMaximised };
        }

        protected override void ReadNode(XmlReader reader)
        {
            switch (reader.Name)
            {
                case "WindowLocations":
                    Dictionary<string, WindowLocation> locations = new Dictionary<string, WindowLocation>();
                    while (ReadChildNode(reader) == true)
                    {
                        if (reader.Name == "WindowLocation")
                        {
                            string name = null;
                            // Bounds start as Rect.Empty rather than a zero rectangle, so that
                            // ApplyTo can tell when no Bounds element was read.
                            WindowLocation location = new WindowLocation { Bounds = Rect.Empty };
                            while (ReadChildNode(reader) == true)
                            {
                                // Child elements with any other name go through ReadNode, which
                                // hands names it does not know to the base class.
                                if (reader.Name == "Window")
                                    name = ReadStringNode(reader);
                                else if (reader.Name == "Bounds")
                                    location.Bounds = ReadRectNode(reader);
                                else if (reader.Name == "IsMaximised")
                                    location.IsMaximised = ReadBooleanNode(reader);
                                else
                                    ReadNode(reader);
                            }
                            // An entry with no Window name, or an empty one, is dropped; when two
                            // entries share a name, the later one wins.
                            if (!String.IsNullOrEmpty(name))
                            {
                                locations[name] = location;
                            }
                        }
                        else
                        {
                            ReadNode(reader);
                        }
                    }
                    // The dictionary is replaced rather than merged, so places recorded before the
                    // settings were read are lost.
                    WindowLocations = locations;
                    break;
                case "LastPlaceFileFilter":
                    LastPlaceFileFilter = ReadIntegerNode(reader);
                    break;
                case "LastExportFilePath":
                    LastExportFilePath = ReadStringNode(reader);
                    break;
                case "LastExportLUTFilePath":
                    LastExportLUTFilePath = ReadStringNode(reader);
                    break;
                case "LastImportXmpFilePath":
                    LastImportXmpFilePath = ReadStringNode(reader);
                    break;
                case "LastOpenDocumentPath":
                    LastOpenDocumentPath = ReadStringNode(reader);
                    break;
                case "LastSaveFilePath":
                    LastSaveFilePath = ReadStringNode(reader);
                    break;
                default:
                    // Elements this class does not know are left to the base class.
                    base.ReadNode(reader);
                    break;
            }
        }

        protected override void WriteNodes(XmlWriter writer)
        {
            writer.WriteStartElement("WindowLocations");
            foreach (KeyValuePair<string, WindowLocation> pair in WindowLocations)
            {
                writer.WriteStartElement("WindowLocation");
                // The dictionary key goes into the Window element, which ReadNode uses as the key
                // again.
                WriteStringNode(writer, "Window", pair.Key);
                WriteRectNode(writer, "Bounds", pair.Value.Bounds);
                WriteBooleanNode(writer, "IsMaximised", pair.Value.IsMaximised);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            WriteIntegerNode(writer, "LastPlaceFileFilter", LastPlaceFileFilter);
            WriteStringNode(writer, "LastExportFilePath", LastExportFilePath);
            WriteStringNode(writer, "LastExportLUTFilePath", LastExportLUTFilePath);
            WriteStringNode(writer, "LastImportXmpFilePath", LastImportXmpFilePath);
            WriteStringNode(writer, "LastOpenDocumentPath", LastOpenDocumentPath);
            WriteStringNode(writer, "LastSaveFilePath", LastSaveFilePath);
        }
    }
}
