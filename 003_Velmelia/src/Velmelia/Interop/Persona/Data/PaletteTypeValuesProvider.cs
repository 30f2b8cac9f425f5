/*
 * Builds the list of palette choices offered for an export property, each a PaletteTypeItem
 * pairing a localized label with an ExportPaletteType value. Values rebuilds the list on every
 * read, so each caller gets a fresh collection whose labels come from the string service at that
 * moment.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public class PaletteTypeValuesProvider : IPropertyValuesProvider
	{
		public PaletteTypeValuesProvider()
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
		/// Items are added in display order: automatic, then black-and-white and greyscale, then
		/// the Web, Mac and Windows palettes, then user, with a "-" item between each group.
		/// </summary>
		internal ObservableCollection<PaletteTypeItem> CreateValues()
		{
			ObservableCollection<PaletteTypeItem> pixelFormats		= new ObservableCollection<PaletteTypeItem>();

			IStringService stringService			= Velmelia.Interop.Persona.Application.Current;

			pixelFormats.Add(new PaletteTypeItem(stringService.GetString("PaletteType_Palette_Automatic"), ExportPaletteType.Palette_Automatic));
			// The "-" labels are literal rather than looked up, and these items carry
			// Palette_Automatic as their value, so four entries in the list share that value.
			pixelFormats.Add(new PaletteTypeItem("-", ExportPaletteType.Palette_Automatic));
			pixelFormats.Add(new PaletteTypeItem(stringService.GetString("PaletteType_Palette_BlackWhite"), ExportPaletteType.Palette_BlackWhite));
			pixelFormats.Add(new PaletteTypeItem(stringService.GetString("PaletteType_Palette_Grayscale"), ExportPaletteType.Palette_Grayscale));
			pixelFormats.Add(new PaletteTypeItem("-", ExportPaletteType.Palette_Automatic));
			pixelFormats.Add(new PaletteTypeItem(stringService.GetString("PaletteType_Palette_Web"), ExportPaletteType.Palette_Web));
			pixelFormats.Add(new PaletteTypeItem(stringService.GetString("PaletteType_Palette_Mac"), ExportPaletteType.Palette_Mac));
			pixelFormats.Add(new PaletteTypeItem(stringService.GetString("PaletteType_Palette_Windows"), ExportPaletteType.Palette_Windows));
			pixelFormats.Add(new PaletteTypeItem("-", ExportPaletteType.Palette_Automatic));
			pixelFormats.Add(new PaletteTypeItem(stringService.GetString("PaletteType_Palette_User"), ExportPaletteType.Palette_User));
            
			return(pixelFormats);
		}		
	}
}
