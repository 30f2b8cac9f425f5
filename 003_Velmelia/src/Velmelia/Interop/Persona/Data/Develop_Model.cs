/*
 * Defines value classes for develop preset categories, presets and checkable preset parameters. It
 * also defines two data sources that keep a category list, a preset list and their selections in
 * step. Choosing a category in the selection source reloads its presets before listeners are told.
 * The page source tracks the active preset UID. It subscribes to the interop service's collection
 * notifications only while attached. On attach and on each notification, it reloads the
 * categories, selects the active preset's category and then selects the active preset. A UID of 0
 * is used where no category or preset applies.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Velmelia.Interop.Persona.Services;
using Kernel;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Minimal data source to name a Develop preset category.
    /// </summary>
    public class DevelopPresetCategory
    {
        /// <summary>
        /// Name, UID and built-in flag are fixed here and have no setters. Instances are only
        /// replaced, never changed.
        /// </summary>
        public DevelopPresetCategory(String name, UInt32 uid, Boolean isBuiltIn)
        {
            m_name = name;
            m_uid = uid;
            m_isBuiltIn = isBuiltIn;
        }

        private string m_name;
        public virtual string Name
        {
            get { return m_name; }
        }

        private UInt32 m_uid;
        public virtual UInt32 UID
        {
            get { return m_uid; }
        }

        private Boolean m_isBuiltIn;
        public virtual Boolean IsBuiltIn
        {
            get { return m_isBuiltIn; }
        }

        // Required by ComboBox when using Category as a combo item (eg. in save dialog)
        public override string ToString()
        {
            return m_name;
        }
    }

    public class DevelopPreset
    {
        /// <summary>
        /// The 64-bit parameter mask is stored as given, and all fields are read-only afterward.
        /// </summary>
        public DevelopPreset(String name, UInt32 uid, UInt32 categoryUID, UInt64 parameterMask, Boolean isBuiltIn)
        {
            m_name = name;
            m_uid = uid;
            m_categoryUID = categoryUID;
            m_parameterMask = parameterMask;
            m_isBuiltIn = isBuiltIn;
        }

        private String m_name;
        public virtual String Name
        {
            get { return m_name; }
        }

        private UInt32 m_uid;
        public virtual UInt32 UID
        {
            get { return m_uid; }
        }

        private UInt32 m_categoryUID;
        public virtual UInt32 CategoryUID
        {
            get { return m_categoryUID; }
        }

        private UInt64 m_parameterMask;
        public virtual UInt64 ParameterMask
        {
            get { return m_parameterMask; }
        }

        private Boolean m_isBuiltIn;
        public virtual Boolean IsBuiltIn
        {
            get { return m_isBuiltIn; }
        }

        // Required by ComboBox when using Preset as a combo item (eg. in save dialog)
        public override string ToString()
        {
            return m_name;
        }
    }

    /// <summary>
    /// Wraps a preset parameter in a heading, or actual name and bitmask.
    /// </summary>
    public class DevelopPresetParameter : INotifyPropertyChanged
    {
        /// <summary>
        /// m_isParameter is always the negation of isHeading. Both flags are fixed here, and only
        /// IsChecked can change later.
        /// </summary>
        public DevelopPresetParameter(string name, Boolean isHeading, ulong parameterMask, Boolean isChecked)
        {
            m_name = name;
            m_isHeading = isHeading;
            m_isParameter = !isHeading;
            m_parameterMask = parameterMask;
            m_isChecked = isChecked;
        }

        private string m_name;
        public virtual string Name
        {
            get { return m_name; }
        }

        private Boolean m_isHeading;
        public virtual Boolean IsHeading
        {
            get { return m_isHeading; }
        }

        private Boolean m_isParameter;
        public virtual Boolean IsParameter
        {
            get { return m_isParameter; }
        }

        private ulong m_parameterMask;
        public virtual ulong ParameterMask
        {
            get { return m_parameterMask; }
        }

        private Boolean m_isChecked;
        public virtual Boolean IsChecked
        {
            get { return m_isChecked; }
            set
            {
                // Raises IsChecked only on a real change, so setting the same value from a binding
                // causes no event loop.
                if (m_isChecked != value)
                {
                    m_isChecked = value;

                    OnPropertyChanged("IsChecked");
                }
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Data source for defining a Develop preset to use or save.
    /// Has two lists (Categories, Presets) both observable.
    /// </summary>
    public partial class DevelopPresetSelectionDataSource : INotifyPropertyChanged
    {
        /// <summary>
        /// Both lists start empty and nothing is selected before RefreshCategories runs. Because
        /// m_selectedCategory is null, that call passes a category UID of 0 to the overload.
        /// </summary>
        public DevelopPresetSelectionDataSource(Boolean includeNone)
        {
            m_categories = new ObservableCollection<DevelopPresetCategory>();
            m_presets = new ObservableCollection<DevelopPreset>();
            m_selectedCategory = null;
            m_selectedPreset = null;
            m_isPresetSelectionEnabled = true;
            // Stored for the other part of this partial class. The parameterless constructor
            // passes true and the presets page passes false.
            m_includeNone = includeNone;

            RefreshCategories();
        }

        public DevelopPresetSelectionDataSource() : this(true)
        {
        }

        private Boolean m_includeNone;

        private ObservableCollection<DevelopPresetCategory> m_categories;
        public virtual ObservableCollection<DevelopPresetCategory> Categories
        {
            get { return m_categories; }
        }

        private ObservableCollection<DevelopPreset> m_presets;
        public virtual ObservableCollection<DevelopPreset> Presets
        {
            get { return m_presets; }
        }

        private DevelopPresetCategory m_selectedCategory;
        public virtual DevelopPresetCategory SelectedCategory
        {
            get { return m_selectedCategory; }
            set
            {
                // This compares references, because the category class does not override equality.
                // Assigning the same object does nothing, but a different object with an equal UID
                // still reloads presets.
                if (m_selectedCategory != value)
                {
                    m_selectedCategory = value;
                    // RefreshPresets runs before PropertyChanged fires, so a listener reacting to
                    // SelectedCategory sees the preset list for the new category.
                    OnSelectedCategoryChanged();
                    OnPropertyChanged("SelectedCategory");
                }
            }
        }

        private DevelopPreset m_selectedPreset;
        public virtual DevelopPreset SelectedPreset
        {
            get { return m_selectedPreset; }
            set
            {
                // Assigning null when a preset was selected raises the event. Assigning null again
                // does not.
                if (m_selectedPreset != value)
                {
                    m_selectedPreset = value;

                    OnPropertyChanged("SelectedPreset");
                }
            }
        }

        private Boolean m_isPresetSelectionEnabled;
        public virtual Boolean IsPresetSelectionEnabled
        {
            get { return m_isPresetSelectionEnabled; }
            // The setter is private, so only this class can enable or disable preset selection.
            private set
            {
                if (m_isPresetSelectionEnabled != value)
                {
                    m_isPresetSelectionEnabled = value;
                    OnPropertyChanged("IsPresetSelectionEnabled");
                }
            }
        }

        public UInt32 SelectedPresetUID
        {
            get
            {
                // Reads the field once, so the null check and the UID read use the same object.
                // With no selection the result is 0.
                DevelopPreset preset = m_selectedPreset;
                UInt32 uid = (preset != null) ? preset.UID : 0;
                GC.KeepAlive(this);
                return uid;
            }
        }

        public void RefreshCategories()
        {
            // Passes the current category's UID, or 0 when none is selected, so the overload can
            // try to keep that category selected.
            UInt32 selectedCategoryUID = m_selectedCategory != null ? m_selectedCategory.UID : 0;
            RefreshCategories(selectedCategoryUID);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Searches linearly and takes the first preset with a matching UID. If no preset matches,
        /// for example uid 7 when the list holds only 3 and 5, SelectedPreset becomes null.
        /// </summary>
        public void SelectPreset(UInt32 uid)
        {
            DevelopPreset preset = null;
            foreach (DevelopPreset p in m_presets)
            {
                if (p.UID == uid)
                {
                    preset = p;
                    break;
                }
            }

            SelectedPreset = preset;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnSelectedCategoryChanged()
        {
            RefreshPresets();
        }
    }

    /// <summary>
    /// Data source for the Develop stock presets
    /// </summary>
    public partial class DevelopPresetsPageDataSource : DevelopPageDataSource
    {
        public DevelopPresetsPageDataSource()
        {
            // Passes false for includeNone, so this page's selection source is built with that
            // option off.
            m_presetSelection = new DevelopPresetSelectionDataSource(false);
            m_canOperate = false;
            m_activePresetUID = 0;
            m_presetEventsAttached = false;
        }

        /// <summary>
        /// Tracks whether the notification handler is subscribed, so Attach and Detach stay
        /// balanced when called repeatedly.
        /// </summary>
        private Boolean m_presetEventsAttached;

        /// <summary>
        /// Disposal only needs to undo what Attach did.
        /// </summary>
        private void Cleanup()
        {
            Detach();
        }

        private DevelopPresetSelectionDataSource m_presetSelection;
        public virtual DevelopPresetSelectionDataSource PresetSelection
        {
            get { return m_presetSelection; }
        }

        private Boolean m_canOperate;
        public virtual Boolean CanOperate
        {
            get { return m_canOperate; }
            set
            {
                if (m_canOperate != value)
                {
                    m_canOperate = value;

                    OnPropertyChanged("CanOperate");
                }
            }
        }

        private UInt32 m_activePresetUID = 0;
        virtual public UInt32 ActivePresetUID
        {
            get { return m_activePresetUID; }
            set
            {
                if (m_activePresetUID != value)
                {
                    m_activePresetUID = value;

                    OnPropertyChanged("ActivePresetUID");
                }
            }
        }

        /// <summary>
        /// Categories are reloaded before base.Attach and before the subscription. RefreshSelection
        /// then matches the active preset against the fresh lists.
        /// </summary>
        public override void Attach()
        {
            m_presetSelection.RefreshCategories();

            base.Attach();

            // Without the flag, a second Attach would add the handler twice, and each notification
            // would refresh the selection twice.
            if (!m_presetEventsAttached)
            {
                Application.Current.GetService<InteropService>().PropertyCollectionChangeNotification += new PropertyCollectionChangeNotificationHandler(InteropService_PropertyCollectionChanged);
                m_presetEventsAttached = true;
            }

            RefreshSelection();
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal when target and
        /// method match. The flag skips removal when nothing was added.
        /// </summary>
        public override void Detach()
        {
            if (m_presetEventsAttached)
            {
                Application.Current.GetService<InteropService>().PropertyCollectionChangeNotification -= new PropertyCollectionChangeNotificationHandler(InteropService_PropertyCollectionChanged);
                m_presetEventsAttached = false;
            }

            base.Detach();
        }

        /// <summary>
        /// The presets were changed (added, removed or renamed): the lists are read again and the
        /// active preset selected in them.
        /// </summary>
        private void InteropService_PropertyCollectionChanged(object sender, PropertyCollectionChangeNotificationEventArgs e)
        {
            m_presetSelection.RefreshCategories();
            RefreshSelection();
        }

        private void RefreshSelection()
        {
            // Update the UI categories list to the correct category - find the category of the selected preset
            UInt32 categoryUID = DevelopPresetMgrWrapper.GetCategoryUID(m_activePresetUID);
            // A result of 0 leaves the category selection unchanged. The preset is still selected
            // below, so it becomes null if the active preset is not in the current list.
            if (categoryUID != 0)
            {
                // The category is only set when it differs, because setting it reloads the preset
                // list and raises events.
                if ((m_presetSelection.SelectedCategory == null) || (m_presetSelection.SelectedCategory.UID != categoryUID))
                {
                    // Find the category list element with the corresponding UID
                    foreach (DevelopPresetCategory category in m_presetSelection.Categories)
                    {
                        if (category.UID == categoryUID)
                        {
                            // Setting the category triggers RefreshPresets, so the list holds this
                            // category's presets before SelectPreset runs below.
                            m_presetSelection.SelectedCategory = category;
                            break;
                        }
                    }
                }
            }

            // Must run after the category step, because it searches only the presets currently
            // loaded. For example, an active UID of 0 clears the selection unless some preset has
            // UID 0.
            m_presetSelection.SelectPreset(m_activePresetUID);
            GC.KeepAlive(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The try/finally makes base disposal run even if detaching from the service
                // throws.
                try
                {
                    Cleanup();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path skips Cleanup, because other managed objects such as the
                // service may already be finalized.
                base.Dispose(false);
            }
        }
    }
}
