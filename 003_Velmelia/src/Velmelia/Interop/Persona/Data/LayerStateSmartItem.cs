/*
 * Describes a query-based layer state with category 1 and a localized section name, and tracks an
 * expanded flag that raises PropertyChanged only when its value actually changes.
 */
using System.ComponentModel;

namespace Velmelia.Interop.Persona.Data
{
    public partial class LayerStateSmartItem : LayerStateItem, INotifyPropertyChanged
    {
        private bool m_expanded;

        public virtual bool IsExpanded
        {
            get => m_expanded;
            set
            {
                // Skipping equal assignments avoids redundant OnIsExpandedChanged calls and change
                // notifications; the hook runs before listeners are told.
                if (m_expanded != value)
                {
                    m_expanded = value;
                    OnIsExpandedChanged();
                    OnPropertyChanged("IsExpanded");
                }
            }
        }

        public GroupDef GroupDefinition
        {
            get => new GroupDef(Name, Category);
        }

        public string Name
        {
            get { return Application.Current.GetService<Services.IStringService>().GetString("LayerStatesPage_QueriesSection"); }
        }

        public int Category
        {
            get { return 1; }
        }

        public string CategoryName
        {
            get { return Application.Current.GetService<Services.IStringService>().GetString("LayerStatesPage_Query"); }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and nothing is raised.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
