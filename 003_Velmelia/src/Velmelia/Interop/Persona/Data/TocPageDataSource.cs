/*
 * Acts as the TOC page's reflected data source. After the base handles changed reflected values,
 * it announces IsEnabled on every change, and calls UpdateForToc only when the changed uid list
 * holds one specific uid. Entry models are hooked to OnTextStyleChanged on configure and unhooked
 * on detach.
 */
using System;
using NativeLayouts;

namespace Velmelia.Interop.Persona.Data
{
    public partial class TocPageDataSource : DataSourceWithReflection
    {
        protected TocTextStylesTableReflectedItem m_tableModel;

        /// <summary>
        /// The page finds its services through the application, as every reflected page does.
        /// </summary>
        public TocPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
        {
        }

        public override unsafe void OnReflectedValuesChanged(NativeLayouts.UidList* uids)
        {
            base.OnReflectedValuesChanged(uids);

            this.OnPropertyChanged(@"IsEnabled");
            if (UidListMethods.ContainsUid(1937011810u, uids))
            {
                this.UpdateForToc();
            }
        }

        /// <summary>
        /// Counterpart of ConfigureTextStyleModel; the table item passes it as the detach callback
        /// when it is disposed, so models stop holding a handler that points at this source.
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
