/*
 * Opaque 560-byte native block with seven nested opaque blocks sized from 16 to 168 bytes. Each
 * type names only a leading long, so the remaining bytes can only be reached through native code,
 * not managed fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 560)]
[NativeCppClass]
[UnsafeValueType]
internal unsafe struct SnappingBaseTool
{
	/// <summary>
	/// Covers only the first 8 of the 560 bytes.
	/// </summary>
	private long _data;

	[StructLayout(LayoutKind.Sequential, Size = 56)]
	[NativeCppClass]
	[CLSCompliant(false)]
	public unsafe struct RenderUnitToolHint
	{
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	[CLSCompliant(false)]
	public unsafe struct RenderUnit
	{
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	[CLSCompliant(false)]
	public unsafe struct SnappingData
	{
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	[CLSCompliant(false)]
	public unsafe struct ConstrainState
	{
		private long _data;
	}

	/// <summary>
	/// 128 bytes and, like the outer type and RenderUnitSet, marked UnsafeValueType.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 128)]
	[NativeCppClass]
	[UnsafeValueType]
	[CLSCompliant(false)]
	public unsafe struct RenderUnitSelectionInfo
	{
		private long _data;
	}

	/// <summary>
	/// Unlike its public siblings this is internal and carries no CLSCompliant(false).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 168)]
	[NativeCppClass]
	[UnsafeValueType]
	internal unsafe struct RenderUnitSet
	{
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	[NativeCppClass]
	[CLSCompliant(false)]
	public unsafe struct SourcePoint
	{
		private long _data;
	}
}
