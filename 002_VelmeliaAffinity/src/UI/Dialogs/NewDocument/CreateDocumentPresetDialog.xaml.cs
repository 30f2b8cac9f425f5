/*
 * Code-behind for a dialog that asks for a name and a category for a new document preset, with an
 * optional icon choice. The window is its own DataContext, so the XAML binds to the dependency
 * properties declared here. As the user types, the name is checked to enable the accept button, by
 * Validator when one is set. When the window closes without being cancelled, the chosen category
 * and the typed name are written into Result.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.UI.Dialogs.NewDocument
{
	public partial class CreateDocumentPresetDialog : AffinityDialog
	{
		public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(CreateDocumentPresetDialog), new PropertyMetadata(string.Empty));

		/// <summary>
		/// Supplies the category list; OnClosing indexes it by the combo box's SelectedIndex when
		/// CurrentCategory is null.
		/// </summary>
		public static readonly DependencyProperty CategoriesProperty = DependencyProperty.Register(
			"Categories",
			typeof(IList<NewDocumentDialogDataSource.Category>),
			typeof(CreateDocumentPresetDialog),
			new FrameworkPropertyMetadata(default(IList<NewDocumentDialogDataSource.Category>)));

		public static readonly DependencyProperty CurrentCategoryProperty = DependencyProperty.Register("CurrentCategory", typeof(NewDocumentDialogDataSource.Category), typeof(CreateDocumentPresetDialog), new PropertyMetadata(default(NewDocumentDialogDataSource.Category)));

		public static readonly DependencyProperty IconsProperty = DependencyProperty.Register(
			"Icons",
			typeof(List<string>),
			typeof(CreateDocumentPresetDialog),
			new FrameworkPropertyMetadata(default(List<string>)));

		public static readonly DependencyProperty CurrentIconProperty = DependencyProperty.Register("CurrentIcon", typeof(int), typeof(CreateDocumentPresetDialog), new PropertyMetadata(default(int)));

		public static readonly DependencyProperty DefaultNameProperty = DependencyProperty.Register(
			"DefaultName",
			typeof(string),
			typeof(CreateDocumentPresetDialog),
			new FrameworkPropertyMetadata(string.Empty));

		public static readonly DependencyProperty NameLabelProperty = DependencyProperty.Register(
			"NameLabel",
			typeof(string),
			typeof(CreateDocumentPresetDialog),
			new FrameworkPropertyMetadata(string.Empty));

		/// <summary>
		/// ShowIcon defaults to true, so the icon choice is shown unless a caller turns it off.
		/// </summary>
		public static readonly DependencyProperty ShowIconProperty = DependencyProperty.Register(
			"ShowIcon",
			typeof(bool),
			typeof(CreateDocumentPresetDialog),
			new PropertyMetadata(true));

		public string Caption
		{
			get { return (string)GetValue(CaptionProperty); }
			set { SetValue(CaptionProperty, value); }
		}

		public IList<NewDocumentDialogDataSource.Category> Categories
		{
			get { return (IList<NewDocumentDialogDataSource.Category>)GetValue(CategoriesProperty); }
			set { SetValue(CategoriesProperty, value); }
		}

		public NewDocumentDialogDataSource.Category CurrentCategory
		{
			get { return (NewDocumentDialogDataSource.Category)GetValue(CurrentCategoryProperty); }
			set { SetValue(CurrentCategoryProperty, value); }
		}

		public List<string> Icons
		{
			get { return (List<string>)GetValue(IconsProperty); }
			set { SetValue(IconsProperty, value); }
		}

		public int CurrentIcon
		{
			get { return (int)GetValue(CurrentIconProperty); }
			set { SetValue(CurrentIconProperty, value); }
		}

		public string DefaultName
		{
			get { return (string)GetValue(DefaultNameProperty); }
			set { SetValue(DefaultNameProperty, value); }
		}

		public string NameLabel
		{
			get { return (string)GetValue(NameLabelProperty); }
			set { SetValue(NameLabelProperty, value); }
		}

		public bool ShowIcon
		{
			get { return (bool)GetValue(ShowIconProperty); }
			set { SetValue(ShowIconProperty, value); }
		}

		/// <summary>
		/// Created once with no parent category and completed by OnClosing; callers read it through
		/// Result after the dialog closes.
		/// </summary>
		private NewDocumentDialogDataSource.DocumentPreset m_result = new NewDocumentDialogDataSource.DocumentPreset((NewDocumentDialogDataSource.Category)null);

		public CreateDocumentPresetDialog()
		{
			InitializeComponent();
			DataContext = this;
		}

		public NewDocumentDialogDataSource.DocumentPreset Result
		{
			get { return m_result; }
		}

		public Func<NewDocumentDialogDataSource.DocumentPreset, bool> Validator { get; set; }

		/// <summary>
		/// The base handler runs first so that its cancellation decision is respected. Result is
		/// filled whenever the close goes ahead, whichever way the dialog was closed.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);

			if (!e.Cancel)
			{
				var category = CurrentCategory;
				if (category == null)
				{
					// Falls back to the combo selection. With three categories and SelectedIndex 2
					// the third category is used, while -1 or an out-of-range index leaves the
					// parent null.
					var list = Categories;
					if ((categoryComboBox.SelectedIndex >= 0) && (categoryComboBox.SelectedIndex < list.Count))
						category = list[categoryComboBox.SelectedIndex];
				}
				m_result.Parent = category;
				m_result.Title = nameTextBox.Text;
			}
		}

		private void NameTextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			// Selecting everything on focus lets typing replace the current text instead of adding
			// to it.
			nameTextBox.SelectAll();
		}

		private void NameTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			var name = nameTextBox.Text;
			var enabled = false;
			if (!string.IsNullOrEmpty(name))
			{
				if (Validator != null)
				{
					// The trial preset uses id -1 and CurrentCategory only, not the combo fallback
					// that OnClosing uses, so Validator sees a null parent while CurrentCategory
					// is unset.
					var preset = new NewDocumentDialogDataSource.DocumentPreset(-1, CurrentCategory, name, true);
					enabled = Validator(preset);
				}
				else
				{
					enabled = true;
				}
			}
			// An empty name always disables accept; with no Validator, any non-empty name enables
			// it.
			AcceptButton.IsEnabled = enabled;
		}
	}
}
