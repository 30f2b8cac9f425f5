/*
 * Colour item whose edit steps take their value from the colour rather than from the fill. It
 * keeps the same hide-then-show handling of the current view's tool around an edit.
 */
using System;
using Velmelia.Interop.Persona.Colours;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona
{
	public partial class RGBColourReflectedItem : ColourReflectedItem
	{
		protected override void OnBegin(object @object)
		{
			if (this.HideTool)
			{
				IDocumentView viewCurrent = (Application.Current.GetService<IDocumentViewService>()  as IDocumentViewService).CurrentView;
				if (viewCurrent != null)
				{
					viewCurrent.HideTool();
				}
			}

			GC.KeepAlive(this);
		}


		protected override void OnContinue(object @object)
		{
			// Passes true during an edit and false at OnEnd, mirroring the fill-based steps of the
			// base class.
			this.SetValueFromColour(true);
		}

		protected override void OnEnd(object @object)
		{
			this.SetValueFromColour(false);

			if (this.HideTool)
			{
				IDocumentView viewCurrent = (Application.Current.GetService<IDocumentViewService>()  as IDocumentViewService).CurrentView;
				if (viewCurrent != null)
				{
					viewCurrent.ShowTool();
				}
			}

			GC.KeepAlive(this);
		}
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Owns nothing extra, so the try block is empty; base.Dispose(true) still reaches the
			// base class's ReleaseResources.
			if (disposing)
				try 
				{
				}
				finally
				{
					base.Dispose(true);
				}
			else
				base.Dispose(false);
		}
	}
}
