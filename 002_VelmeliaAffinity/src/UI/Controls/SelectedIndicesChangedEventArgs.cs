using Velmelia.Interop.Persona.Data;

namespace Velmelia.Affinity.UI.Controls
{
	/// <summary>
	/// Event arguments for a palette selection change.
	/// </summary>
	public class SelectedIndicesChangedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Gets a list of items that were removed from the selection.
		/// </summary>
		public IndexSet RemovedIndices { get; private set; }

		/// <summary>
		/// Gets a list of items that were added to the selection.
		/// </summary>
		public IndexSet AddedIndices { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="SelectedIndicesChangedEventArgs"/> class.
		/// </summary>
		/// <param name="removedIndices">The list of indicies removed from the selection.</param>
		/// <param name="addedIndices">The list of indicies added to the selection.</param>
		public SelectedIndicesChangedEventArgs(IndexSet removedIndices, IndexSet addedIndices)
		{
			// Both sets are stored as given, without checks or copies, so a handler reads the same
			// sets the sender passed in.
			RemovedIndices = removedIndices;
			AddedIndices = addedIndices;
		}
	}
}
