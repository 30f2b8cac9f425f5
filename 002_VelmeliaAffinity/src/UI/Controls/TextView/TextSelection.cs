/*
 * A selection kept as an anchor and an active end in either order. Start and End return them
 * sorted by TextPosition ordering, and equal ends mean an empty selection.
 */
using System;

namespace Velmelia.Affinity.UI.Controls.TextView
{
    public sealed class TextSelection
    {
        /// <summary>
        /// A new instance has both ends at the default position (0,0), so it starts empty.
        /// </summary>
        public TextPosition Anchor { get; private set; }

        public TextPosition Active { get; private set; }

        public TextPosition Start
        {
            get { return Anchor.CompareTo(Active) <= 0 ? Anchor : Active; }
        }

        public TextPosition End
        {
            get { return Anchor.CompareTo(Active) <= 0 ? Active : Anchor; }
        }

        public bool IsEmpty
        {
            get { return Anchor.CompareTo(Active) == 0; }
        }

        internal bool Set(TextPosition anchor, TextPosition active)
        {
            // Returns false and changes nothing when both ends already match; otherwise it returns
            // true after the update.
            if (Anchor.CompareTo(anchor) == 0 && Active.CompareTo(active) == 0)
            {
                return false;
            }

            Anchor = anchor;
            Active = active;

            return true;
        }
    }
}
