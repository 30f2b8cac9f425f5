/*
 * Wraps a native font pointer and missing flag by handing both to the base font constructor.
 */
using System.Runtime.InteropServices;
using Kernel;

namespace Velmelia.Interop.Persona.UserInterface
{
    public class ManagedFontStyle : ManagedFont
    {
        public unsafe ManagedFontStyle(Font* font, [MarshalAs(UnmanagedType.U1)] bool isMissing) : base(font, isMissing)
        {

        }

		/// <summary>
		/// Defaults the missing flag to false, so the font counts as present.
		/// </summary>
		public unsafe ManagedFontStyle(Font* font) : base(font, false)
		{

		}
	}
}
