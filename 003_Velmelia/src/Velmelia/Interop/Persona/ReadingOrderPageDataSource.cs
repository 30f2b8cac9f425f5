/*
 * Backs the reading-order panel with a tree of entries hung under an invisible root and with four
 * commands for its buttons. Making the panel visible subscribes to the interop service's
 * article-change notification and refreshes; hiding it unsubscribes. A refresh reads the
 * document's articles into the root, recomputes visibility over the tree and re-raises the
 * commands' can-execute checks. Tool and selection changes only re-raise those checks. A document
 * change refreshes only while the panel is shown. Dispose frees the root before the base.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;

#pragma warning disable 109, 628, 1591

namespace Velmelia.Interop.Persona
{
    namespace Data
    {
        public partial class ReadingOrderPageDataSource : Data.DataSourceWithTool
        {
            /// <summary>
            /// m_root is the invisible root whose children are the top-level reading-order entries.
            /// It is always expanded, so its children are always shown; it is set to null on dispose.
            /// </summary>
            protected ReadingOrderEntryModel m_root;

            /// <summary>
            /// Changed only through IsVisible, whose setter drives subscribing and refreshing;
            /// writing the field directly skips both.
            /// </summary>
            bool m_isVisible;

            /// <summary>
            /// All four commands are built in the constructor. The setters below can replace them,
            /// but UpdateButtons calls each one, so none may be null when buttons are updated.
            /// </summary>
            DelegateCommand m_addArticleCommand = null;
            DelegateCommand m_removeArticleCommand = null;
            DelegateCommand m_articleSourceCommand = null;
            DelegateCommand m_addFromSelectionCommand = null;
            
            public ReadingOrderPageDataSource(Services.IServiceProvider serviceProvider)
                : base(serviceProvider)
            {
                m_root = new ReadingOrderEntryModel();
                m_root.IsExpanded = true;

                // Define commands
                m_addArticleCommand = new DelegateCommand(OnAddArticle, CanAddArticle);
                // Each command pairs an execute handler with a can-execute check. The checks are
                // asked again whenever UpdateButtons raises CanExecuteChanged.
                m_removeArticleCommand = new DelegateCommand(OnRemoveArticle, CanRemoveArticle);
                m_articleSourceCommand = new DelegateCommand(OnGoToArticle, CanGoToArticle);
                m_addFromSelectionCommand = new DelegateCommand(OnAddFromSelection, CanAddFromSelection);
            }
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        // The finally makes base disposal run even if disposing the root throws;
                        // in that case m_root is not nulled.
                        if (m_root != null)
                        {
                            ((IDisposable) m_root).Dispose();
                        }
                        m_root = null;
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    base.Dispose(false);
                }
            }

            /// <summary>
            /// Is the panel visible
            /// </summary>
            /// <returns>true if it is, false if it is not</returns>
            public virtual bool IsVisible
            {
                [return: MarshalAsAttribute(UnmanagedType.U1)]
                get
                {
                    return m_isVisible;
                }

                [param: MarshalAsAttribute(UnmanagedType.U1)]
                set
                {
                    // Both bools are boxed and compared, so setting the current value does
                    // nothing. For example, false to true subscribes and refreshes, while true to
                    // true is skipped. OnIsVisibleChanged runs before PropertyChanged fires.
                    if(!object.Equals((object)this.m_isVisible, (object)value))
                    {
                        this.m_isVisible = value;
                        this.OnIsVisibleChanged();
                        OnPropertyChanged("IsVisible");
                    }
                }
            }

            public virtual global::Velmelia.Interop.Persona.Commands.DelegateCommand AddArticleCommand
            {
                get
                {
                    return m_addArticleCommand;
                }

                set
                {
                    m_addArticleCommand = value;
                }
            }

            public virtual global::Velmelia.Interop.Persona.Commands.DelegateCommand RemoveArticleCommand
            {
                get
                {
                    return m_removeArticleCommand;
                }

                set
                {
                    m_removeArticleCommand = value;
                }
            }

            public virtual global::Velmelia.Interop.Persona.Commands.DelegateCommand ArticleSourceCommand
            {
                get
                {
                    return m_articleSourceCommand;
                }

                set
                {
                    m_articleSourceCommand = value;
                }
            }

            public virtual global::Velmelia.Interop.Persona.Commands.DelegateCommand AddFromSelectionCommand
            {
                get
                {
                    return m_addFromSelectionCommand;
                }

                set
                {
                    m_addFromSelectionCommand = value;
                }
            }

            /// <summary>
            /// Iterates the entire reading order hierarchy to update visible items.
            /// </summary>
            public virtual void UpdateVisibility()
            {
                // The predicate returns true for every entry, so no entry is excluded by it.
                m_root.UpdateVisibleSubTree(entry => true);
            }

            #region Generic data source functions
            /// <summary>
            /// Scroll an item into view.
            /// </summary>
            public virtual void ScrollIntoView(ReadingOrderEntryModel model)
            {
            }
            #endregion
            /// <summary>
            /// A new selection can change which commands are allowed, so their can-execute checks
            /// are raised again.
            /// </summary>
            public void OnSelectedReadingModelsChanged()
            {
                UpdateButtons();
            }
            /// <summary>
            /// A drop is allowed only onto an article, and only when no selected item is an
            /// article. Two plain entries onto an article give true; any article in the selection
            /// gives false. An empty selection onto an article gives true, and the target must not
            /// be null.
            /// </summary>
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            protected bool CanDropOn(IEnumerable<ReadingOrderEntryModel> selectedItems, ReadingOrderEntryModel target)
            {
                if (!target.IsArticle)
                {
                    return false;
                }
                
                using (IEnumerator<ReadingOrderEntryModel> enumerator = selectedItems.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.IsArticle)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            [return: MarshalAsAttribute(UnmanagedType.U1)]
            bool CanAddArticle(object @object)
            {
                // The argument is ignored; only the presence of a current tool is checked.
                return GetCurrentTool() != null;
            }
            /// <summary>
            /// Follows the document's articles while the page is visible, and reads them when it
            /// is shown.
            /// </summary>
            protected void OnIsVisibleChanged()
            {
                // The service is looked up each time. If it is absent, showing the panel still
                // refreshes, but no change notifications arrive.
                InteropService interopService = GetService<InteropService>();
                if (IsVisible)
                {
                    if (interopService != null)
                    {
                        interopService.ExportArticlesChangedNotification += OnExportArticlesChanged;
                    }
                    // Refreshing right after subscribing picks up article changes made while the
                    // panel was hidden and unsubscribed.
                    Refresh();
                }
                else if (interopService != null)
                {
                    // Unsubscribing on hide stops refreshes for a panel that is not shown.
                    interopService.ExportArticlesChangedNotification -= OnExportArticlesChanged;
                }
            }

            void OnExportArticlesChanged(object sender, ExportArticlesChangedNotificationEventArgs e)
            {
                Refresh();
            }

            /// <summary>
            /// Adding an article needs a current tool, so the buttons are asked again.
            /// </summary>
            protected override void OnToolChanged()
            {
                base.OnToolChanged();
                UpdateButtons();
            }

            /// <summary>
            /// While the page is shown, the new document's reading order replaces the old one.
            /// </summary>
            protected override void OnDocumentChanged()
            {
                base.OnDocumentChanged();
                // While the panel is hidden, the new document is read on the next show through
                // OnIsVisibleChanged.
                if (IsVisible)
                {
                    Refresh();
                }
            }

            /// <summary>
            /// Reads the document's reading order into the tree again and shows it.
            /// </summary>
            void Refresh()
            {
                // Entries are read before visibility is computed over them, and the buttons are
                // asked again last, once the tree is current.
                ReadArticles(m_root);
                UpdateVisibility();
                UpdateButtons();
            }

            void UpdateButtons()
            {
                // Raising CanExecuteChanged makes bound controls ask each command's can-execute
                // check again.
                m_addArticleCommand.RaiseCanExecuteChanged();
                m_removeArticleCommand.RaiseCanExecuteChanged();
                m_articleSourceCommand.RaiseCanExecuteChanged();
                m_addFromSelectionCommand.RaiseCanExecuteChanged();
            }
        }
    }
}
