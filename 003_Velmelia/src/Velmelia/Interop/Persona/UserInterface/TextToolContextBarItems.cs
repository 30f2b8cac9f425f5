/*
 * Defines the context-bar items shown for the text tools. The abstract base accepts a view only
 * when its tool type is one of the three text tools, and each subclass names one of those three as
 * its preferred tool. The combo-box items send edits to setters: typed text or a committed item is
 * applied with preview false, while a highlighted or preview item is applied with preview true.
 * The style and label classes add width and resize-to-fit properties, or nothing at all.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using Velmelia.Interop.Persona.Units;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.UserInterface
{
	public abstract class TextToolContextBarItems : ContextBarItems
	{
		public override bool IsValidForView(IDocumentView view)
		{
			// The null check comes first, so ToolType is never read from a null view; any other
			// tool type gives false.
			return view != null && (view.ToolType == ToolType.ArtText || view.ToolType == ToolType.FrameText || view.ToolType == ToolType.TableText);
		}
	}
	public class ArtisticTextToolContextBarItems : TextToolContextBarItems
	{
		public override ToolType GetPreferredToolType()
		{
			return ToolType.ArtText;
		}
	}
	public class FrameTextToolContextBarItems : TextToolContextBarItems
	{
		public override ToolType GetPreferredToolType()
		{
			return ToolType.FrameText;
		}
	}
	public class TableTextToolContextBarItems : TextToolContextBarItems
	{
		public override ToolType GetPreferredToolType()
		{
			return ToolType.TableText;
		}
	}
	public partial class KerningComboBoxContextBarItem : TextComboBoxContextBarItem
	{
		private bool m_autoMode;
		protected override void OnEditingTextChanged()
		{
			SetKerning(EditingText, preview: false);
		}
		/// <summary>
		/// A null parameter leads to null text being previewed, while a non-null parameter that is
		/// not an Item makes the direct cast throw.
		/// </summary>
		protected override void OnHighlightedItemCommand(object parameter)
		{
			string text = null;
			Item item = (Item)parameter;
			if (item != null)
			{
				text = item.Text;
			}
			SetKerning(text, preview: true);
		}
		protected override void OnApplyCommand(object parameter)
		{
			// A parameter that is null or not an Item is ignored; otherwise the value is applied
			// for real and then Update(false) runs.
			if (parameter is Item item)
			{
				SetKerning(item.Text, preview: false);
				Update(false);
			}
		}
	}
	public partial class LeadingOverrideComboBoxContextBarItem : TextComboBoxContextBarItem
	{
		protected override void OnEditingTextChanged()
		{
			SetLeadingOverride(EditingText, preview: false);
		}
		protected override void OnHighlightedItemCommand(object parameter)
		{
			string text = null;
			Item item = (Item)parameter;
			if (item != null)
			{
				text = item.Text;
			}
			SetLeadingOverride(text, preview: true);
		}
		protected override void OnApplyCommand(object parameter)
		{
			if (parameter is Item item)
			{
				SetLeadingOverride(item.Text, preview: false);
				Update(false);
			}
		}
	}
	public partial class TrackingComboBoxContextBarItem : UnitComboBoxContextBarItem
	{
		protected override void OnUnitValueChanged()
		{
			SetTracking(UnitValue, preview: false);
		}
		protected override void OnPreviewItemChanged()
		{
			UnitValue unitValue = null;
			// A null preview item leads to a null value being previewed; otherwise the item's Data
			// must hold a UnitValue or the cast throws.
			Item item = m_previewItem;
			if (item != null)
			{
				unitValue = (UnitValue)item.Data;
			}
			SetTracking(unitValue, preview: true);
		}
	}
	public partial class BaselineComboBoxContextBarItem : UnitComboBoxContextBarItem
	{
		protected override void OnUnitValueChanged()
		{
			SetBaseline(UnitValue, preview: false);
		}
		/// <summary>
		/// This follows the same preview flow as tracking, but goes to SetBaseline.
		/// </summary>
		protected override void OnPreviewItemChanged()
		{
			UnitValue unitValue = null;
			Item item = m_previewItem;
			if (item != null)
			{
				unitValue = (UnitValue)item.Data;
			}
			SetBaseline(unitValue, preview: true);
		}
	}
	internal class TypographyComboBoxContextBarItem : ComboBoxContextBarItem
	{
		protected string m_extraItem;
		/// <summary>
		/// This only stores the string; nothing is selected until SelectExtraItem runs.
		/// </summary>
		public void SetExtraItem(string extraItem)
		{
			m_extraItem = extraItem;
		}
		public void SelectExtraItem()
		{
			// This selects whichever item carries the data value -2.
			SelectItemWithData(-2);
		}
	}
	internal partial class TypographyLanguageComboBoxContextBarItem : TypographyComboBoxContextBarItem
	{
		protected override void OnPreviewItemChanged()
		{
		}
		protected override void OnSelectedItemChanged()
		{
			base.OnSelectedItemChanged();
			// The base handler runs first; the language is applied only while m_selLock is zero or
			// below, so selection changes made while the counter is raised push nothing.
			if (m_selLock <= 0)
			{
				SetLanguage(m_selectedItem, preview: false);
			}
		}
	}
	internal partial class TypographyScriptComboBoxContextBarItem : TypographyComboBoxContextBarItem
	{
		protected override void OnPreviewItemChanged()
		{
		}
		protected override void OnSelectedItemChanged()
		{
			base.OnSelectedItemChanged();
			// The same lock rule as for language applies here, but the script is set instead.
			if (m_selLock <= 0)
			{
				SetScript(m_selectedItem, preview: false);
			}
		}
	}
	public class CharacterStyleComboBoxContextBarItem : StyleComboBoxContextBarItem
	{
		private double m_width;
		private bool m_resizeToFit;
		public virtual double Width
		{
			get
			{
				return m_width;
			}
			set
			{
				// double.Equals treats NaN as equal to NaN, so setting NaN twice raises the change
				// notification only once.
				if (!m_width.Equals(value))
				{
					m_width = value;
					OnPropertyChanged(@"Width");
				}
			}
		}
		public virtual bool ResizeToFit
		{
			// These attributes marshal the bool as a single byte across interop.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_resizeToFit;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_resizeToFit != value)
				{
					m_resizeToFit = value;
					OnPropertyChanged(@"ResizeToFit");
				}
			}
		}
	}
	public class ParagraphStyleLabel : ContextBarItem
	{
	}
	public class CharacterStyleLabel : ContextBarItem
	{
	}
	public class ParagraphLeadingLabel : ContextBarItem
	{
	}
}
