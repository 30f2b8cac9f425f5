using System;
using NativeLayouts;

namespace Velmelia.Interop.Persona.Data
{
    public partial class TocPageDataSource : DataSourceWithReflection
    {
        protected TocTextStylesTableReflectedItem m_tableModel;

        public override unsafe void OnReflectedValuesChanged(NativeLayouts.UidList* uids)
        {
            base.OnReflectedValuesChanged(uids);

            // Always re-reports IsEnabled on any reflected change; the contents style list is
            // rebuilt only when that uid is in the list.
            this.OnPropertyChanged(@"IsEnabled");
            if (UidListMethods.ContainsUid(1937011810u, uids))
            {
                this.UpdateForToc();
            }
        }

        /// <summary>
        /// Must be called for every model passed to ConfigureTextStyleModel, otherwise the handler
        /// keeps this page referenced from the model.
        /// </summary>
        public void DetachTextStyleModel(TextStyleTocEntryViewModel model)
        {
            model.Edited -= this.OnTextStyleChanged;
            GC.KeepAlive(this);
        }

        protected void ConfigureTextStyleModel(TextStyleTocEntryViewModel model)
        {
            model.Edited += this.OnTextStyleChanged;
            GC.KeepAlive(this);
        }

        protected override string GetSettingsKey()
        {
            return @"TocPage.ControllerState";
        }
    }
}
