/*
 * Context-menu commands for a LUT preset group. Each command holds one LUT3DAdjustmentPresetGroup
 * and reads its SelectedCategory and other members at call time, so availability and behaviour
 * follow the current selection. Every Text getter looks up a localized label through
 * Application.Current.GetString. The rename and delete commands use IUserInterfaceService dialogs
 * to confirm or collect input before calling the group. The two category-sort commands share the
 * single SortCategories flag in AdjustmentSettings, each reporting its inverse, and ask the group
 * to refresh after changing it.
 */
using Velmelia.Interop.Persona.Commands;

namespace oz
{
	/// <summary>
	/// Creates a category for adjustment presets that
	/// can be used with the LUT adjustment.
	/// </summary>
	public class CreateLUTCategoryCommand : Command
	{
		/// <summary>
		/// The group is stored by reference and never replaced, so every later call sees that
		/// group's current state.
		/// </summary>
		public CreateLUTCategoryCommand(Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup ds)
		{
			m_ds = ds;
		}

		/// <summary>
		/// Enabled regardless of selection or group state.
		/// </summary>
		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public override string Text
		{
			get
			{
				return Velmelia.Interop.Persona.Application.Current.GetString("AdjustmentContextMenu_CreateCategory");
			}
		}

		private Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup m_ds;
	}

	/// <summary>
	/// Renames a category for adjustment presets that
	/// are used with the LUT adjustment.
	/// </summary>
	public class RenameLUTCategoryCommand : Command
	{
		public RenameLUTCategoryCommand(Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup ds)
		{
			m_ds = ds;
		}

		public override bool CanExecute(object parameter)
		{
			// Enabled only while the group has a selected category.
			return m_ds.SelectedCategory != null;
		}

		public override void Execute(object parameter)
		{
			// Execute repeats the CanExecute guard, so a call with no selection returns before any
			// dialog is shown.
			if (m_ds.SelectedCategory == null)
			{
				return;
			}

			var services = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.IUserInterfaceService>();

			string title = Velmelia.Interop.Persona.Application.Current.GetString("Dialog_RenameCategoryDialogTitle");
			// The selected category's name is passed to string.Format as argument {0} of the
			// localized message template.
			string description = string.Format(Velmelia.Interop.Persona.Application.Current.GetString("Dialog_RenameCategoryDialogMessage"), m_ds.SelectedCategory.Name);
			string value = m_ds.SelectedCategory.Name;
			// The dialog opens with the current name and uses the group's ValidateCategoryName as
			// its validator; a null or empty result is treated as no rename.
			var resultText = services.ShowItemNameDialog(title, description, value, m_ds.ValidateCategoryName);
			if (!string.IsNullOrEmpty(resultText))
			{
				var categoryGroupDS = m_ds;
				// SelectedCategory is read again here, after the dialog has returned, and passed
				// with the new name to the group.
				categoryGroupDS.RenameCategory(categoryGroupDS.SelectedCategory, resultText);
			}
		}

		public override string Text
		{
			get
			{
				return Velmelia.Interop.Persona.Application.Current.GetString("AdjustmentContextMenu_RenameCategory");
			}
		}

		private Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup m_ds;
	}

	/// <summary>
	/// Deletes a category for adjustment presets that can
	/// be used with the LUT adjustment.
	/// </summary>
	public class DeleteLUTCategoryCommand : Command
	{
		public DeleteLUTCategoryCommand(Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup ds)
		{
			m_ds = ds;
		}

		public override bool CanExecute(object parameter)
		{
			return m_ds.SelectedCategory != null;
		}

		public override void Execute(object parameter)
		{
			if (m_ds.SelectedCategory == null)
			{
				return;
			}

			// A sync-controlled category is not deleted through the group. Instead, the pack that
			// owns it is looked up by the category UID and handed to an uninstall dialog. If no
			// pack matches, nothing happens.
			if (m_ds.SelectedCategory.IsSyncControlled)
			{
				// Uninstall the pack matching the currently selected category
				var webServices = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.CloudServicesService>();

				System.Guid packGuid;
				System.Guid resourceGuid;
				if (webServices.FindPackWithLutCategoryUid(m_ds.SelectedCategory.UID, out packGuid, out resourceGuid))
				{
					var userInterface = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.IUserInterfaceService>();
					var uninstallArgs = new Velmelia.Interop.Persona.Services.WebServicesPackUninstallationArgs(packGuid, resourceGuid);
					// The pack and resource GUIDs found by the lookup are passed on, and the
					// dialog handles the rest of the uninstall.
					userInterface.ShowNewDocumentDialogWithUserStatus(uninstallArgs);
				}
			}
			else
			{
				// This holds the application object and is used only for string lookups.
				var strings = Velmelia.Interop.Persona.Application.Current;
				var userInterface = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.IUserInterfaceService>();

				// Check if user wants to just delete from here or from all apps as well
				bool deleteFromOtherApps = true;
				// Linked categories get a three-way choice. Cancel aborts and No clears
				// deleteFromOtherApps. Any other result keeps the default of true.
				if (m_ds.SelectedCategory.IsLinked)
				{
					// The labels are given in the order all apps, current app only, cancel. This
					// matches the Yes, No and Cancel results that the code checks below.
					string[] buttons = {
						strings.GetString("Dialog_DeleteCategoryDialogChoice_AllApps"),
						strings.GetString("Dialog_DeleteCategoryDialogChoice_CurrentAppOnly"),
						strings.GetString("Dialog_CancelButton")
					};
					string description = string.Format(strings.GetString("Adjustments_DeleteCategory_Description"),
						m_ds.SelectedCategory.Name);
					string caption = strings.GetString("Adjustments_DeleteCategory_Caption");

					Velmelia.Interop.Persona.Services.MessageChoice choice = userInterface.ShowMessage(
						caption, description, Velmelia.Interop.Persona.Services.MessageChoice.YesNoCancel,
						Velmelia.Interop.Persona.Services.MessageIcon.Question, buttons);
					if (choice == Velmelia.Interop.Persona.Services.MessageChoice.Cancel)
						return;
					else if (choice == Velmelia.Interop.Persona.Services.MessageChoice.No)
						deleteFromOtherApps = false;
				}
				else
				{
					string[] buttons = new string[] { };
					string description = string.Format(strings.GetString("Adjustments_DeleteCategory_Description"), m_ds.SelectedCategory.Name);
					string caption = strings.GetString("Adjustments_DeleteCategory_Caption");
					// For an unlinked category, the command goes on only on an explicit Yes. Any
					// other result returns, and deleteFromOtherApps stays true.
					if (userInterface.ShowMessage(caption, description, Velmelia.Interop.Persona.Services.MessageChoice.YesNo, Velmelia.Interop.Persona.Services.MessageIcon.Question, buttons) != Velmelia.Interop.Persona.Services.MessageChoice.Yes)
						return;
				}

				var categoryGroupDS = m_ds;
				// Reached after confirmation in either branch. The flag is true unless the user
				// picked No in the linked-category dialog.
				categoryGroupDS.DeleteCategory(categoryGroupDS.SelectedCategory, deleteFromOtherApps);
			}
		}

		/// <summary>
		/// The label follows the same split as Execute: the uninstall text for a sync-controlled
		/// selection and the delete text otherwise.
		/// </summary>
		public override string Text
		{
			get
			{
				// With no category selected this getter returns the delete label.
				if (m_ds.SelectedCategory != null && m_ds.SelectedCategory.IsSyncControlled)
					return Velmelia.Interop.Persona.Application.Current.GetString("AdjustmentContextMenu_UninstallPack");
				else
					return Velmelia.Interop.Persona.Application.Current.GetString("AdjustmentContextMenu_DeleteCategory");
			}
		}

		private Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup m_ds;
	}

	/// <summary>
	/// Duplicates a category for adjustment presets that can
	/// be used with the LUT adjustment.
	/// </summary>
	public class DuplicateLUTCategoryCommand : Command
	{
		public DuplicateLUTCategoryCommand(Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup ds)
		{
			m_ds = ds;
		}

		public override bool CanExecute(object parameter)
		{
			// Duplication is disabled for sync-controlled categories, while Execute itself checks
			// only for a missing selection.
			return m_ds.SelectedCategory != null && !m_ds.SelectedCategory.IsSyncControlled;
		}

		public override void Execute(object parameter)
		{
			if (m_ds.SelectedCategory == null)
			{
				return;
			}

			var categoryGroupDS = m_ds;
			categoryGroupDS.DuplicateCategory(categoryGroupDS.SelectedCategory);
		}

		public override string Text
		{
			get
			{
				return Velmelia.Interop.Persona.Application.Current.GetString("AdjustmentContextMenu_DuplicateCategory");
			}
		}

		private Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup m_ds;
	}

	/// <summary>
	/// Toggles sorting of adjustment categories in ascending
	/// alphabetical order
	/// </summary>
	public class SortLUTCategoriesByNameCommand : Command
	{
		public SortLUTCategoriesByNameCommand( Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup ds )
		{
			m_ds = ds;
		}

		public override bool CanExecute(object parameter)
		{
			return true;
		}

		/// <summary>
		/// Reads SortCategories from the settings service on every get, so the check mark always
		/// reflects the stored setting.
		/// </summary>
		public override bool? IsChecked
		{
			get
			{
				Velmelia.Interop.Persona.Services.ISettingsService settingsService = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.ISettingsService>();
				Velmelia.Interop.Persona.Settings.AdjustmentSettings settings = settingsService.GetSettings<Velmelia.Interop.Persona.Settings.AdjustmentSettings>();
				return settings.SortCategories;
			}
			set
			{
				Velmelia.Interop.Persona.Services.ISettingsService settingsService = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.ISettingsService>();
				Velmelia.Interop.Persona.Settings.AdjustmentSettings settings = settingsService.GetSettings<Velmelia.Interop.Persona.Settings.AdjustmentSettings>();
				// A null value becomes false through GetValueOrDefault, so clearing the check
				// selects date sorting.
				settings.SortCategories = value.GetValueOrDefault();

				// After the setting is written, the group rebuilds its previews and categories so
				// the new order takes effect.
				m_ds.UpdatePreviewsAndCategories();
			}
		}

		public override bool IsCheckable
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Does nothing, because toggling happens through the IsChecked setter.
		/// </summary>
		public override void Execute(object parameter)
		{
		}

		public override string Text
		{
			get
			{
				return Velmelia.Interop.Persona.Application.Current.GetString("AdjustmentContextMenu_SortCategoriesByName");
			}
		}

		private Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup m_ds;
	}

	/// <summary>
	/// Toggles sorting of adjustment categories in ascending
	/// order of date added to the user's library
	/// </summary>
	public class SortLUTCategoriesByDateAddedCommand : Command
	{
		public SortLUTCategoriesByDateAddedCommand(Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup ds)
		{
			m_ds = ds;
		}

		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public override bool? IsChecked
		{
			get
			{
				Velmelia.Interop.Persona.Services.ISettingsService settingsService = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.ISettingsService>();
				Velmelia.Interop.Persona.Settings.AdjustmentSettings settings = settingsService.GetSettings<Velmelia.Interop.Persona.Settings.AdjustmentSettings>();
				// This is the inverse of the by-name command, so exactly one of the two reports
				// checked for any setting value.
				return !settings.SortCategories;
			}
			set
			{
				Velmelia.Interop.Persona.Services.ISettingsService settingsService = Velmelia.Interop.Persona.Application.Current.GetService<Velmelia.Interop.Persona.Services.ISettingsService>();
				Velmelia.Interop.Persona.Settings.AdjustmentSettings settings = settingsService.GetSettings<Velmelia.Interop.Persona.Settings.AdjustmentSettings>();
				// This is inverted before storing. For example, checking this command stores
				// SortCategories = false, and the by-name command then reads false. A null value
				// gives !false = true, which switches to name sorting.
				settings.SortCategories = !value.GetValueOrDefault();

				m_ds.UpdatePreviewsAndCategories();
			}
		}

		public override bool IsCheckable
		{
			get
			{
				return true;
			}
		}

		public override void Execute(object parameter)
		{
		}

		public override string Text
		{
			get
			{
				return Velmelia.Interop.Persona.Application.Current.GetString("AdjustmentContextMenu_SortCategoriesByDateAdded");
			}
		}

		private Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup m_ds;
	}

	/// <summary>
	/// Imports a category of adjustment presets
	/// for use with the LUT adjustment.
	/// </summary>
	public class ImportLUTCategoryCommand : Command
	{
		public ImportLUTCategoryCommand(Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup ds)
		{
			m_ds = ds;
		}

		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public override string Text
		{
			get
			{
				return Velmelia.Interop.Persona.Application.Current.GetString("AdjustmentContextMenu_ImportCategory");
			}
		}

		private Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup m_ds;
	}

	/// <summary>
	/// Exports an adjustment preset category and all its adjustments.
	/// </summary>
	public class ExportLUTCategoryCommand : Command
	{
		public ExportLUTCategoryCommand(Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup ds)
		{
			m_ds = ds;
		}

		public override bool CanExecute(object parameter)
		{
			// Like duplication, export is disabled for sync-controlled categories and requires a
			// selection.
			return m_ds.SelectedCategory != null && !m_ds.SelectedCategory.IsSyncControlled;
		}

		public override string Text
		{
			get
			{
				return Velmelia.Interop.Persona.Application.Current.GetString("AdjustmentContextMenu_ExportCategory");
			}
		}

		private Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup m_ds;
	}

	/// <summary>
	/// Imports LUT files into the selected category.
	/// </summary>
	public class ImportLUTCommand : Command
	{
		public ImportLUTCommand(Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup ds)
		{
			m_ds = ds;
		}

		public override bool CanExecute(object parameter)
		{
			// Importing LUT files needs a target category, so the command is enabled only with a
			// selection.
			return m_ds.SelectedCategory != null;
		}

		public override string Text
		{
			get
			{
				return Velmelia.Interop.Persona.Application.Current.GetString("AdjustmentContextMenu_Import");
			}
		}

		private Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup m_ds;
	}

	/// <summary>
	/// Sorts the adjustments in the LUT category.
	/// </summary>
	public class SortLUTsCommand : Command
	{
		public SortLUTsCommand(Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup ds)
		{
			m_ds = ds;
		}

		public override bool CanExecute(object parameter)
		{
			// This needs both a selection and at least one preset in the group's Presets
			// collection. An empty list disables sorting.
			return m_ds.SelectedCategory != null && m_ds.Presets.Count > 0 ;
		}

		public override string Text
		{
			get
			{
				return Velmelia.Interop.Persona.Application.Current.GetString("AdjustmentContextMenu_Sort");
			}
		}

		private Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup m_ds;
	}

	/// <summary>
	/// An abstract command whose only behaviour shown is its fixed label.
	/// </summary>
	public abstract class SeparatorCommand : Command
	{
		public override string Text
		{
			// The label is a single hyphen and is not localized.
			get { return "-"; }
		}
		private Velmelia.Interop.Persona.Data.LUT3DAdjustmentPresetGroup m_ds;
	}
}
