// Stands in for the native engine: a cell format of a table format hands its edited values (name,
// edge, insets, vertical alignment, paragraph style, initial advance) to the engine's document
// cell format, sets the fill or stroke of the chosen edge in it, and has the engine draw the
// format's preview image. The engine is not here: the values stay in the data source, no edge is
// set and no image is drawn, so Image keeps what it holds.

namespace Velmelia.Interop.Persona.Data
{
    public partial class CellFormatDataSource
    {
        private void GenerateImage(bool force)
        {
        }

        private void OnNameChanged()
        {
        }

        private void OnEdgeChanged()
        {
        }

        private void OnInsetLeftChanged()
        {
        }

        private void OnInsetRightChanged()
        {
        }

        private void OnInsetTopChanged()
        {
        }

        private void OnInsetBottomChanged()
        {
        }

        private void OnVerticalAlignmentChanged()
        {
        }

        private void OnParagraphStyleChanged()
        {
        }

        private void OnInitialAdvanceTypeChanged()
        {
        }

        private void OnMinimumInitialAdvanceChanged()
        {
        }

        private void SetEdgeFill()
        {
        }

        private void SetEdgeStroke(StrokeDataSource stroke)
        {
        }
    }
}
