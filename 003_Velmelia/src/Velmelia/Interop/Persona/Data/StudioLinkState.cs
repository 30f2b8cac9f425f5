namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Whether the user holds a linked studio product. A state nobody has read yet is Unknown, and
	/// nothing counts as owned until it is confirmed.
	/// </summary>
	public enum StudioLinkState
	{
		Unknown = 0,
		NotOwned = 1,
		Owned = 2,
	}

	public static class StudioLinkStates
	{
		/// <summary>
		/// The localised text of a state, from the string named "StudioLinkState_" and the state.
		/// </summary>
		public static string SubscriptionStateToString(StudioLinkState state)
		{
			return Application.Current.GetString("StudioLinkState_" + state.ToString());
		}
	}
}
