// Stands in for the native engine: the part of SectionManagerDataSource that reads and edits the
// sections of the engine document. The engine is not here: the document holds no pages or
// sections, so no section is added or chosen.

namespace Velmelia.Interop.Persona.Data
{
    public partial class SectionManagerDataSource
    {
        /// <summary>
        /// The engine starts a new section at the given page and chooses it in the dialog.
        /// </summary>
        public void AddSection(uint pageIndex)
        {
        }

        /// <summary>
        /// The engine chooses, in the dialog, the section that holds the given page.
        /// </summary>
        public void SelectSectionContainingPage(uint pageIndex)
        {
        }
    }
}
