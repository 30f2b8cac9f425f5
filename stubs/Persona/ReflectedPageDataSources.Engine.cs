// Stands in for the native engine: the halves of the character and running scripts pages' data
// sources that hand the engine the scale the character previews are drawn at and ask it for the
// running scripts' times. The engine is not here: there is no preview to draw and no script runs.

namespace Velmelia.Interop.Persona.Data
{
    public partial class CharacterDataSource
    {
        public void SetScale(double scale)
        {
        }
    }

    public partial class RunningScriptsPageDataSource
    {
        public void RefreshTimes()
        {
        }
    }
}
