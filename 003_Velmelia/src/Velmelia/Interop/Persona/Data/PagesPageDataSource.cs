using System;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
    /// <summary>
    /// Data source of the pages page and of the dialogs that apply masters: it reads the spreads
    /// and master spreads of the current document into thumbnail models, and hands page and master
    /// edits (apply, clear, add, copy, move, delete, rename, show) to the document. Dialogs opened
    /// from the page are given this data source as their service provider.
    /// </summary>
    public abstract partial class PagesPageDataSource : DialogDataSourceWithReflection, Velmelia.Interop.Persona.Services.IServiceProvider
    {
        /// <summary>
        /// Where one master (or its pages from masterPageOffset on) goes: pageCount pages of the
        /// target spread, starting at targetSpreadPageOffset within it.
        /// </summary>
        public struct MasterPlacement
        {
            public bool targetSpreadIsMaster;
            public int targetSpreadIndex;
            public int masterPageOffset;
            public int targetSpreadPageOffset;
            public int pageCount;
        }

        protected PagesPageDataSource(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// Reads the spreads (or the master spreads) of the document into the models.
        /// </summary>
        protected abstract void Fill();

        /// <summary>
        /// Services are found as this data source finds its own, through the provider it was given.
        /// </summary>
        object System.IServiceProvider.GetService(Type serviceType)
        {
            return GetServiceProvider()?.GetService(serviceType);
        }
    }
}
