using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Studio
{
	/// <summary>
	/// Content of the brush studio page: the raster brushes, as the line style page lists the line
	/// styles.
	/// </summary>
	public partial class BrushPage : Border, Windows.UI.Studio.Controls.IStudioContextMenu
	{
		public BrushPage()
		{
			InitializeComponent();

			brushList.Init(Interop.Persona.Data.BrushType.Raster);
		}

		/// <summary>
		/// The page's right-click menu is the brush list's own.
		/// </summary>
		public ContextMenu GetContextMenu()
		{
			return brushList.GetContextMenu();
		}
	}
}
