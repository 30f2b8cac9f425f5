/*
 * Checkable command that holds one corner style, fixed at construction, and maps that style to an
 * icon name.
 */
using System;

namespace Velmelia.Interop.Persona.Commands
{
    public class CornerTypeCommand : Command
    {
        public enum Type
        {
            None,
            Round,
            Inverse,
            Straight,
            CutOut
        }

        private Type m_type;

        public CornerTypeCommand(Type type)
        {
            m_type = type;
        }

        /// <summary>
        /// Reports checkable for every corner type.
        /// </summary>
        public override bool IsCheckable { get { return true; } }

        public override string IconName
        {
            get
            {
                switch (m_type)
                {
                    case Type.None: return "RRectNoneTR";
                    case Type.Round: return "RRectRoundTR";
                    case Type.Inverse: return "RRectConcaveTR";
                    case Type.Straight: return "RRectStraightTR";
                    case Type.CutOut: return "RRectCutoutTR";
                    // Reached only for a Type value outside the five named members; the getter
                    // then returns null instead of throwing.
                    default: return null;
                }
            }
        }
    }
}
