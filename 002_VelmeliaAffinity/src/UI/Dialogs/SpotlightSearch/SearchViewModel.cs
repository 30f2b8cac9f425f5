/*
 * Backs a search box that finds studios, tools, toolbar items, menu items and panels. Each change
 * to SearchText restarts a 500 ms DispatcherTimer. When the timer fires, DoSearch collects matches
 * from the workspace services into SearchResult objects, sorts them with SearchResult.CompareTo,
 * reports the query to CloudServicesService, and publishes Results with the first entry selected.
 * QueryMatchLocation decides a match: every whitespace-separated query word must appear in order,
 * ignoring case, diacritics and width. AttributeString turns the same text into inline runs with
 * the matched parts in bold. Toolbar and menu trees are walked recursively, so a match on a parent
 * group can carry over to its leaves.
 */
using Velmelia.Affinity;
using Velmelia.Affinity.Resources;
using Velmelia.Affinity.Resources.Schemes;
using Velmelia.Affinity.Services;
using Velmelia.Affinity.Workspaces;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Workspaces;
using Velmelia.Windows;
using Velmelia.Windows.UI;
using Velmelia.Windows.UI.Studio;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Velmelia.Affinity.UI.Dialogs.SpotlightSearch
{
	public class SearchViewModel : NotifyPropertyChanged
	{
		/// <summary>
		/// Queries shorter than this skip every source and clear Results. With a value of 1, only
		/// the empty string is skipped.
		/// </summary>
		private const int minQueryLength = 1;

		private List<SearchResult> m_results;
		private int m_selectedIndex;
		/// <summary>
		/// Debounce timer. OnSearchTextChanged starts it and its own tick stops it, so a search
		/// runs once per pause in typing.
		/// </summary>
		private DispatcherTimer m_delayedSelectedValueTimer;

		private string m_searchText = "";

		public int SelectedIndex
		{
			get => m_selectedIndex;
			set
			{
				m_selectedIndex = value;
				OnPropertyChanged(nameof(SelectedIndex));
			}
		}

		public List<SearchResult> Results
		{
			get => m_results;
			set
			{ 
				m_results = value;
				OnPropertyChanged(nameof(Results));
			}
		}

		public string SearchText
		{
			get => m_searchText;
			set
			{
				m_searchText = value;
				// The search does not run here; the timer tick runs it 500 ms after the last
				// change.
				OnSearchTextChanged();
			}
		}

		public SearchViewModel()
		{
			m_delayedSelectedValueTimer = new DispatcherTimer();
			m_delayedSelectedValueTimer.Interval = TimeSpan.FromMilliseconds(500);
			m_delayedSelectedValueTimer.Tick += M_delayedSelectedValueTimer_Tick;
		}

		private void M_delayedSelectedValueTimer_Tick(object sender, EventArgs e)
		{
			// Stopping first makes the timer one-shot. Left running, it would repeat DoSearch
			// every 500 ms.
			m_delayedSelectedValueTimer.Stop();
			DoSearch();
		}

		private void OnSearchTextChanged()
		{
			// Stop then Start restarts the full interval, so typing 'brush' quickly gives one
			// search after the last key, not five.
			m_delayedSelectedValueTimer.Stop();
			m_delayedSelectedValueTimer.Start();
		}

		private void DoSearch()
		{
			var newResults = new List<SearchResult>();
			if (m_searchText.Length >= minQueryLength)
			{
				AppendStudioResults(newResults, m_searchText);
				AppendToolResults(newResults, m_searchText);
				AppendToolbarResults(newResults, m_searchText);
				AppendMenuResults(newResults, m_searchText);
				AppendPanelResults(newResults, m_searchText);
				// Orders by SearchResult.CompareTo: direct matches before inherited ones, then
				// earlier match location, then shallower menu depth, then shorter text.
				newResults.Sort();
				Application.Current.GetService<CloudServicesService>().OnFeatureFinderSearchPerformed(m_searchText);
			}

			// Results is replaced even when the query is too short, which leaves an empty list.
			Results = newResults;
			// -1 means no selection when nothing matched.
			SelectedIndex = newResults.Count > 0 ? 0 : -1;
		}
	
		/// <summary>
		/// Culture-aware IndexOf gives where a word matches but not how many characters of text it
		/// covers. That count can differ from word.Length when marks or width variants are ignored;
		/// a decomposed 'é' is two characters matching 'e'. The loop tries every length from 1 to
		/// the end of the text and keeps the longest span that compares equal. It returns 0 when
		/// none does.
		/// </summary>
		private int GetMatchLength(string text, int matchStart, string word, CompareOptions options)
		{
			var compareInfo = CultureInfo.CurrentCulture.CompareInfo;
			int matchLength = 0;
			for (int l = 1; matchStart + l <= text.Length; l++)
			{
				if (compareInfo.Compare(text, matchStart, l, word, 0, word.Length, options) == 0)
				{
					matchLength = l;
				}
			}
			return matchLength;
		}

		/// <summary>
		/// Builds the display inlines for a result: plain runs for unmatched text and bold runs in
		/// the base foreground brush for each query word. Unlike QueryMatchLocation, a word that is
		/// not found is skipped rather than failing the whole text. Example: text 'Save As' with
		/// query 'sa as' gives 'Sa' in bold at 0 (offset 2); 'as' is found at 5, so 've ' is plain
		/// and 'As' is bold (offset 7), and nothing is left.
		/// </summary>
		private List<Inline> AttributeString(string text, string query)
		{
			// Temporarily remove accelerator characters for matching
			// purposes.
			text = text.Replace("_", "");

			var attribute = (Application.Current.FindResource(Velmelia.Affinity.Resources.Schemes.SchemeManager.Brush_BaseForeground) as SolidColorBrush);
			var options = CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.IgnoreWidth;
			var inlines = new List<Inline>();

			// offset is the end of the last highlighted span. Each word is searched only after it,
			// so highlights never overlap.
			int offset = 0;
			foreach (var word in query.Split(null as char[], StringSplitOptions.RemoveEmptyEntries))
			{
				if (word.Length == 0)
					continue;

				var matchStart = CultureInfo.CurrentCulture.CompareInfo.IndexOf(text, word, offset, options);
				if (matchStart == -1)
					continue;

				int matchLength = GetMatchLength(text, matchStart, word, options);
				if (matchLength == 0)
					continue;

				// Emits the gap between the previous match and this one as plain text.
				if (matchStart > offset)
				{
					inlines.Add(new Run(text.Substring(offset, matchStart - offset)));
				}

				inlines.Add(new Run(text.Substring(matchStart, matchLength))
				{
					FontWeight = FontWeights.Bold,
					Foreground = attribute
				});

				offset = matchStart + matchLength;
			}

			// Adds any trailing unmatched text. A query with no words yields the whole text as one
			// plain run, and empty text yields an empty list.
			if (offset < text.Length)
			{
				inlines.Add(new Run(text.Substring(offset)));
			}

			return inlines;
		}

		/// <summary>
		/// Adds one result per available panel whose long name matches, described by the studio
		/// window menu label. Running it finds the panel's studio page by UID and brings it to the
		/// front. If the page content sits inside a BookControl with an adorner layer, it also
		/// plays a PanelHighlightAdorner there.
		/// </summary>
		private void AppendPanelResults(List<SearchResult> results, string query)
		{
			var workspaceOwner = Application.Current.GetService<IWorkspaceOwnerService>();
			foreach (var panel in workspaceOwner.CurrentWorkspace.AvailablePanels)
			{
				int location = QueryMatchLocation(panel.LongName, query);
				if (location >= 0)
				{
					results.Add(new SearchResult(
						SearchType.Panel,
						AttributeString(panel.LongName, query),
						AttributeString(StringTable.Workspace_MenuItem_Window_Studio, query),
						new DelegateCommand(
							p =>
							{
								var pageService = Application.Current.GetService<PageService>();
								if (pageService.FindStudioPage(panel.UID) is StudioPage page)
								{
									page.ShowInFront();
									var pageContent = page.Content as UIElement;
									var bookControl = pageContent.FindAncestor<Velmelia.Windows.UI.Studio.Controls.BookControl>();
									if (bookControl != null)
									{
										var adornerLayer = AdornerLayer.GetAdornerLayer(bookControl);
										if (adornerLayer == null)
											return;

										var adorner = new Velmelia.Affinity.UI.Adorners.PanelHighlightAdorner(bookControl);
										// Removing the adorner when its highlight completes keeps
										// repeated runs from stacking adorners on the layer.
										adorner.HighlightCompleted += (s, args) => {
											adornerLayer.Remove(adorner);
										};
										adornerLayer.Add(adorner);
									}
								}
							}),
						null,
						"",
						"",
						location,
						false));
				}
			}
		}

		/// <summary>
		/// Adds one result per main workspace whose name matches. Running it makes that workspace
		/// current. The delegate uses the captured workspace, not its parameter.
		/// </summary>
		private void AppendStudioResults(List<SearchResult> results, string query)
		{
			var workspaceProvider = Application.Current.GetService<IWorkspaceProviderService>();
			var workspaceOwner = Application.Current.GetService<IWorkspaceOwnerService>();
			foreach (Velmelia.Affinity.Workspaces.Workspace workspace in workspaceProvider.MainWorkspaces)
			{
				int location = QueryMatchLocation(workspace.Name, query);
				if (location >= 0) {
					results.Add(new SearchResult(
						SearchType.Studio,
						AttributeString(workspace.Name, query),
						AttributeString(workspace.Description, query),
						new DelegateCommand(x => workspaceOwner.CurrentWorkspace = workspace),
						workspace,
						workspace.Shortcut != null ? workspace.Shortcut.Key.ToString() : "",
						workspace.IconName,
						location,
						false));
				}
			}
		}

		private void AppendToolResults(List<SearchResult> results, string query)
		{
			var workspaceOwner = Application.Current.GetService<IWorkspaceOwnerService>();

			var seen = new List<ToolType>();
			foreach (var tool in workspaceOwner.CurrentWorkspace.AvailableTools)
			{
				if (tool.IsHidden || tool.IsSeparator || tool.ToolType == ToolType.None)
					continue;

				// toolbar items show up again in menu
				if (tool.ToolType >= ToolType.Toolbar_File)
					continue;

				// We may have multiple instances of the tool (e.g. pasteboard), so be sure to only show the tool once.
				if (seen.Contains(tool.ToolType))
					continue;

				// seen is updated only on a match, so the first matching instance of a ToolType is
				// the one listed.
				int location = QueryMatchLocation(tool.Text, query);
				if (location >= 0)
				{
					var workspace = workspaceOwner.CurrentWorkspace as Workspace;
					// SingleOrDefault expects at most one shortcut binding per tool type and
					// throws if there are more. With none, the shortcut text is empty.
					var shortcut = workspace.Shortcuts.ToolTypes.Where(x => x.ToolType == tool.ToolType).SingleOrDefault();
					seen.Add(tool.ToolType);
					results.Add(new SearchResult(
						SearchType.Tool,
						AttributeString(tool.Text, query),
						AttributeString(tool.RichToolTipSubTitle, query),
						new SetToolCommand(),
						tool.ToolType,
						shortcut != null ? shortcut.Key.ToString() : "",
						tool.Image,
						location,
						false));
				}
			}
		}

		/// <summary>
		/// Lists every expanded shortcut binding whose command has text, using the key combination
		/// as the description and the binding's own command and parameter.
		/// </summary>
		private void AppendShortcutResults(List<SearchResult> results, string query)
		{
			var workspaceOwner = Application.Current.GetService<IWorkspaceOwnerService>();
			var workspace = workspaceOwner.CurrentWorkspace as Workspace;

			foreach (var shortcutBinding in workspace.Shortcuts.ExpandedBindings)
			{
				if (string.IsNullOrEmpty(shortcutBinding.Command.Text))
					continue;

				int location = QueryMatchLocation(shortcutBinding.Command.Text, query);
				if (location >= 0)
				{
					results.Add(new SearchResult(
						SearchType.Shortcut,
						AttributeString(shortcutBinding.Command.Text, query),
						AttributeString(shortcutBinding.Shortcut.ToString(), query),
						shortcutBinding.Command,
						shortcutBinding.CommandParameter,
						"",
						"",
						location,
						false));
				}
			}
		}

		private void AppendToolbarResults(List<SearchResult> results, string query)
		{
			var workspaceOwner = Application.Current.GetService<IWorkspaceOwnerService>();
			var seen = new List<uint>();
			var breadcrumb = StringTable.SpotlightSearch_Toolbar;
			// Walks from the toolbar root with no inherited match.
			AppendToolbarResultsForToolbar(seen, results, workspaceOwner.CurrentWorkspace.AvailableToolbar.ToList(), breadcrumb, query, -1);
			
		}

		/// <summary>
		/// Walks a toolbar tree depth-first. Groups with children are never results themselves. The
		/// outermost group on the path whose text matches passes its location down, and a leaf that
		/// does not match on its own takes that location, flagged as inherited so it sorts after
		/// direct matches. Example: query 'align' over a group 'Align' with leaves 'Left' and
		/// 'Right' gives both leaves location 0, flagged. seen holds item Ids across the whole
		/// tree, so an item reached twice is listed once.
		/// </summary>
		private void AppendToolbarResultsForToolbar(List<uint> seen, List<SearchResult> results, List<IWorkspaceItem> toolbar, string breadcrumb, string query, int inheritedMatchLocation)
		{
			foreach (IWorkspaceToolbarItem toolbarItem in toolbar)
			{
				var text = toolbarItem.Text;
				if (toolbarItem.HasChildren)
				{
					var newInheritedMatchLocation = inheritedMatchLocation == -1 ? QueryMatchLocation(text, query) : inheritedMatchLocation;
					var newBreadcrumb = $"{breadcrumb} › {text}";
					AppendToolbarResultsForToolbar(seen, results, toolbarItem.Children.ToList(), newBreadcrumb, query, newInheritedMatchLocation);
					continue;
				}

				int location = QueryMatchLocation(text, query);

				bool inheritedMatch = false;
				if (location == -1 && inheritedMatchLocation != -1)
				{
					location = inheritedMatchLocation;
					inheritedMatch = true;
				}

				if (location != -1 && seen.Contains(toolbarItem.Id) ==false)
				{
					seen.Add(toolbarItem.Id);
					results.Add(new SearchResult(
						SearchType.Toolbar,
						AttributeString(toolbarItem.Text, query),
						AttributeString(toolbarItem.ToolTip, query),
						toolbarItem.Command,
						null,
						"",
						toolbarItem.Image,
						location,
						inheritedMatch));
				}
			}
		}

		private void AppendMenuResults(List<SearchResult> results, string query)
		{
			var workspaceOwner = Application.Current.GetService<IWorkspaceOwnerService>();
			var workspace = workspaceOwner.CurrentWorkspace as Workspace;
			var breadcrumb = StringTable.SpotlightSearch_Menu;
			// Starts at depth 0 with the root breadcrumb text, which then begins every menu
			// result's description.
			AppendMenuResultsForMenu(results, workspace.Menu, breadcrumb, 0, query, -1);
		}

		/// <summary>
		/// Walks the menu like the toolbar walk, but tracks submenu depth for sorting and shows the
		/// breadcrumb path as the description. A leaf whose own text does not match can still match
		/// through its full path.
		/// </summary>
		private void AppendMenuResultsForMenu(List<SearchResult> results, System.Collections.Generic.IList<WorkspaceMenuItem> menu, string breadcrumb, int breadcrumbDepth, string query, int inheritedMatchLocation)
		{
			foreach (var menuItem in menu)
			{
				if (menuItem.IsSeparator)
					continue;

				var text = menuItem.Text;
				if (menuItem.Items != null)
				{
					var newInheritedMatchLocation = inheritedMatchLocation == -1 ? QueryMatchLocation(text, query) : inheritedMatchLocation;
					var newBreadcrumb = $"{breadcrumb} › {text}";
					AppendMenuResultsForMenu(results, menuItem.Items, newBreadcrumb, breadcrumbDepth + 1, query, newInheritedMatchLocation);
					continue;
				}

				// A group built when the menu opens has no text and no command of its own.
				if (string.IsNullOrEmpty(text))
					continue;

				// Either the query matches the menu text, or all its terms are found in the breadcrumb and menu text.
				var location = QueryMatchLocation(text, query);
				var inheritedMatch = false;
				// Example: query 'layer new' on a 'New' item under a 'Layer' submenu. 'layer' is
				// not in 'New', so location is -1. The path '… › Layer › New' holds both words.
				// 'Layer' alone did not match both words, so inheritedMatchLocation is -1 and
				// location becomes 0.
				if (location == -1)
				{
					string inheritedText = $"{breadcrumb} › {text}";
					if (ContainsAllWordsOfQuery(inheritedText, query))
					{
						location = inheritedMatchLocation != -1 ? inheritedMatchLocation : 0;
						inheritedMatch = true;
					}
				}

				if (location != -1)
				{
					var searchResult = new SearchResult(
						SearchType.Menu,
						AttributeString(text, query),
						AttributeString(breadcrumb, query),
						menuItem.Command,
						menuItem.CommandParameter,
						menuItem.GestureText,
						"",
						location,
						inheritedMatch);
					// Set after construction because the constructor starts it at 0. A top-level
					// item stays 0, and an item one submenu down gets 1.
					searchResult.BreadcrumbDepth = breadcrumbDepth;
					results.Add(searchResult);
				}
			}
		}

		/// <summary>
		/// Returns number >= 0 if every word of the query is found in the text,
		/// each at or after the previous match, or -1 otherwise. Matching ignores
		/// case, diacritics and character width.
		/// The returned value is the index where the first word matches.
		/// </summary>
		private int QueryMatchLocation(string text, string query)
		{
			// Strip accelerator markers for matching purposes.
			text = text.Replace("_", "");

			int textLength = text.Length;
			// Empty text, including text that was only underscores, never matches.
			if (textLength == 0)
				return -1;

			int matchLocation = -1;
			int offset = 0;
			foreach (var word in query.Split(null as char[], StringSplitOptions.RemoveEmptyEntries))
			{
				if (word.Length == 0)
					continue;

				// The search starts at the previous word's match start, not its end, so words must
				// appear in order but may overlap. 'Export Image' with 'im ex' fails, because 'ex'
				// is not found at or after 7.
				int match = CultureInfo.CurrentCulture.CompareInfo.IndexOf(text, word, offset, textLength - offset, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.IgnoreWidth);
				if (match == -1)
					return -1;

				if (matchLocation == -1)
				{
					matchLocation = match;
				}

				offset = match;
			}

			// A query with no words leaves this at -1, so nothing matches.
			return matchLocation;
		}

		/// <summary>
		/// Like QueryMatchLocation, but order does not matter: each word may occur anywhere in the
		/// text. Returns true when the query has no words.
		/// </summary>
		private bool ContainsAllWordsOfQuery(string text, string query)
		{
			foreach (var word in query.Split(null as char[], StringSplitOptions.RemoveEmptyEntries))
			{
				if (word.Length == 0)
					continue;

				var match = CultureInfo.CurrentCulture.CompareInfo.IndexOf(text, word, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace | CompareOptions.IgnoreWidth);
				if (match == -1)
					return false;
			}
			return true;
		}

	}
}
