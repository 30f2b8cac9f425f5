/*
 * Describes a captured layer state by exposing a localized section name and the fixed category 2,
 * which together form its GroupDef.
 */
using System.ComponentModel;
using System.Text;

namespace Velmelia.Interop.Persona.Data
{
    public class LayerStateCapturedItem : LayerStateItem
    {
        private RasterImageSource m_image;

        public GroupDef GroupDefinition
        {
            // Built anew on each read, yet equal to any other captured item's GroupDefinition as
            // long as the localized string stays the same.
            get => new GroupDef(Name, Category);
        }

        public string Name
        {
            get { return Application.Current.GetService<Services.IStringService>().GetString("LayerStatesPage_CapturedStatesSection"); }
        }

        public int Category
        {
            get { return 2; }
        }

        public string CategoryName
        {
            get { return Application.Current.GetService<Services.IStringService>().GetString("LayerStatesPage_CapturedState"); }
        }

        public RasterImageSource Image
        {
            get => m_image;
        }
    }
}
