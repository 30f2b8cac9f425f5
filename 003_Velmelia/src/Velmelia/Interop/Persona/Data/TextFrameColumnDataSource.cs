/*
 * Holds one column's width, gutter, index, unit precision and parent for a text frame, raising
 * property-change notices when most values change. The Width and Gutter setters go through
 * SetWidth and SetGutter with user set to true, which also call the user-change hooks. Passing
 * false raises only the notice. This object owns the unit values it holds and disposes them when
 * it is disposed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Units;

namespace Velmelia.Interop.Persona.Data
{
	public partial class TextFrameColumnDataSource : DataSourceWithTool
	{
		/// <summary>
		/// Width and gutter are released only on an explicit dispose; the finalizer path goes
		/// straight to the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					UnitValue unit = m_width;
					if (unit != null)
					{
						((IDisposable)unit).Dispose();
					}
					m_width = null;

					unit = m_gutter;
					if (unit != null)
					{
						((IDisposable)unit).Dispose();
					}
					m_gutter = null;

					m_parent = null;
				}
				finally
				{
					// Runs in finally so the base is disposed even if a unit's Dispose throws.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		private TextFrameDataSource m_parent;
		private UnitValue m_width;
		private UnitValue m_gutter;
		private int m_index;

		public virtual int Index
		{
			get
			{
				return m_index;
			}
			set
			{
				// Unlike the other setters, this raises no change notice.
				m_index = value;
			}
		}

		private double m_unitPrecision;

		public virtual double UnitPrecision
		{
			get
			{
				return m_unitPrecision;
			}
			set
			{
				// Boxed double equality treats NaN as equal to NaN, so reassigning NaN raises no
				// notice.
				if (!Object.Equals(m_unitPrecision, value))
				{
					m_unitPrecision = value;
					OnPropertyChanged("UnitPrecision");
				}
			}
		}

		public virtual TextFrameDataSource Parent
		{
			get
			{
				return m_parent;
			}
			set
			{
				if (m_parent != value)
				{
					m_parent = value;
					OnPropertyChanged("Parent");
				}
			}
		}

		public UnitValue Width
		{
			get
			{
				return m_width;
			}
			set
			{
				SetWidth(value, true);
			}
		}

		public void SetWidth(UnitValue value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			// Object.Equals compares by value, so assigning an equal unit raises no notice and
			// skips the user hook.
			if (!Object.Equals(m_width, value))
			{
				m_width = value;
				OnPropertyChanged("Width");

				if (user)
				{
					OnWidthUserChanged(value);
				}
			}
		}

		public UnitValue Gutter
		{
			get
			{
				return m_gutter;
			}
			set
			{
				SetGutter(value, true);
			}
		}

		public void SetGutter(UnitValue value, [MarshalAs(UnmanagedType.U1)] bool user)
		{
			if (!Object.Equals(m_gutter, value))
			{
				m_gutter = value;
				OnPropertyChanged("Gutter");
				if (user)
				{
					OnGutterUserChanged(value);
				}
			}
		}
	}
}
