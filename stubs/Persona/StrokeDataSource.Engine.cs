// Stands in for the native engine: the part of StrokeDataSource that makes and reads the engine's
// line style.
using Kernel;
using Raster;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
	public unsafe partial class StrokeDataSource
	{
		private NativeLineStyleDescriptor* m_lineStyle;
		private bool m_preview;

		/// <summary>
		/// The engine fills the given line style from the editor; the stand-in hands it back as given.
		/// </summary>
		public virtual NativeLineStyle* MakeLineStyle(NativeLineStyle* p0)
		{
			return p0;
		}

		public virtual void Update([MarshalAs(UnmanagedType.U1)] bool preview)
		{
			m_preview = preview;
		}

		/// <summary>
		/// The engine reads the editor's values from the descriptor; the stand-in keeps the descriptor.
		/// </summary>
		public virtual void UpdateFromDescriptor(NativeController* unsafeController, NativeLineStyleDescriptor* desc, AffineTransform.Params* world, AffineTransform.Params* scalar, [MarshalAs(UnmanagedType.U1)] bool preview)
		{
			m_lineStyle = desc;
			m_preview = preview;
		}

		public virtual void SetLineStyle(NativeLineStyleDescriptor* pLineStyle)
		{
			m_lineStyle = pLineStyle;
		}
	}
}
