/*
 * Lists the resampling methods offered for a property as ResamplerItem entries, each a localized
 * label paired with a ResamplerType. The class has no constructor or state, and Values builds a
 * new collection on every read.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public class ResamplerValuesProvider : IPropertyValuesProvider
	{
		/// <summary>
		/// Gets a value indicating whether this property has a set of values to pick from.
		/// </summary>
		public virtual bool HasValues
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return(true); }
		}

		/// <summary>
		/// Gets the available resampler types as a collection.
		/// </summary>
		public virtual ICollection Values
		{
			get
			{
				return(CreateValues());
			}
		}

		/// <summary>
		/// Static, so the list can also be built without an instance. The six items are added in
		/// display order, from nearest neighbour to the non-separable Lanczos 3, each label fetched
		/// from the string service by key.
		/// </summary>
		internal static ObservableCollection<ResamplerItem> CreateValues()
		{
			ObservableCollection<ResamplerItem> values = new ObservableCollection<ResamplerItem>();

			IStringService stringService = Velmelia.Interop.Persona.Application.Current;

			values.Add(new ResamplerItem(stringService.GetString("ResampleType_NearestNeighbourLabel"), ResamplerType.NearestNeighbour));
			values.Add(new ResamplerItem(stringService.GetString("ResampleType_MitchellLabel"), ResamplerType.Mitchell));
			values.Add(new ResamplerItem(stringService.GetString("ResampleType_BilinearLabel"), ResamplerType.Bilinear));
			values.Add(new ResamplerItem(stringService.GetString("ResampleType_BicubicLabel"), ResamplerType.Bicubic));
			values.Add(new ResamplerItem(stringService.GetString("ResampleType_Lanczos3SeparableLabel"), ResamplerType.Lanczos3Separable));
			values.Add(new ResamplerItem(stringService.GetString("ResampleType_Lanczos3NonSeparableLabel"), ResamplerType.Lanczos3NonSeparable));

			return(values);
		}
	}
}
