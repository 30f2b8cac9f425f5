namespace Velmelia.Interop.Persona.UserInterface
{
	/// <summary>
	/// Context Bar Items for View/Window/Manager.Transform tool
	/// </summary>
	public class TransformToolContextBarItems : ContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			// Transform options such as hide selection and baseline mode are separate commands;
			// these items only name the tool they serve.
			return ToolType.Transform;
		}

		#endregion
	}
}
