/*
 * Pen mode command that stores one of four modes at construction and maps that mode to an icon
 * name. It always reports itself as not checkable.
 */
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Commands
{
	public class PenModeCommand : Command
	{
		public enum Mode
		{
			Pen = 0,
			Smart = 1,
			Polygon = 2,
			Line = 3
		}

		private Mode m_mode;

		public PenModeCommand(Mode mode)
		{
			m_mode = mode;
		}

		public override bool IsCheckable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return false; }
		}

		public override string IconName
		{
			get
			{
				string iconName = null;
				switch (m_mode)
				{
					case Mode.Pen:
						iconName = "penmode";
						break;
					case Mode.Smart:
						iconName = "smartmode";
						break;
					case Mode.Polygon:
						iconName = "polygonmode";
						break;
					case Mode.Line:
						iconName = "linemode";
						break;
				}
				// A Mode value outside the four cases leaves iconName null, so the getter returns
				// null.
				return iconName;
			}
		}
	}
}
