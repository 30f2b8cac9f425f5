/*
 * Opaque 56-byte native block with two nested opaque blocks, Item and Link, each exposing only a
 * leading long.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
internal unsafe struct TextFlowToolHelper
{
	private long _data;

	/// <summary>
	/// At 112 bytes this is exactly twice the outer helper's 56.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 112)]
	[NativeCppClass]
	[UnsafeValueType]
	[CLSCompliant(false)]
	public unsafe struct Item
	{
		private long _data;
	}

	[StructLayout(LayoutKind.Sequential, Size = 40)]
	[NativeCppClass]
	[UnsafeValueType]
	internal unsafe struct Link
	{
		private long _data;
	}
}
