/*
 * Declares the contract for a stroke (line style) data source used across the native boundary:
 * colour profiles, a preview source, width, type and capability flags, plus methods that build,
 * set or update a line style from native descriptor and transform pointers. Every bool here,
 * whether property, parameter or return value, is marshalled as a single byte.
 */
using Kernel;
using Raster;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Units;
using Velmelia.Interop.Persona.UserInterface;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public unsafe interface IStrokeDataSource
    {
        ColourProfiles ColourProfiles { get; }

        StrokeSource PreviewBitmap { get; }

        DelegateCommand LineStyleChangedCommand { get; set; }

        UnitValue Width { get; set; }

        int Mask { get; }

        /// <summary>
        /// UnmanagedType.U1 makes each bool cross as one byte; without it the default marshalling
        /// uses a four-byte Win32 BOOL, which would misread a native one-byte bool.
        /// </summary>
        bool RequiresCommit { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        bool SupportsTexture { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        bool SupportsTextureOrNoChange { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool SupportsNoChange { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        
        LineType Type { get; set; }

        NativeLineStyle* MakeLineStyle(NativeLineStyle* p0);
        
        void Update([MarshalAs(UnmanagedType.U1)] bool preview);
        void UpdateFromDescriptor(NativeController* unsafeController, NativeLineStyleDescriptor* desc, AffineTransform.Params* world, AffineTransform.Params* scalar, [MarshalAs(UnmanagedType.U1)] bool preview);
        void SetLineStyle(NativeLineStyleDescriptor* pLineStyle);
        
        void SetIsVisible([MarshalAs(UnmanagedType.U1)] bool isVisible);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ModifyLineWeight(double value, [MarshalAs(UnmanagedType.U1)] bool absolute);
    }
}
