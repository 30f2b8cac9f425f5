using System.Collections.ObjectModel;
using System.Reflection;

namespace Velmelia.Interop.Persona.Data.Home
{
	/// <summary>
	/// A collection of HomeItem objects.
	/// This is exposed for scripting.
	/// </summary>
	[DefaultMember("Item")]
	public class FavouritesCollection : ObservableCollection<HomeItem>
	{
		/// <summary>
		/// Empty constructor only forwards to the base; changes are raised to observers through
		/// ObservableCollection notifications.
		/// </summary>
		public FavouritesCollection() : 
			base()
		{
		}
	}
}
