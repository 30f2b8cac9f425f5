using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Commands
{
	/// <summary>
	/// An abstract base class for a ui command that requires an active view to be available
	/// </summary>
	public abstract class ViewCommand : Command
	{
		/// <summary>
		/// Construct an instance of this command
		/// </summary>
		public ViewCommand()
		{
			// The subscription lives as long as the service, so every command instance stays
			// referenced by it and keeps receiving view changes.
			IDocumentViewService _docViewService = GetService<IDocumentViewService>();
			_docViewService.CurrentViewChanged += DocumentViewService_CurrentViewChanged;
		}

		/// <summary>
		/// Gets a value indicating if this command can be executed
		/// </summary>
		/// <param name="parameter">An optional parameter for the validation logic</param>
		/// <returns>true if the command can be executed</returns>
		public override bool CanExecute(object parameter)
		{
			// Any subclass that overrides this should still call the base, or the command may run
			// with no view.
			return GetCurrentView() != null;
		}

		/// <summary>
		/// Response to notifications that the current document view has changed
		/// </summary>
		protected virtual void OnCurrentViewChanged()
		{
			// Tells bound controls to re-query CanExecute, so buttons enable or disable as views
			// open and close.
			RaiseCanExecuteChanged();
		}

		private void DocumentViewService_CurrentViewChanged(object sender, DocumentViewEventArgs e)
		{
			OnCurrentViewChanged();
		}
	}
}
