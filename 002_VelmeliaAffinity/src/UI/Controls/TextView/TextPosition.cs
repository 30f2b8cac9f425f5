/*
 * A line-and-character location ordered by line first and then by character within the line, so
 * (2,0) sorts after (1,50).
 */
using System;

namespace Velmelia.Affinity.UI.Controls.TextView
{
    public struct TextPosition : IComparable<TextPosition>
    {
        public int Line { get; }
        public int Character { get; }

        public TextPosition(int line, int character)
        {
            Line = line;
            Character = character;
        }

        public int CompareTo(TextPosition other)
        {
            int comparison = Line.CompareTo(other.Line);
            if (comparison == 0)
            {
                comparison = Character.CompareTo(other.Character);
            }

            return comparison;
        }
    }

}
