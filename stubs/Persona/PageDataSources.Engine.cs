// Stands in for the native engine: the half of the reading order, preflight, info sampler and
// popup data sources that reads from and writes to the engine's document (articles of the
// reading order, preflight profiles, results, checks and fixes, the sampler's colour source,
// the popup's controller). The engine is not here: the document holds no article, no preflight
// profile or result and no sampler, so a command finds nothing to act on and a write goes
// nowhere.
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class ReadingOrderPageDataSource
    {
        /// <summary>
        /// The engine reads the document's reading order (its articles and their entries) into
        /// the tree under the root.
        /// </summary>
        void ReadArticles(ReadingOrderEntryModel root)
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

        /// <summary>
        /// The engine makes a preflight profile of the document's current checks.
        /// </summary>
        void OnCreatePreset(object @object)
        {
        }

        void OnManagePresets(object @object)
        {
        }

        /// <summary>
        /// The engine checks the document against the selected profile now.
        /// </summary>
        void OnCheckNow(object @object)
        {
        }

        /// <summary>
        /// The engine shows the given result's object in the view, or fixes it.
        /// </summary>
        void OnLocate(object @object)
        {
        }

        void OnFix(object @object)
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
