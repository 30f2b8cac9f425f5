/*
 * Holds one search hit and how it ranks against other hits. A hit carries its highlighted title
 * and description inlines, the command and parameter it runs, and the numbers used to rank it.
 * Execute and IsEnabled both check the command's CanExecute with the stored parameter. Execute
 * also flips the check state of a checkable Command before running it. CompareTo gives the order
 * used when a list of results is sorted.
 */
using Velmelia.Interop.Persona.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Input;

namespace Velmelia.Affinity.UI.Dialogs.SpotlightSearch
{
	public class SearchResult : IComparable<SearchResult>
	{
		private ICommand m_action;
		private object m_param;
		private List<Inline> m_text;
		private List<Inline> m_description;
		private SearchType m_type;
		private string m_image;
		private string m_shortcut;
		private int m_location;
		private int m_breadcrumbDepth;
		/// <summary>
		/// Set only by the constructor. In CompareTo it ranks this result after every result that
		/// lacks the flag.
		/// </summary>
		private bool m_submenuChild;

		public SearchType SearchType
		{
			get => m_type;
			set => m_type = value;
		}

		public ICommand Action
		{
			get => m_action;
			set => m_action = value;
		}

		public List<Inline> Text
		{ 
			get => m_text;
			set => m_text = value;
		}
		public List<Inline> Description
		{
			get => m_description;
			set => m_description = value;
		}

		public string Image
		{
			get => m_image;
			set => m_image = value;
		}

		public string Shortcut
		{
			get => m_shortcut;
			set => m_shortcut = value;
		}

		public int Location
		{
			get => m_location;
			set => m_location = value;
		}

		public int BreadcrumbDepth
		{
			get => m_breadcrumbDepth;
			set => m_breadcrumbDepth = value;
		}

		public object Param
		{
			get => m_param;
			set => m_param = value;
		}

		public bool IsEnabled
		{
			// Asks the command with the stored parameter, as CanExecute and Execute do.
			get => m_action != null && m_action.CanExecute(m_param);
		}

		public SearchResult(SearchType searchType, List<Inline> text, List<Inline> description, ICommand command, object param, string shortcut, string image, int location, bool submenuChild)
		{
			m_type = searchType;
			m_text = text;
			m_description = description;
			m_action = command;
			m_param = param;
			m_image = image;
			m_location = location;
			m_submenuChild = submenuChild;
			// Depth is not a constructor argument, so callers that need it set BreadcrumbDepth
			// afterwards.
			m_breadcrumbDepth = 0;
			m_shortcut = shortcut;
		}

		public bool CanExecute()
		{
			return m_action != null && m_action.CanExecute(m_param);
		}

		public void Execute()
		{
			if (m_action != null && m_action.CanExecute(m_param))
			{
				if (m_action is Velmelia.Interop.Persona.Commands.Command command && command.IsCheckable)
				{
					// The toggle happens before Execute, so the command runs with the new state. A
					// null IsChecked (indeterminate) stays null.
					command.IsChecked = command.IsChecked == null ? null : !command.IsChecked;
				}

				m_action.Execute(m_param);
			}
		}

		public int CompareTo(SearchResult other)
		{
			// Menu options added dynamically are special.
			if (m_submenuChild != other.m_submenuChild)
			{
				// bool.CompareTo puts false before true, so flagged results always follow
				// unflagged ones, whatever their location.
				return m_submenuChild.CompareTo(other.m_submenuChild);
			}

			// Lower location compares as less than.
			if (this.Location != other.Location)
			{
				return this.Location.CompareTo(other.Location);
			}

			// Menu item with shallower parent menu compares as less than.
			if (this.BreadcrumbDepth != other.BreadcrumbDepth)
			{
				return this.BreadcrumbDepth.CompareTo(other.BreadcrumbDepth);
			}

			// Shorter strings compare as less than.
			int leftLength = Text.OfType<Run>().Sum(run => run.Text.Count(character => character != '…'));
			int rightLength = other.Text.OfType<Run>().Sum(run => run.Text.Count(character => character != '…'));
			// Both counts include only characters of Run inlines and skip '…'. For example,
			// 'Save…' counts 4 and ties with 'Open'.
			return leftLength.CompareTo(rightLength);
		}

	}
}
