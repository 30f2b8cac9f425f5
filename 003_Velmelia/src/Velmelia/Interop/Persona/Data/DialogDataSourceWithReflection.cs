/*
 * Builds a dialog's button rows from the reflected items and routes button clicks back into
 * closing the dialog. When the item set changes, UpdateButtons splits dialog buttons into a left
 * row and a right row and picks the OK and Cancel buttons. When values change, the changed uids
 * are passed on to both rows. A click enters through PerformDialogButtonAction, which checks the
 * OK button against CheckCompletion before CompleteDialogButtonAction may request a close.
 * Disposal clears both rows before the base class disposes.
 */
using System;
using System.Collections.ObjectModel;
using Velmelia.Interop.Persona.Controls;
using Velmelia;
using NativeLayouts;

namespace Velmelia.Interop.Persona.Data
{
	public partial class DialogDataSourceWithReflection : DataSourceWithReflection
	{
		private ObservableCollection<IReflectedItem> m_leftButtons;
		private ObservableCollection<IReflectedItem> m_rightButtons;
		private DialogButtonReflectedItem m_okButton;
		private DialogButtonReflectedItem m_cancelButton;
		/// <summary>
		/// Set to true just before a close is requested; no code in this class resets it.
		/// </summary>
		protected bool m_requestedClose;

		public DialogDataSourceWithReflection()
		{
		}

		public DialogDataSourceWithReflection(Velmelia.Interop.Persona.Services.IServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		private void ClearButtons()
		{
			ObservableCollectionExtensions.Clear(m_leftButtons);
			ObservableCollectionExtensions.Clear(m_rightButtons);
			GC.KeepAlive(this);
		}

		public virtual ObservableCollection<IReflectedItem> LeftButtons
		{
			get
			{
				return m_leftButtons;
			}
			set
			{
				// Reference comparison, so assigning the same collection raises no notice;
				// UpdateButtons always builds new collections, so both rows notify on every
				// rebuild.
				if(m_leftButtons != value)
				{
					m_leftButtons = value;
					OnPropertyChanged("LeftButtons");
				}
			}
		}

		public virtual ObservableCollection<IReflectedItem> RightButtons
		{
			get
			{
				return m_rightButtons;
			}
			set
			{
				if(m_rightButtons != value)
				{
					m_rightButtons = value;
					OnPropertyChanged("RightButtons");
				}
			}
		}

		public virtual DialogButtonReflectedItem OkButton
		{
			get
			{
				return m_okButton;
			}
			set
			{
				if((object)m_okButton != (object)value)
				{
					m_okButton = value;
					OnPropertyChanged("OkButton");
				}
			}
		}

		public virtual DialogButtonReflectedItem CancelButton
		{
			get
			{
				return m_cancelButton;
			}
			set
			{
				if((object)m_cancelButton != (object)value)
				{
					m_cancelButton = value;
					OnPropertyChanged("CancelButton");
				}
			}
		}

		public override unsafe void OnReflectedValuesChanged(NativeLayouts.UidList* uids)
		{
			// The base class runs first, then the same uid list is handed to the left row and then
			// the right row.
			base.OnReflectedValuesChanged(uids);
			UpdateReflectedProperties(uids, LeftButtons);
			UpdateReflectedProperties(uids, RightButtons);
		}

		public override void OnReflectedItemsChanged()
		{
			base.OnReflectedItemsChanged();
			UpdateButtons();
		}

		public virtual void PerformDialogButtonAction(DialogButtonReflectedItem button)
		{
			// Only the OK button must pass CheckCompletion; every other button goes straight to
			// completion.
			if((object)button == (object)OkButton)
			{
				if(CheckCompletion(this))
				{
					CompleteDialogButtonAction(button);
				}
			}
			else
			{
				CompleteDialogButtonAction(button);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// The finally block makes base disposal run even if clearing the rows throws.
				try
				{
					ClearButtons();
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
		/// The button rows are rebuilt from the reflected items: the default button is the OK
		/// button and the cancel button the Cancel button, both on the right; the other buttons
		/// go on the left. Each button hands its click to this data source.
		/// </summary>
		private void UpdateButtons()
		{
			ObservableCollection<IReflectedItem> left = new ObservableCollection<IReflectedItem>();
			ObservableCollection<IReflectedItem> right = new ObservableCollection<IReflectedItem>();
			DialogButtonReflectedItem okButton = null;
			DialogButtonReflectedItem cancelButton = null;
			// With no Properties, both rows end up empty and OkButton and CancelButton end up
			// null.
			if (Properties != null)
			{
				foreach (IReflectedItem item in Properties)
				{
					if (item is DialogButtonReflectedItem button)
					{
						button.SetParent(this);
						// Only the first default button and the first cancel button take the
						// right-hand slots, in Properties order. For example, items A (default), B
						// (default) and C (cancel) give OK = A, right = [A, C] and left = [B].
						if (button.IsDefault && okButton == null)
						{
							okButton = button;
							right.Add(button);
						}
						else if (button.IsCancel && cancelButton == null)
						{
							cancelButton = button;
							right.Add(button);
						}
						else
						{
							left.Add(button);
						}
					}
				}
			}
			LeftButtons = left;
			RightButtons = right;
			OkButton = okButton;
			CancelButton = cancelButton;
		}

		/// <summary>
		/// The dialog is complete while its OK button is enabled.
		/// </summary>
		protected virtual bool CheckCompletion(DialogDataSourceWithReflection dataSource)
		{
			DialogButtonReflectedItem okButton = dataSource.OkButton;
			// A dialog without an OK button counts as complete.
			return okButton == null || okButton.IsEnabled;
		}

		/// <summary>
		/// A button that closes the dialog asks for the close: as OK unless it is a cancel button.
		/// </summary>
		protected virtual void CompleteDialogButtonAction(DialogButtonReflectedItem button)
		{
			// A button that is both default and cancel closes with false. A plain button closes
			// only if IsCloseAfterAction is set.
			if (button.IsCloseAfterAction || button.IsDefault || button.IsCancel)
			{
				m_requestedClose = true;
				OnRequestClose(!button.IsCancel);
			}
		}
	}
}
