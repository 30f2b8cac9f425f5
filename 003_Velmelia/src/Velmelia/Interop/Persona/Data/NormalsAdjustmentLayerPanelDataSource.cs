/*
 * Panel data for a normals adjustment layer, holding rotation, scale and horizontal and vertical
 * flips. A setter raises a change notification only when the stored value actually differs. The
 * OnPropertyChanged override then queues a command for these four names, so each real edit
 * enqueues exactly one command. The constructor takes the panel title from a temporary
 * AddNormalsAdjustmentLayerCommand.
 */
using System;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Commands;

namespace Velmelia.Interop.Persona.Data
{
	public class NormalsAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
	{
		public NormalsAdjustmentLayerPanelDataSource()
		{
			// success stays false if anything below throws, so the finally block disposes the base
			// before the exception leaves the constructor.
			bool success = false;
			try
			{
				IDisposable disposable;
				AddNormalsAdjustmentLayerCommand command = new AddNormalsAdjustmentLayerCommand();
				m_title = command.Text;
				// The command is disposed only when it implements IDisposable; its Text has
				// already been copied into m_title.
				if ((disposable = command as IDisposable) != null)
				{
					disposable.Dispose();
				}
				GC.KeepAlive(this);
				success = true;
			}
			finally
			{
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}

		public virtual double Rotation
		{
			get
			{
				return m_rotation;
			}
			set
			{
				// double.Equals treats NaN as equal to NaN, so assigning NaN twice raises no
				// second notification or command.
				if (!m_rotation.Equals(value))
				{
					m_rotation = value;
					OnPropertyChanged("Rotation");
				}
			}
		}

		public virtual double Scale
		{
			get
			{
				return m_scale;
			}
			set
			{
				if (!m_scale.Equals(value))
				{
					m_scale = value;
					OnPropertyChanged("Scale");
				}
			}
		}

		public virtual bool IsFlipX
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_flipX;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!m_flipX.Equals(value))
				{
					m_flipX = value;
					OnPropertyChanged("IsFlipX");
				}
			}
		}

		public virtual bool IsFlipY
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_flipY;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (!m_flipY.Equals(value))
				{
					m_flipY = value;
					OnPropertyChanged("IsFlipY");
				}
			}
		}

		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
			// Any other property name reaches only the base handler and does not enqueue a
			// command.
			if (propertyName == "Scale" || propertyName == "Rotation" || propertyName == "IsFlipX" || propertyName == "IsFlipY")
			{
				EnqueueCommand();
			}
		}

		protected override CommonPropertyCollections.AdjustmentIndex.Value GetAdjustmentType()
		{
			return CommonPropertyCollections.AdjustmentIndex.Value.kNormalsAdjustment;
		}

		private double m_rotation;

		private double m_scale;

		private bool m_flipX;

		private bool m_flipY;
	}
}
