/*
 * Nine paragraph alignment commands, each derived from TextCommand, supply a fixed icon key and a
 * nullable checked state. Each class gets that state by passing Story.ParagraphAtt.Int.Alignment
 * and its own constant to the inherited Validate. The constants run 0 to 6 for the left, centre,
 * right and justified variants, then 9 and 8 for the spine variants. Every class can be built with
 * a TextAlignCommand parent or with none, and the parameterless constructor leaves the parent
 * field null.
 */
using Affinity;

namespace Velmelia.Interop.Persona.Commands
{
    public class TextAlignLeftCommand : TextCommand
    {
        /// <summary>
        /// Set only by the constructor that takes a parent; every command class here repeats this
        /// same field and constructor pair.
        /// </summary>
        private TextAlignCommand m_parent;

        public TextAlignLeftCommand(TextAlignCommand parent)
        {
            this.m_parent = parent;
        }

        public TextAlignLeftCommand()
        {
        }

        /// <summary>
        /// A fixed key chosen per class; all nine classes return different strings, so a new
        /// alignment command needs its own key.
        /// </summary>
        public override string IconName
        {
            get
            {
                return "leftaligned";
            }
        }
        
        protected override bool? ValidateIsChecked()
        {
            // The inherited Validate receives the alignment attribute and 0; what it returns
            // becomes the nullable checked state.
            return Validate(Story.ParagraphAtt.Int.Alignment, 0);
        }
    }

    public class TextAlignCentreCommand : TextCommand
    {
        private TextAlignCommand m_parent;
        
        public TextAlignCentreCommand(TextAlignCommand parent)
        {
            this.m_parent = parent;
        }

        public TextAlignCentreCommand()
        {
        }

        public override string IconName
        {
            get
            {
                // This key spells "center", while the justified variant's key spells "centre"; any
                // key must match the icon name exactly, whichever spelling the class name uses.
                return "centeraligned";
            }
        }

        protected override bool? ValidateIsChecked()
        {
            // Same shape as the left command, with 1 in place of 0.
            return Validate(Story.ParagraphAtt.Int.Alignment, 1);
        }
    }

    public class TextAlignRightCommand : TextCommand
    {
        private TextAlignCommand m_parent;
        
        public TextAlignRightCommand(TextAlignCommand parent)
        {
            this.m_parent = parent;
        }

        public TextAlignRightCommand()
        {
        }

        public override string IconName
        {
            get
            {
                return "rightaligned";
            }
        }

        protected override bool? ValidateIsChecked()
        {
            // The plain alignments use 0, 1 and 2 in left, centre, right order.
            return Validate(Story.ParagraphAtt.Int.Alignment, 2);
        }
    }

    public class TextAlignJustifyLeftCommand : TextCommand
    {
        private TextAlignCommand m_parent;
        
        public TextAlignJustifyLeftCommand(TextAlignCommand parent)
        {
            this.m_parent = parent;
        }

        public TextAlignJustifyLeftCommand()
        {
        }

        public override string IconName
        {
            get
            {
                return "justifiedleft";
            }
        }

        protected override bool? ValidateIsChecked()
        {
            // The justified variants use 3, 4 and 5, in the same left, centre, right order as the
            // plain ones use 0 to 2.
            return Validate(Story.ParagraphAtt.Int.Alignment, 3);
        }
    }

    public class TextAlignJustifyCentreCommand : TextCommand
    {
        private TextAlignCommand m_parent;
        
        public TextAlignJustifyCentreCommand(TextAlignCommand parent)
        {
            this.m_parent = parent;
        }

        public TextAlignJustifyCentreCommand()
        {
        }

        public override string IconName
        {
            get
            {
                return "justifiedcentre";
            }
        }

        protected override bool? ValidateIsChecked()
        {
            return Validate(Story.ParagraphAtt.Int.Alignment, 4);
        }
    }

    public class TextAlignJustifyRightCommand : TextCommand
    {
        private TextAlignCommand m_parent;
        
        public TextAlignJustifyRightCommand(TextAlignCommand parent)
        {
            this.m_parent = parent;
        }

        public TextAlignJustifyRightCommand()
        {
        }

        public override string IconName
        {
            get
            {
                return "justifiedright";
            }
        }

        protected override bool? ValidateIsChecked()
        {
            return Validate(Story.ParagraphAtt.Int.Alignment, 5);
        }
    }

    public class TextAlignJustifyAllCommand : TextCommand
    {
        private TextAlignCommand m_parent;
        
        public TextAlignJustifyAllCommand(TextAlignCommand parent)
        {
            this.m_parent = parent;
        }

        public TextAlignJustifyAllCommand()
        {
        }
        
        public override string IconName
        {
            get
            {
                return "justifiedall";
            }
        }

        protected override bool? ValidateIsChecked()
        {
            // 6 follows the three justified values; no command in this file passes 7.
            return Validate(Story.ParagraphAtt.Int.Alignment, 6);
        }
    }

    public class TextAlignTowardsSpineCommand : TextCommand
    {
        private TextAlignCommand m_parent;
        
        public TextAlignTowardsSpineCommand(TextAlignCommand parent)
        {
            this.m_parent = parent;
        }

        public TextAlignTowardsSpineCommand()
        {
        }

        public override string IconName
        {
            get
            {
                return "towardsspinealigned";
            }
        }

        protected override bool? ValidateIsChecked()
        {
            // Towards-spine uses 9 while away-from-spine, declared after it, uses 8, so the
            // numeric order does not follow the declaration order.
            return Validate(Story.ParagraphAtt.Int.Alignment, 9);
        }
    }

    public class TextAlignAwayFromSpineCommand : TextCommand
    {
        private TextAlignCommand m_parent;
        
        public TextAlignAwayFromSpineCommand(TextAlignCommand parent)
        {
            this.m_parent = parent;
        }

        public TextAlignAwayFromSpineCommand()
        {
        }

        public override string IconName
        {
            get
            {
                return "awayfromspinealigned";
            }
        }

        protected override bool? ValidateIsChecked()
        {
            // The 8 here must stay distinct from the 9 above, or both spine commands would report
            // the same checked state.
            return Validate(Story.ParagraphAtt.Int.Alignment, 8);
        }
    }
}
