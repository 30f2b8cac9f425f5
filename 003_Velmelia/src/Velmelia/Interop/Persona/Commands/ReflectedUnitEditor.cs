/*
 * Two context bar slider items, one over a UnitRange and one over a TransientUnitRange, each
 * holding a tool mode. Resetting and releasing both detach the range by assigning null.
 */
using System;
using Velmelia.Interop.Persona.Controls.MeasurementControls;
using Velmelia.Interop.Persona.Units;
using Velmelia.Interop.Persona.UserInterface;
using UnitType = Velmelia.Interop.Persona.Units.UnitType;
using ToolMode = Velmelia.Interop.Persona.Controls.Input.ToolMode;

namespace Velmelia.Interop.Persona.Commands
{
    #region ReflectedUnitEditor
    class ReflectedUnitEditor : UnitEditorEditableSliderContextBarItem, IDisposable
	{
		private readonly UnitRange m_unitRange;
		private readonly ToolMode m_tool;

		private void ResetUnitRange()
		{
			m_unitRange.Assign(null);
		}

		private void ReleaseUnitRange()
		{
			m_unitRange.Assign(null);
		}

		/// <summary>
		/// On an explicit dispose the range is detached first, then the tool and then the range are
		/// disposed. On the other path only the detach runs and no managed object is disposed.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_unitRange.Assign(null);
				m_tool.Dispose();
				m_unitRange.Dispose();
			}
			else
			{
				m_unitRange.Assign(null);
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	#endregion

	#region ReflectedTransientUnitEditor
	class ReflectedTransientUnitEditor : UnitEditorEditableSliderContextBarItem, IDisposable
	{
		private readonly TransientUnitRange m_unitRange;
		private readonly ToolMode m_tool;

		private void ResetUnitRange()
		{
			m_unitRange.Assign(null);
		}

		private void ReleaseUnitRange()
		{
			m_unitRange.Assign(null);
		}

		/// <summary>
		/// Same order as the other editor: detach, then dispose the tool, then the range.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_unitRange.Assign(null);
				m_tool.Dispose();
				m_unitRange.Dispose();
			}
			else
			{
				m_unitRange.Assign(null);
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	#endregion
}
