namespace Velmelia.Interop.Persona.Services
{
	/// <summary>
	/// When displaying a MessageBox there is an option which allows you to choose which buttons will be displayed.
	/// You can use this class to get a more customised experience.
	/// </summary>
	public class MessageButton
	{
		#region Member Variables...

		/// <summary>
		/// Defaults to the enum's zero value until Choice is set.
		/// </summary>
		private MessageChoice m_choice;
		/// <summary>
		/// Stays null until Caption is set; no check is made on null or empty text.
		/// </summary>
		private string m_caption;

		#endregion

		#region Properties...

		/// <summary>
		/// The choice provided when this button is pressed.
		/// </summary>
		public virtual MessageChoice Choice
		{
			// Virtual, so a subclass can change how the choice is reported.
			get { return m_choice; }
			set { m_choice = value; }
		}

		/// <summary>
		/// The caption to put on the button.
		/// </summary>
		public virtual string Caption
		{
			get { return m_caption; }
			set { m_caption = value; }
		}

		#endregion
	}
}
