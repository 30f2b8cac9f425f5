// Stands in for the native engine: the half of the quick adjustments page's data source that reads
// and sets the adjustments of a tool, puts them back to neutral and runs the automatic
// corrections. The engine is not here: a value set comes back from its getter, a reset gives the
// neutral values (contrast 1, every other adjustment 0), and the automatic corrections, which
// would analyse the image, change nothing.

using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona.Data
{
    public partial class QuickAdjustmentsDataSource
    {
        private readonly Dictionary<string, float> m_adjustments = new Dictionary<string, float>();

        private float GetAdjustment(string name)
        {
            float value;
            if (m_adjustments.TryGetValue(name, out value))
            {
                return value;
            }
            return name == "Contrast" ? 1.0f : 0.0f;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanUseAdjustments(Tool tool) { return tool != null; }

        public void ResetAdjustments(Tool tool) { m_adjustments.Clear(); }

        public void AutoLevels(Tool tool) { }
        public void AutoContrast(Tool tool) { }
        public void AutoColours(Tool tool) { }
        public void AutoWhiteBalance(Tool tool) { }

        public float GetExposure(Tool tool) { return GetAdjustment("Exposure"); }
        public void SetExposure(Tool tool, float value) { m_adjustments["Exposure"] = value; }

        public float GetBrightness(Tool tool) { return GetAdjustment("Brightness"); }
        public void SetBrightness(Tool tool, float value) { m_adjustments["Brightness"] = value; }

        public float GetContrast(Tool tool) { return GetAdjustment("Contrast"); }
        public void SetContrast(Tool tool, float value) { m_adjustments["Contrast"] = value; }

        public float GetShadows(Tool tool) { return GetAdjustment("Shadows"); }
        public void SetShadows(Tool tool, float value) { m_adjustments["Shadows"] = value; }

        public float GetHighlights(Tool tool) { return GetAdjustment("Highlights"); }
        public void SetHighlights(Tool tool, float value) { m_adjustments["Highlights"] = value; }

        public float GetHue(Tool tool) { return GetAdjustment("Hue"); }
        public void SetHue(Tool tool, float value) { m_adjustments["Hue"] = value; }

        public float GetSaturation(Tool tool) { return GetAdjustment("Saturation"); }
        public void SetSaturation(Tool tool, float value) { m_adjustments["Saturation"] = value; }

        public float GetWhiteBalanceTemperature(Tool tool) { return GetAdjustment("WhiteBalanceTemperature"); }
        public void SetWhiteBalanceTemperature(Tool tool, float value) { m_adjustments["WhiteBalanceTemperature"] = value; }

        public float GetWhiteBalanceTint(Tool tool) { return GetAdjustment("WhiteBalanceTint"); }
        public void SetWhiteBalanceTint(Tool tool, float value) { m_adjustments["WhiteBalanceTint"] = value; }

        public float GetSharpness(Tool tool) { return GetAdjustment("Sharpness"); }
        public void SetSharpness(Tool tool, float value) { m_adjustments["Sharpness"] = value; }

        public float GetClarity(Tool tool) { return GetAdjustment("Clarity"); }
        public void SetClarity(Tool tool, float value) { m_adjustments["Clarity"] = value; }
    }
}
