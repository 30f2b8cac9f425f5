/*
 * Produces the raster colour formats offered for an export property as PixelFormatItem entries
 * pairing a localized label with a RasterFormat. The constructor fixes whether an Empty entry is
 * included and whether short or long label keys are used; each read of Values rebuilds the list
 * through CreateAllFormats and then, when a data source was given, passes it to that source's
 * ValidateExportFormats. Find searches such a list by format.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

using Velmelia.Interop.Persona.Services;

namespace Velmelia.Interop.Persona.Data
{
	public class PixelFormatValuesProvider : IPropertyValuesProvider
	{
        private ExportOptionsDataSource m_ds;
	    public PixelFormatValuesProvider(ExportOptionsDataSource ds, [MarshalAs(UnmanagedType.U1)] bool includeEmpty, [MarshalAs(UnmanagedType.U1)] bool shortNames)
		{
            m_ds = ds;
            m_includeEmpty = includeEmpty;
            m_shortNames = shortNames;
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
		/// Gets the available colour formats as a collection.
		/// </summary>
		public virtual ICollection Values
		{
			get { return(CreateFormats()); }
		}

		#region Private Fields

		private bool						m_includeEmpty;
		private bool						m_shortNames;
		
		#endregion

		#region Private Methods

		internal ObservableCollection<PixelFormatItem> CreateFormats()
		{
		    var pixelFormats = CreateAllFormats(m_includeEmpty, m_shortNames);

            // The data source is optional; with a null one the list is returned without the
            // ValidateExportFormats call.
            var ds = m_ds;
		    ds?.ValidateExportFormats(pixelFormats);
		    return pixelFormats;
		}

		/// <summary>
		/// Static so callers without an instance can build the list. With includeEmpty true and
		/// shortNames false the result has eight items, Empty first, then RGBA8 through LAB under
		/// their long labels; with includeEmpty false it has seven.
		/// </summary>
		internal static ObservableCollection<PixelFormatItem> CreateAllFormats([MarshalAs(UnmanagedType.U1)] bool includeEmpty, [MarshalAs(UnmanagedType.U1)] bool shortNames)
		{
			IStringService stringService			= Velmelia.Interop.Persona.Application.Current;
			ObservableCollection<PixelFormatItem> pixelFormats		= new ObservableCollection<PixelFormatItem>();

			// In image resize mode we allow unsized as an option.
			if (includeEmpty)
				pixelFormats.Add(new PixelFormatItem(stringService.GetString("ColourFormat_Empty"), RasterFormat.Empty));

			pixelFormats.Add(new PixelFormatItem(stringService.GetString(shortNames ? "ColourFormat_RGB8Short" : "ColourFormat_RGB8"), RasterFormat.RGBA8));
			pixelFormats.Add(new PixelFormatItem(stringService.GetString(shortNames ? "ColourFormat_RGB16Short" : "ColourFormat_RGB16"), RasterFormat.RGBA16));
			pixelFormats.Add(new PixelFormatItem(stringService.GetString(shortNames ? "ColourFormat_RGBAUFShort" : "ColourFormat_RGBAUF"), RasterFormat.RGBAUF));
			pixelFormats.Add(new PixelFormatItem(stringService.GetString(shortNames ? "ColourFormat_Grey8Short" : "ColourFormat_Grey8"), RasterFormat.IA8));
			pixelFormats.Add(new PixelFormatItem(stringService.GetString(shortNames ? "ColourFormat_Grey16Short" : "ColourFormat_Grey16"), RasterFormat.IA16));
			pixelFormats.Add(new PixelFormatItem(stringService.GetString(shortNames ? "ColourFormat_CMYK8Short" : "ColourFormat_CMYK8"), RasterFormat.CMYK));
			pixelFormats.Add(new PixelFormatItem(stringService.GetString(shortNames ? "ColourFormat_Lab16Short" : "ColourFormat_Lab16"), RasterFormat.LAB));

			return(pixelFormats);
		}

		/// <summary>
		/// Linear scan comparing each item's Get() to format; returns the first match, or null when
		/// no item matches, for example RasterFormat.Empty in a list built without includeEmpty.
		/// </summary>
		internal static PixelFormatItem Find(ObservableCollection<PixelFormatItem> pixelFormats, RasterFormat format)
		{
			for (int i = 0; i < pixelFormats.Count; ++i)
			{
				if (pixelFormats[i].Get() == format)
					return (pixelFormats[i]);				
			}
			
			return(null);
		}
		#endregion
	}
}
