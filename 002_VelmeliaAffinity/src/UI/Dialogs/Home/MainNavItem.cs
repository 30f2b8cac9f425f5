namespace Velmelia.Affinity.UI.Dialogs.Home
{
	/// <summary>
	/// Stores the name and tooltip of a main sidebar navigation item.
	/// </summary>
	public class MainNavItem
	{
		#region Constructors

		/// <summary>
		/// Both values are stored as given, null or empty included, and cannot change afterwards
		/// because the setters are private.
		/// </summary>
		public MainNavItem(string text, string toolTip)
		{
			Text = text;
			ToolTip = toolTip;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Gets the text of the <see cref="MainNavItem"/>.
		/// </summary>
		public string Text
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the tool tip of the <see cref="MainNavItem"/>.
		/// </summary>
		public string ToolTip
		{
			get;
			private set;
		}

		#endregion Properties
	}
}
