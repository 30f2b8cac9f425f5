/*
 * Groups the outcome codes for the develop, liquify and tone-map paths as nested enums.
 */
namespace Velmelia.Interop.Persona
{
    public static partial class InteropHelper
    {
        /// <summary>
        /// The members take implicit values from zero in declaration order, so inserting or
        /// reordering members changes the numbers behind existing names.
        /// </summary>
        public enum DevelopReturnValue
        {
            DevelopBlock,
            DevelopContinue,
            DevelopRasterise,
            DevelopBlockAssistant,
            DevelopBlockAssistantMultiple
        }

        public enum LiquifyReturnValue
        {
            LiquifyBlock,
            LiquifyContinue,
            LiquifyBlockAssistant,
            LiquifyBlockAssistantMultiple
        }

        public enum ToneMapReturnValue
        {
            ToneMapBlock,
            ToneMapContinue,
            ToneMapBlockAssistant,
            ToneMapBlockAssistantMultiple
        }

        public static void PrepareDevelopTool(Document document)
        {
        }
    }
}
