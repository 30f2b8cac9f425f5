
using System.Collections.Generic;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Behind the preferences page of the user interface colours, which binds to it.
    /// </summary>
    public class UIColoursPreferencesDataSource : DataSource
    {
        public UIColoursPreferencesDataSource(Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// The names of the colour schemes that the scheme service offers.
        /// </summary>
        public IEnumerable<string> Schemes
        {
            get { return GetService<ISchemeService>().GetDictionary().Keys; }
        }

        /// <summary>
        /// The UI style: the scheme that the user interface settings name, which the window service
        /// puts in force as soon as it is set.
        /// </summary>
        public string ActiveScheme
        {
            get { return GetService<ISettingsService>().GetSettings<UserInterfaceSettings>().ActiveScheme; }
            set
            {
                UserInterfaceSettings settings = GetService<ISettingsService>().GetSettings<UserInterfaceSettings>();
                if (settings.ActiveScheme != value)
                {
                    settings.ActiveScheme = value;
                    OnPropertyChanged(nameof(ActiveScheme));
                }
            }
        }
    }
}
