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
	}
}
