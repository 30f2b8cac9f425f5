using System.Windows;

namespace Velmelia.Affinity.UI
{
	/// <summary>
	/// The top-level window of a stand-alone tool such as the help viewer: a plain window in the
	/// Windows frame, with none of the document workspace's chrome. Its content is drawn by the
	/// styles that the tool's application merges.
	/// </summary>
	public class FlatDialog : Window
	{
		/// <summary>
		/// A style keyed by a type reaches only that very type, so the windows derived from this
		/// one take the FlatDialog style by reference.
		/// </summary>
		public FlatDialog()
		{
			SetResourceReference(StyleProperty, typeof(FlatDialog));
		}
	}
}
