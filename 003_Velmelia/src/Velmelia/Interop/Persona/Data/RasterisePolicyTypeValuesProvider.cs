using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Lists the rasterising policies for export.
	/// </summary>
	public class RasterisePolicyTypeValuesProvider : IPropertyValuesProvider
	{
		public RasterisePolicyTypeValuesProvider()
		{
		}

		/// <summary>
		/// Gets a value indicating whether this property has a set of values to pick from.
		/// </summary>
		public virtual bool HasValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return(true); }
		}

		/// <summary>
		/// Gets the set of values, if HasValues is true.
		/// </summary>
		public virtual ICollection Values
		{
			// Each read builds a new collection.
			get { return(CreateValues()); }
		}
		internal ObservableCollection<RasterisePolicyTypeItem> CreateValues()
		{
			ObservableCollection<RasterisePolicyTypeItem> pixelFormats		= new ObservableCollection<RasterisePolicyTypeItem>();

			IStringService stringService			= Velmelia.Interop.Persona.Application.Current;

			// The three choices are rasterise everything, rasterise nothing, or rasterise only
			// what is unsupported.
			pixelFormats.Add(new RasterisePolicyTypeItem(stringService.GetString("RasterisePolicyType_All"), RasterisePolicyType.RasteriseAll));
			pixelFormats.Add(new RasterisePolicyTypeItem(stringService.GetString("RasterisePolicyType_None"), RasterisePolicyType.RasteriseNone));
			pixelFormats.Add(new RasterisePolicyTypeItem(stringService.GetString("RasterisePolicyType_Unsupported"), RasterisePolicyType.RasteriseUnsupported));
            
			return(pixelFormats);
		}
    }
}
