/*
 * Code-behind for a document-merge dialog whose XAML binds to a MergeDocumentDataSource. When the
 * base dialog asks it to validate, it defers to the data source's Validate. On failure it shows an
 * error message matched to the reported Error value and moves focus to the matching page field.
 */
using Velmelia.Affinity.Resources;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Windows;

namespace Velmelia.Affinity.UI.Dialogs
{
	public partial class MergeDocumentDialog : AffinityDialog
	{
		#region Fields and Properties

		private MergeDocumentDataSource dataSource;

		#endregion

		#region Constructors

		/// <summary>
		/// This constructor leaves dataSource null, so Validate can only run on a dialog built with
		/// the other constructor.
		/// </summary>
		public MergeDocumentDialog()
		{
			InitializeComponent();

		}

		public MergeDocumentDialog(MergeDocumentDataSource dataSource)
		{
			InitializeComponent();

			this.dataSource = dataSource;
			this.DataContext = dataSource;
		}

		#endregion

		#region Public Methods

		/// <inheritdoc/>
		protected override bool Validate()
		{
			if (!dataSource.Validate())
			{
				IUserInterfaceService ui = Application.Current.GetService<IUserInterfaceService>();
				switch (dataSource.Error)
				{
					case MergeDocumentDataSource.ErrorType.SourcePages:
						ui.ShowMessage(StringTable.MergeDocument_Error_Title, StringTable.MergeDocument_Error_SourcePages, MessageChoice.OK, MessageIcon.Error);
						SourcePages.Focus();

						return false;

					case MergeDocumentDataSource.ErrorType.TargetPages:
						ui.ShowMessage(StringTable.MergeDocument_Error_Title, StringTable.MergeDocument_Error_TargetPages, MessageChoice.OK, MessageIcon.Error);
						TargetPages.Focus();

						return false;
				}

				// An Error value not handled above still rejects the input, only without a message
				// or focus change.
				return false;
			}

			return true;
		}

		#endregion
	}
}
