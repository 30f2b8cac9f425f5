/*
 * Supplies the PDF compatibility levels offered for an export property as PdfCompatibilityItem
 * entries, each pairing a localized label with a PdfCompatibilityType value. Values calls
 * CreateValues on every read, so each caller receives a new collection of eight items.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public class PdfCompatibiltyValuesProvider : IPropertyValuesProvider
	{
		public PdfCompatibiltyValuesProvider()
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
			get { return(CreateValues()); }
		}

		/// <summary>
		/// The add order is the display order, not a sorted version order: 1.7 down to 1.4, then
		/// the X1a, X3 and X4 entries, and 2.0 last. Labels come from the string service held by
		/// Velmelia.Interop.Persona.Application.Current, keyed by strings that mirror the enum
		/// member names.
		/// </summary>
		internal ObservableCollection<PdfCompatibilityItem> CreateValues()
		{
			ObservableCollection<PdfCompatibilityItem> pixelFormats		= new ObservableCollection<PdfCompatibilityItem>();

			IStringService stringService			= Velmelia.Interop.Persona.Application.Current;

			pixelFormats.Add(new PdfCompatibilityItem(stringService.GetString("PdfCompatibilityType_Compatibility_V1_7"), PdfCompatibilityType.Compatibility_V1_7));
			pixelFormats.Add(new PdfCompatibilityItem(stringService.GetString("PdfCompatibilityType_Compatibility_V1_6"), PdfCompatibilityType.Compatibility_V1_6));
			pixelFormats.Add(new PdfCompatibilityItem(stringService.GetString("PdfCompatibilityType_Compatibility_V1_5"), PdfCompatibilityType.Compatibility_V1_5));
			pixelFormats.Add(new PdfCompatibilityItem(stringService.GetString("PdfCompatibilityType_Compatibility_V1_4"), PdfCompatibilityType.Compatibility_V1_4));
			pixelFormats.Add(new PdfCompatibilityItem(stringService.GetString("PdfCompatibilityType_Compatibility_X1a"), PdfCompatibilityType.Compatibility_X1a));
			pixelFormats.Add(new PdfCompatibilityItem(stringService.GetString("PdfCompatibilityType_Compatibility_X3"), PdfCompatibilityType.Compatibility_X3));
			pixelFormats.Add(new PdfCompatibilityItem(stringService.GetString("PdfCompatibilityType_Compatibility_X4"), PdfCompatibilityType.Compatibility_X4));
			// Compatibility_V2_0 is appended after the X entries, so it appears at the end of the
			// list.
			pixelFormats.Add(new PdfCompatibilityItem(stringService.GetString("PdfCompatibilityType_Compatibility_V2_0"), PdfCompatibilityType.Compatibility_V2_0));

			return(pixelFormats);
		}
    }
}
