/*
 * Three alignment commands that add nothing to DocumentStructureCommand but a parameterless
 * constructor calling the base one and an IconName override returning a fixed string key, so they
 * differ from one another only by type and icon key.
 */
namespace Velmelia.Interop.Persona.Commands
{
    public class AlignLeftCommand : DocumentStructureCommand
    {
        public AlignLeftCommand()
            : base()
        {
        }

        /// <summary>
        /// Returns a constant, so the icon key never depends on any command state.
        /// </summary>
        public override string IconName
        {
            get { return "alignl"; }
        }
    }

        public class AlignCentreCommand : DocumentStructureCommand
        {
            public AlignCentreCommand()
                : base()
            {
            }

            public override string IconName
            {
                get { return "alignh"; }
            }
        }

        public class AlignRightCommand : DocumentStructureCommand
        {
            public AlignRightCommand()
                : base()
            {
            }

            public override string IconName
            {
                get { return "alignr"; }
            }
        }
}
