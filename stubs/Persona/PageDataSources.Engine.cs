// Stands in for the native engine: the half of the reading order, preflight, info sampler and
// popup data sources that reads from and writes to the engine's document (articles of the
// reading order, preflight profiles and results, the sampler's colour source, the popup's
// controller). The engine is not here: the document holds no article, no preflight profile or
// result and no sampler, so a command finds nothing to act on and a write goes nowhere.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ReadingOrderPageDataSource
    {
        /// <summary>
        /// The engine starts or stops following the document's reading order.
        /// </summary>
        protected void OnIsVisibleChanged()
        {
        }

        void OnAddArticle(object @object)
        {
        }

        void OnRemoveArticle(object @object)
        {
        }

        void OnGoToArticle(object @object)
        {
        }

        void OnAddFromSelection(object @object)
        {
        }

        /// <summary>
        /// The engine's reading order holds no article here, so there is none to remove.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CanRemoveArticle(object @object)
        {
            return false;
        }

        /// <summary>
        /// No article, so none to go to.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CanGoToArticle(object @object)
        {
            return false;
        }

        /// <summary>
        /// The engine holds no selection to make an article of.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool CanAddFromSelection(object @object)
        {
            return false;
        }
    }

    public partial class PreflightPageDataSource
    {
        /// <summary>
        /// The engine reads the document's preflight profiles again.
        /// </summary>
        void OnPreflightProfileChanged()
        {
        }

        /// <summary>
        /// The engine reads the document's preflight results again, in the sort order.
        /// </summary>
        void OnResultsUpdated()
        {
        }

        void OnTriggerChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }

        void OnSelectedProfileChanged([MarshalAs(UnmanagedType.U1)] bool user)
        {
        }
    }

    public partial class InfoSamplerDataSource
    {
        void OnTypeChanged()
        {
        }

        void OnUseCursorColourChanged()
        {
        }

        void OnUseLocationColourChanged()
        {
        }
    }

    public partial class PopupDataSourceWithReflection
    {
        /// <summary>
        /// The engine's popup controller takes each notification; there is none here.
        /// </summary>
        void OnNotify(object sender, NotificationEventArgs e)
        {
        }
    }
}
