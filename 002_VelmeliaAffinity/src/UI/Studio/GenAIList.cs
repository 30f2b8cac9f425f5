using System.Collections.Specialized;
using Velmelia.Windows.UI;
using System.Windows;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
    /// <summary>
    /// A read-only list control for showing a geni-ai/LLM conversation
    /// </summary>
    public class GenAIList : ItemsControl
    {
        private ScrollViewer _scrollViewer;

        /// <summary>
        /// Looked up lazily because the ScrollViewer only exists once the template is applied. A
        /// null result is not cached, so the search is retried on the next read.
        /// </summary>
        private ScrollViewer ScrollViewer
        {
            get
            {
                _scrollViewer = _scrollViewer ?? this.FindVisualDescendentOfType<ScrollViewer>();
                return _scrollViewer;
            }
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            // Whenever we have new items we want to move down to the bottom of the conversation
            if (e.NewItems != null && e.NewItems.Count > 0 && ScrollViewer != null)
            {
                 ScrollViewer.ScrollToEnd();
            }
        }
    }
}
