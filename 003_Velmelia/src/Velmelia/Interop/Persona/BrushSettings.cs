using System.Linq;
using System.Xml;

using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona
{
    namespace Settings
    {
        /// <summary>
        /// Contains persistent setting values for the Brush Tool. Permits those settings to be saved and loaded between executions of the program.
        /// </summary>
        public class BrushSettings : Settings
        {
            /// <summary>
            /// Zero-parameter constructor. Initialises member variables.
            /// </summary>
            public BrushSettings()
            {
                // Every flag defaults to true and both categories to 0, so a settings file missing
                // any node leaves these values in force after loading.
                m_sortCategories = true;
                m_listMode = true;
                m_vectorListMode = true;
                m_showNames = true;
                m_autoScroll = true;
                m_autoSwitchCategory = true;
                m_enableAssociatedTools = true;
                m_rasterBrushBasicSettingsVisible = true;
                m_vectorBrushBasicSettingsVisible = true;
                // Category values are stored as plain integers with no range check here or in the
                // setters, so a stale saved index is kept as read.
                m_rasterCategory = 0;
                m_vectorCategory = 0;
            }

            /// <summary>
            /// Returns the Name of the associated Brush settings group. Unique across all settings groups.
            /// </summary>
            public override string Name
            {
                // This string names the settings group and must stay unique across all groups;
                // changing it separates the group from data saved under the old name.
                get { return "Brushes"; }
            }

            /// <summary>
            /// Determines whether the brush categories are sorted alphabetically.
            /// </summary>
            public virtual bool SortCategories
            {
                get { return m_sortCategories; }
                set
                {
                    // The equality guard means only real changes raise a notification, so
                    // assigning the current value never triggers listeners.
                    if (m_sortCategories != value)
                    {
                        m_sortCategories = value;
                        // The notified name must match the property name exactly, or bindings
                        // watching this property miss the change.
                        OnPropertyChanged("SortCategories");
                    }
                }
            }

            /// <summary>
            /// Determines which brush category should be in view whenever a raster brush type is used.
            /// </summary>
            public virtual int RasterCategory
            {
                get { return m_rasterCategory; }
                set
                {
                    if (m_rasterCategory != value)
                    {
                        m_rasterCategory = value;
                        OnPropertyChanged("RasterCategory");
                    }
                }
            }

            /// <summary>
            /// Determines which brush category should be in view whenever a vector brush type is used.
            /// </summary>
            public virtual int VectorCategory
            {
                get { return m_vectorCategory; }
                set
                {
                    if (m_vectorCategory != value)
                    {
                        m_vectorCategory = value;
                        OnPropertyChanged("VectorCategory");
                    }
                }
            }

            /// <summary>
            /// Determines whether raster brushes are shown in list mode.
            /// </summary>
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

            /// <summary>
            /// Determines whether vector brushes are shown in list mode.
            /// </summary>
            public virtual bool VectorListMode
            {
                get { return m_vectorListMode; }
                set
                {
                    if (m_vectorListMode != value)
                    {
                        m_vectorListMode = value;
                        OnPropertyChanged("VectorListMode");
                    }
                }
            }

            /// <summary>
            /// Determines whether raster brush names are always shown.
            /// </summary>
            public virtual bool ShowNames
            {
                get { return m_showNames; }
                set
                {
                    if (m_showNames != value)
                    {
                        m_showNames = value;
                        OnPropertyChanged("ShowNames");
                    }
                }
            }

            /// <summary>
            /// Determines whether raster category changes automatically scroll to the current brush category.
            /// </summary>
            public virtual bool AutoScroll
            {
                get { return m_autoScroll; }
                set
                {
                    if (m_autoScroll != value)
                    {
                        m_autoScroll = value;
                        OnPropertyChanged("AutoScroll");
                    }
                }
            }

            /// <summary>
            /// Determines whether changing brush categories causes changes in the selected brush displayed.
            /// </summary>
            public virtual bool AutoSwitchCategory
            {
                get { return m_autoSwitchCategory; }
                set
                {
                    if (m_autoSwitchCategory != value)
                    {
                        m_autoSwitchCategory = value;
                        OnPropertyChanged("AutoSwitchCategory");
                    }
                }
            }            

            /// <summary>
            /// Determines whether the brush's associated tools are enabled.
            /// </summary>
            public virtual bool EnableAssociatedTools
            {
                get { return m_enableAssociatedTools; }
                set
                {
                    if (m_enableAssociatedTools != value)
                    {
                        m_enableAssociatedTools = value;
                        OnPropertyChanged("EnableAssociatedTools");
                    }
                }
            }
            
            /// <summary>
            /// Determines whether the raster brush basic settings toolbar is visible or not
            /// </summary>
            public virtual bool RasterBrushBasicSettingsVisible
            {
                get { return m_rasterBrushBasicSettingsVisible; }
                set
                {
                    if(m_rasterBrushBasicSettingsVisible!=value)
                    {
                        m_rasterBrushBasicSettingsVisible=value;
                        OnPropertyChanged("RasterBrushBasicSettingsVisible");
                    }
                }
            }
            
            /// <summary>
            /// Determines whether the vector brush basic settings toolbar is visible or not
            /// </summary>
            public virtual bool VectorBrushBasicSettingsVisible
            {
                get { return m_vectorBrushBasicSettingsVisible; }
                set
                {
                    if(m_vectorBrushBasicSettingsVisible!=value)
                    {
                        m_vectorBrushBasicSettingsVisible=value;
                        OnPropertyChanged("VectorBrushBasicSettingsVisible");
                    }
                }
            }

            /// <summary>
            /// Reads settings data from the passed in XML.
            /// </summary>
            /// <param name="reader">Underlying XML reader.</param>
            protected override void ReadNode(XmlReader reader)
            {
                // Element names are matched case-sensitively and must match the names passed in
                // WriteNodes, or saved values are skipped on load.
                if (reader.Name == "SortCategories")
                {
                    // Loading assigns fields directly rather than going through the properties, so
                    // no change notification is raised while settings are read.
                    m_sortCategories = ReadBooleanNode(reader);
                }
                else if (reader.Name == "RasterCategory")
                {
                    m_rasterCategory = ReadIntegerNode(reader);
                }
                else if (reader.Name == "VectorCategory")
                {
                    m_vectorCategory = ReadIntegerNode(reader);
                }
                else if (reader.Name == "ListMode")
                {
                    m_listMode = ReadBooleanNode(reader);
                }
                else if (reader.Name == "VectorListMode")
                {
                    m_vectorListMode = ReadBooleanNode(reader);
                }
                else if (reader.Name == "ShowNames")
                {
                    m_showNames = ReadBooleanNode(reader);
                }
                else if (reader.Name == "AutoScroll")
                {
                    m_autoScroll = ReadBooleanNode(reader);
                }
                else if (reader.Name == "AutoSwitchCategory")
                {
                    m_autoSwitchCategory = ReadBooleanNode(reader);
                }
                else if (reader.Name == "EnableAssociatedTools")
                {
                    m_enableAssociatedTools = ReadBooleanNode(reader);
                }
                else if(reader.Name=="RasterBrushBasicSettingsVisible")
                {
                    m_rasterBrushBasicSettingsVisible=ReadBooleanNode(reader);
                }
                else if(reader.Name=="VectorBrushBasicSettingsVisible")
                {
                    m_vectorBrushBasicSettingsVisible=ReadBooleanNode(reader);
                }
                else
                {
                    // Unknown elements are passed to XmlReaderUtils.ReadNode rather than causing
                    // an error, so files holding extra or obsolete nodes still load.
                    XmlReaderUtils.ReadNode(reader);
                }
            }

            /// <summary>
            /// Writes settings data to the XML file.
            /// </summary>
            /// <param name="writer">Underlying XML writer.</param>
            protected override void WriteNodes(XmlWriter writer)
            {
                // Values are read through the virtual properties rather than the fields, so a
                // subclass override of a getter decides what is saved.
                var sortCategories = SortCategories;
                WriteBooleanNode(writer, "SortCategories", sortCategories);
				
                // The element names written here are the same keys ReadNode matches; renaming one
                // on only one side loses that setting on the next load.
                var rasterCategory = RasterCategory;
                WriteIntegerNode(writer, "RasterCategory", rasterCategory);
				
                var vectorCategory = VectorCategory;
                WriteIntegerNode(writer, "VectorCategory", vectorCategory);
				
                var listMode = ListMode;
                WriteBooleanNode(writer, "ListMode", listMode);

                var vectorListMode = VectorListMode;
                WriteBooleanNode(writer, "VectorListMode", vectorListMode);

                var showNames = ShowNames;
                WriteBooleanNode(writer, "ShowNames", showNames);

                var autoScroll = AutoScroll;
                WriteBooleanNode(writer, "AutoScroll", autoScroll);

                var autoSwitchCategory = AutoSwitchCategory;
                WriteBooleanNode(writer, "AutoSwitchCategory", autoSwitchCategory);

                var enableAssociatedTools = EnableAssociatedTools;
                WriteBooleanNode(writer, "EnableAssociatedTools", enableAssociatedTools);

                // The two toolbar visibility flags are written last; ReadNode matches by name, so
                // the order of elements in the file does not affect loading.
                var rasterBrushBasicSettingsVisible = RasterBrushBasicSettingsVisible;
                WriteBooleanNode(writer, "RasterBrushBasicSettingsVisible", rasterBrushBasicSettingsVisible);

                var vectorBrushBasicSettingsVisible = VectorBrushBasicSettingsVisible;
                WriteBooleanNode(writer, "VectorBrushBasicSettingsVisible", vectorBrushBasicSettingsVisible);
            }

            /// <summary>
            /// Each field backs one property and one XML element; a new setting needs a default in
            /// the constructor, a branch in ReadNode and a write in WriteNodes.
            /// </summary>
            private bool m_sortCategories;
            private int m_rasterCategory;
            private int m_vectorCategory;
            private bool m_listMode;
            private bool m_vectorListMode;
            private bool m_showNames;
            private bool m_autoScroll;
            private bool m_autoSwitchCategory;
            private bool m_enableAssociatedTools;
            private bool m_rasterBrushBasicSettingsVisible;
            private bool m_vectorBrushBasicSettingsVisible;
        }
    }
}
