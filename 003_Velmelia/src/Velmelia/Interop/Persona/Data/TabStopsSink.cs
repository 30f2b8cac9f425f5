/*
 * Receives per-index edits to a tab stop list (type, leader, characters, position, side and
 * deletion) and hands the list back through a native pointer.
 */
using Kernel;
using Velmelia.Interop.Persona.Units;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public unsafe interface TabStopsSink
    {
        void SetTabStopType(int index, TabStopType type);
        void SetTabStopLeader(int index, TabStopLeader type);
        /// <summary>
        /// Characters arrive as native label handle pointers rather than managed strings.
        /// </summary>
        void SetTabStopLeaderChar(int index, NativeLabelHandle* str);
        void SetTabStopDecimalChar(int index, NativeLabelHandle* str);
        void SetTabStopPosition(int index, UnitValue position, [MarshalAs(UnmanagedType.U1)] bool preview);
        void SetTabStopIsFromRight(int index, [MarshalAs(UnmanagedType.U1)] bool fromRight);
        void DeleteTabStop(int index);
        NativeTabStopList* GetTabStops(NativeTabStopList* p0);
    }
}
