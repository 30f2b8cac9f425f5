using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.UserInterface
{
	/// <summary>
	/// Base Context Bar Items for the Liquify tools
	/// </summary>
	public abstract partial class LiquifyToolContextBarItems : ContextBarItems
	{
		/// <summary>
		/// The method that is called when the apply command is invoked.
		/// Applies the changes and switches back to the default workspace.
		/// </summary>
		/// <param name="object">The object bound to the control invoking the command.</param>
		private void OnApply(object @object)
		{
			// Apply must finish before the workspace switch, since leaving the liquify workspace
			// ends the session the changes belong to.
			this.Apply();
			Application.Current.GetService<IWorkspaceOwnerService>().SwitchToDefaultWorkspace();
		}

		/// <summary>
		/// The method that is called when the close button is invoked.
		/// Cancels the changes and switches back to the default workspace.
		/// </summary>
		/// <param name="object">The object that invoked this function.</param>
		private void OnCancel(object @object)
		{
			// Cancel runs first so the pending changes are discarded before the default workspace
			// is restored.
			this.Cancel();
			Application.Current.GetService<IWorkspaceOwnerService>().SwitchToDefaultWorkspace();
		}
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyHand tool
	/// </summary>
	public class LiquifyHandToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			// Each liquify subclass differs only in the tool it reports; apply and cancel
			// behaviour comes from the shared base class.
			return ToolType.LiquifyHand;
		}

		#endregion
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyZoom tool
	/// </summary>
	public class LiquifyZoomToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.LiquifyZoom;
		}

		#endregion
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyPushForward tool
	/// </summary>
	public class LiquifyPushForwardToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.LiquifyPushForward;
		}

		#endregion
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyPushLeft tool
	/// </summary>
	public class LiquifyPushLeftToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.LiquifyPushLeft;
		}

		#endregion
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyTwirl tool
	/// </summary>
	public class LiquifyTwirlToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.LiquifyTwirl;
		}

		#endregion
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyPinch tool
	/// </summary>
	public class LiquifyPinchToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.LiquifyPinch;
		}

		#endregion
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyPunch tool
	/// </summary>
	public class LiquifyPunchToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.LiquifyPunch;
		}

		#endregion
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyTurbulence tool
	/// </summary>
	public class LiquifyTurbulenceToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.LiquifyTurbulence;
		}

		#endregion
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyMeshClone tool
	/// </summary>
	public class LiquifyMeshCloneToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.LiquifyMeshClone;
		}

		#endregion
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyReconstruct tool
	/// </summary>
	public class LiquifyReconstructToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.LiquifyReconstruct;
		}

		#endregion
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyFreeze tool
	/// </summary>
	public class LiquifyFreezeToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.LiquifyFreeze;
		}

		#endregion
	}

	/// <summary>
	/// Context Bar Items for View/Window/Manager.LiquifyThaw tool
	/// </summary>
	public class LiquifyThawToolContextBarItems : LiquifyToolContextBarItems
	{
		#region ContextBarItems overrides

		/// <summary>
		/// Always return the preferred tool type this context bar items are used for
		/// </summary>
		/// <returns>the preferred tool type this item is used with. If multiple tools use these items PrimaryTool is returned</returns>
		public override ToolType GetPreferredToolType()
		{
			return ToolType.LiquifyThaw;
		}

		#endregion
	}
}
