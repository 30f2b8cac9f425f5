/*
 * Supplies the fixed or lightly varying choice lists for export option properties through
 * IPropertyValuesProvider, each pairing a display label with an enum or unit value. Every provider
 * reports HasValues as true and builds a new ObservableCollection each time Values is read, so
 * nothing is cached and callers get an independent list. Most labels are localized strings fetched
 * from the current application object by keys made of the enum type name, an underscore and the
 * member name. FileTypeValuesProvider uses literal format names, and UnitValueValuesProvider uses
 * each value's ToString text. Only two lists change with state: the PDF font list follows the
 * PdfCompatibility property read from its data source, and the file type list follows a flag given
 * at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Controls;

namespace Velmelia.Interop.Persona.Data
{
  /// <summary>
  /// Offers the PDF font embedding choices; how many appear depends on the PdfCompatibility value
  /// held by the export options data source at the moment Values is read.
  /// </summary>
  public class PdfEmbedFontsValuesProvider : IPropertyValuesProvider
  {
    /// <summary>
    /// Set once by the constructor and read on every CreateValues call; if it is null, reading
    /// Values throws when GetProperty is called on it.
    /// </summary>
    internal ExportOptionsDataSource m_ds;

    
    public PdfEmbedFontsValuesProvider(ExportOptionsDataSource ds)
    {
      this.m_ds = ds;
    }

    /// <summary>
    /// Returns true even when compatibility limits the list to two entries; the list built below is
    /// never empty.
    /// </summary>
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Builds the list again on each read rather than keeping one, so it reflects the current
    /// PdfCompatibility value; a collection obtained earlier does not change when that setting
    /// does.
    /// </summary>
    public virtual System.Collections.ICollection Values
    {
      get
      {
        return CreateValues();
      }
    }
    
    /// <summary>
    /// The curves and all-fonts entries are always added first; the uncommon-fonts and no-fonts
    /// entries follow only when compatibility is CompatibilityOff. Example: with CompatibilityOff
    /// the result has four items in the order curves, all fonts, uncommon fonts, no fonts; with any
    /// other compatibility value it has only the first two.
    /// </summary>
    internal ObservableCollection<PdfEmbedFontsItem> CreateValues()
    {
      var items = new ObservableCollection<PdfEmbedFontsItem>();
      // The property's V value is read through the data source at call time and cast to the
      // renderer's PDF compatibility enum; the branch below depends on nothing else.
      var compatibility = (Renderer.FileExportOptionsPDF.Compatibility) this.m_ds.GetProperty(PropertyIds.PdfCompatibility).V;
      // The current application object serves as the string service, and each label is looked up
      // by a key of the form "PdfEmbedFonts_" plus the enum member name.
      IStringService stringService = Velmelia.Interop.Persona.Application.Current;

      items.Add(new PdfEmbedFontsItem(stringService.GetString("PdfEmbedFonts_EmbedAsCurves"), PdfEmbedFonts.EmbedAsCurves));
      items.Add(new PdfEmbedFontsItem(stringService.GetString("PdfEmbedFonts_EmbedAllFonts"), PdfEmbedFonts.EmbedAllFonts));
      if (compatibility == Renderer.FileExportOptionsPDF.Compatibility.CompatibilityOff)
      {
        items.Add(new PdfEmbedFontsItem(stringService.GetString("PdfEmbedFonts_EmbedUncommonFonts"), PdfEmbedFonts.EmbedUncommonFonts));
        items.Add(new PdfEmbedFontsItem(stringService.GetString("PdfEmbedFonts_EmbedNoFonts"), PdfEmbedFonts.EmbedNoFonts));
      }

      // Keeps this instance reachable by the garbage collector until the list has been filled.
      GC.KeepAlive(this);

      return items;
    }
  }

  /// <summary>
  /// Offers three EPUB cover page choices (None, Page, File) with localized labels; it holds no
  /// state, which is why its builder can be static.
  /// </summary>
  public class EPUBCoverPageValuesProvider : IPropertyValuesProvider
  {
    /// <summary>
    /// Static, so it can be called without a provider instance; each call returns a new collection
    /// in the order None, Page, File.
    /// </summary>
    internal static ObservableCollection<EPUBCoverPageItem> CreateValues()
    {
      var items = new ObservableCollection<EPUBCoverPageItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new EPUBCoverPageItem(stringService.GetString("EPUBCoverPage_None"), EPUBCoverPage.None));
      items.Add(new EPUBCoverPageItem(stringService.GetString("EPUBCoverPage_Page"), EPUBCoverPage.Page));
      items.Add(new EPUBCoverPageItem(stringService.GetString("EPUBCoverPage_File"), EPUBCoverPage.File));

      return items;
    }

    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        // The static builder does all the work; the GC.KeepAlive call after it only keeps this
        // instance reachable until the list exists.
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
  }
  
  /// <summary>
  /// Turns a caller-supplied array of unit values into items; labels come from each value's
  /// ToString rather than from localized keys.
  /// </summary>
  public class UnitValueValuesProvider : IPropertyValuesProvider
  {
    /// <summary>
    /// Stored by reference as passed in, so changes made to the array after construction appear in
    /// lists built later; a null array makes CreateValues throw when the loop enumerates it.
    /// </summary>
    private Velmelia.Interop.Persona.Units.UnitValue[] m_values;

    
    public UnitValueValuesProvider(Velmelia.Interop.Persona.Units.UnitValue[] values)
    {
      this.m_values = values;
    }

    /// <summary>
    /// Returns true even for an empty array, in which case Values returns an empty collection.
    /// </summary>
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        return CreateValues();
      }
    }
    
    /// <summary>
    /// Produces one item per array element, in array order, keeping duplicates as separate items.
    /// Example: an array of three unit values gives three items, each labelled with that value's
    /// ToString text and carrying the value itself.
    /// </summary>
    internal ObservableCollection<UnitValueItem> CreateValues()
    {
      ObservableCollection<UnitValueItem> values = new ObservableCollection<UnitValueItem>();
      
      foreach (Velmelia.Interop.Persona.Units.UnitValue value in this.m_values)
      {
        values.Add(new UnitValueItem(value.ToString(), value));
      }
      return values;
    }
  }

  /// <summary>
  /// Offers two fixed choices, accuracy first and editability second, with localized labels; the
  /// empty constructor stores nothing.
  /// </summary>
  public class PreservationStrategyValuesProvider : IPropertyValuesProvider
  {
    
    public PreservationStrategyValuesProvider()
    {

    }

    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        return CreateValues();
      }
    }
    
    /// <summary>
    /// Each call builds a new two-item list; keys follow "PreservationStrategy_" plus the member
    /// name, and a new member needs a key in the same pattern.
    /// </summary>
    internal ObservableCollection<PreservationStrategyItem> CreateValues()
    {
      var items = new ObservableCollection<PreservationStrategyItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new PreservationStrategyItem(stringService.GetString("PreservationStrategy_Accuracy"), PreservationStrategy.Accuracy));
      items.Add(new PreservationStrategyItem(stringService.GetString("PreservationStrategy_Editability"), PreservationStrategy.Editability));
      return items;
    }
  }

  /// <summary>
  /// Offers image, document and drawing file types, with the EMF/WMF entry included only when the
  /// flag passed to the constructor is true.
  /// </summary>
  public class FileTypeValuesProvider : IPropertyValuesProvider
  {
    /// <summary>
    /// Fixed at construction and checked on every CreateValues call.
    /// </summary>
    private bool m_supportWMF;

    
    public FileTypeValuesProvider(bool supportWMF)
    {
      this.m_supportWMF = supportWMF;
    }

    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        return CreateValues();
      }
    }
    
    /// <summary>
    /// Labels are literal format names and are not localized. The order is fixed: JPEG to TGA, then
    /// SVG, EPS and PDF, then DWG and DXF, then PSD, optionally EMF / WMF, then WEBP and JPEG XL,
    /// with a "-" entry carrying FileType_Unsupported between each run. Example: with the flag
    /// false the list has 19 items; with it true, a "-" entry and the EMF / WMF entry are added
    /// after PSD, giving 21.
    /// </summary>
    internal ObservableCollection<FileTypeItem> CreateValues()
    {
      ObservableCollection<FileTypeItem> values = new ObservableCollection<FileTypeItem>();
      values.Add(new FileTypeItem("JPEG", FileType.FileType_JPEG));
      values.Add(new FileTypeItem("PNG", FileType.FileType_PNG));
      values.Add(new FileTypeItem("TIFF", FileType.FileType_TIFF));
      values.Add(new FileTypeItem("GIF", FileType.FileType_GIF));
      values.Add(new FileTypeItem("OpenEXR", FileType.FileType_EXR));
      values.Add(new FileTypeItem("HDR", FileType.FileType_HDR));
      values.Add(new FileTypeItem("TGA", FileType.FileType_TGA));
      // Several entries share the "-" label and the FileType_Unsupported value, so looking an item
      // up by value alone cannot tell these entries apart.
      values.Add(new FileTypeItem("-", FileType.FileType_Unsupported));
      values.Add(new FileTypeItem("SVG", FileType.FileType_SVG));
      values.Add(new FileTypeItem("EPS", FileType.FileType_EPS));
      values.Add(new FileTypeItem("PDF", FileType.FileType_PDF));
      values.Add(new FileTypeItem("-", FileType.FileType_Unsupported));
      values.Add(new FileTypeItem("DWG", FileType.FileType_DWG));
      values.Add(new FileTypeItem("DXF", FileType.FileType_DXF));
      values.Add(new FileTypeItem("-", FileType.FileType_Unsupported));
      values.Add(new FileTypeItem("PSD", FileType.FileType_PSD));
      // The extra "-" entry is added together with EMF / WMF so that this format keeps its own "-"
      // entry before it, just like every other run.
      if (m_supportWMF)
      {
        values.Add(new FileTypeItem("-", FileType.FileType_Unsupported));
        values.Add(new FileTypeItem("EMF / WMF", FileType.FileType_EMF));
      }
      // Added whatever the flag, so WEBP and JPEG XL always follow a "-" entry.
      values.Add(new FileTypeItem("-", FileType.FileType_Unsupported));
      values.Add(new FileTypeItem("WEBP", FileType.FileType_WEBP));
      values.Add(new FileTypeItem("JPEG XL", FileType.FileType_JPEGXL));
      return values;
    }
  }

  /// <summary>
  /// Offers six AcadVersionType choices, vAC15, vAC18, vAC21, vAC24, vAC27 and vAC32, in that
  /// order, with localized labels.
  /// </summary>
  public class AcadVersionTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        // The static builder makes a new list; GC.KeepAlive then keeps this instance reachable
        // until it is returned.
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Keys follow "AcadVersionType_" plus the member name; the item order here is the order in
    /// which the members are added below.
    /// </summary>
    internal static ObservableCollection<AcadVersionTypeItem> CreateValues()
    {
      var items = new ObservableCollection<AcadVersionTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new AcadVersionTypeItem(stringService.GetString("AcadVersionType_vAC15"), AcadVersionType.vAC15));
      items.Add(new AcadVersionTypeItem(stringService.GetString("AcadVersionType_vAC18"), AcadVersionType.vAC18));
      items.Add(new AcadVersionTypeItem(stringService.GetString("AcadVersionType_vAC21"), AcadVersionType.vAC21));
      items.Add(new AcadVersionTypeItem(stringService.GetString("AcadVersionType_vAC24"), AcadVersionType.vAC24));
      items.Add(new AcadVersionTypeItem(stringService.GetString("AcadVersionType_vAC27"), AcadVersionType.vAC27));
      items.Add(new AcadVersionTypeItem(stringService.GetString("AcadVersionType_vAC32"), AcadVersionType.vAC32));
      return items;
    }
  }

  /// <summary>
  /// Offers four layer behaviour choices: None, TopLevelOnly, Any and AnyNamed, in that order.
  /// </summary>
  public class AcadLayerBehaviourTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Each call returns a new collection of four items, labelled by keys of the form
    /// "AcadLayerBehaviourType_" plus the member name.
    /// </summary>
    internal static ObservableCollection<AcadLayerBehaviourTypeItem> CreateValues()
    {
      var items = new ObservableCollection<AcadLayerBehaviourTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new AcadLayerBehaviourTypeItem(stringService.GetString("AcadLayerBehaviourType_None"), AcadLayerBehaviourType.None));
      items.Add(new AcadLayerBehaviourTypeItem(stringService.GetString("AcadLayerBehaviourType_TopLevelOnly"), AcadLayerBehaviourType.TopLevelOnly));
      items.Add(new AcadLayerBehaviourTypeItem(stringService.GetString("AcadLayerBehaviourType_Any"), AcadLayerBehaviourType.Any));
      items.Add(new AcadLayerBehaviourTypeItem(stringService.GetString("AcadLayerBehaviourType_AnyNamed"), AcadLayerBehaviourType.AnyNamed));
      return items;
    }
  }

  /// <summary>
  /// Offers three gradient stroke choices, Simplify, ReplaceWithSolid and Ignore; the fill provider
  /// below offers the same three names but uses its own enum type.
  /// </summary>
  public class AcadGradientStrokeBehaviourTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new three-item list on each call; the order Simplify, ReplaceWithSolid, Ignore is
    /// the order of the Add calls.
    /// </summary>
    internal static ObservableCollection<AcadGradientStrokeBehaviourTypeItem> CreateValues()
    {
      var items = new ObservableCollection<AcadGradientStrokeBehaviourTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new AcadGradientStrokeBehaviourTypeItem(stringService.GetString("AcadGradientStrokeBehaviourType_Simplify"), AcadGradientStrokeBehaviourType.Simplify));
      items.Add(new AcadGradientStrokeBehaviourTypeItem(stringService.GetString("AcadGradientStrokeBehaviourType_ReplaceWithSolid"), AcadGradientStrokeBehaviourType.ReplaceWithSolid));
      items.Add(new AcadGradientStrokeBehaviourTypeItem(stringService.GetString("AcadGradientStrokeBehaviourType_Ignore"), AcadGradientStrokeBehaviourType.Ignore));
      return items;
    }
  }

  /// <summary>
  /// Offers the gradient fill choices, with the same three member names as the stroke list but the
  /// AcadGradientFillBehaviourType enum.
  /// </summary>
  public class AcadGradientFillBehaviourTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Keys use the "AcadGradientFillBehaviourType_" prefix, so the fill labels are looked up
    /// separately from the stroke labels, even for members with the same name.
    /// </summary>
    internal static ObservableCollection<AcadGradientFillBehaviourTypeItem> CreateValues()
    {
      var items = new ObservableCollection<AcadGradientFillBehaviourTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new AcadGradientFillBehaviourTypeItem(stringService.GetString("AcadGradientFillBehaviourType_Simplify"), AcadGradientFillBehaviourType.Simplify));
      items.Add(new AcadGradientFillBehaviourTypeItem(stringService.GetString("AcadGradientFillBehaviourType_ReplaceWithSolid"), AcadGradientFillBehaviourType.ReplaceWithSolid));
      items.Add(new AcadGradientFillBehaviourTypeItem(stringService.GetString("AcadGradientFillBehaviourType_Ignore"), AcadGradientFillBehaviourType.Ignore));
      return items;
    }
  }

  /// <summary>
  /// Offers two bitmap stroke choices, ReplaceWithSolid and Ignore; unlike the gradient lists there
  /// is no Simplify entry.
  /// </summary>
  public class AcadBitmapStrokeBehaviourTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new two-item list on each call, with keys of the form
    /// "AcadBitmapStrokeBehaviourType_" plus the member name.
    /// </summary>
    internal static ObservableCollection<AcadBitmapStrokeBehaviourTypeItem> CreateValues()
    {
      var items = new ObservableCollection<AcadBitmapStrokeBehaviourTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new AcadBitmapStrokeBehaviourTypeItem(stringService.GetString("AcadBitmapStrokeBehaviourType_ReplaceWithSolid"), AcadBitmapStrokeBehaviourType.ReplaceWithSolid));
      items.Add(new AcadBitmapStrokeBehaviourTypeItem(stringService.GetString("AcadBitmapStrokeBehaviourType_Ignore"), AcadBitmapStrokeBehaviourType.Ignore));
      return items;
    }
  }

  /// <summary>
  /// Offers the bitmap fill choices, ReplaceWithSolid and Ignore, as separate enum values from the
  /// stroke list.
  /// </summary>
  public class AcadBitmapFillBehaviourTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new two-item list on each call, in the order ReplaceWithSolid, Ignore.
    /// </summary>
    internal static ObservableCollection<AcadBitmapFillBehaviourTypeItem> CreateValues()
    {
      var items = new ObservableCollection<AcadBitmapFillBehaviourTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new AcadBitmapFillBehaviourTypeItem(stringService.GetString("AcadBitmapFillBehaviourType_ReplaceWithSolid"), AcadBitmapFillBehaviourType.ReplaceWithSolid));
      items.Add(new AcadBitmapFillBehaviourTypeItem(stringService.GetString("AcadBitmapFillBehaviourType_Ignore"), AcadBitmapFillBehaviourType.Ignore));
      return items;
    }
  }

  /// <summary>
  /// Offers two pressure behaviour choices, ExpandStroke and IgnoreAndClamp.
  /// </summary>
  public class AcadPressureBehaviourTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new two-item list on each call, with keys of the form "AcadPressureBehaviourType_"
    /// plus the member name.
    /// </summary>
    internal static ObservableCollection<AcadPressureBehaviourTypeItem> CreateValues()
    {
      var items = new ObservableCollection<AcadPressureBehaviourTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new AcadPressureBehaviourTypeItem(stringService.GetString("AcadPressureBehaviourType_ExpandStroke"), AcadPressureBehaviourType.ExpandStroke));
      items.Add(new AcadPressureBehaviourTypeItem(stringService.GetString("AcadPressureBehaviourType_IgnoreAndClamp"), AcadPressureBehaviourType.IgnoreAndClamp));
      return items;
    }
  }

  /// <summary>
  /// Offers two overweight behaviour choices, ExpandStroke and Clamp; the second differs from the
  /// pressure list's IgnoreAndClamp.
  /// </summary>
  public class AcadOverweightBehaviourTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new two-item list on each call, in the order ExpandStroke, Clamp.
    /// </summary>
    internal static ObservableCollection<AcadOverweightBehaviourTypeItem> CreateValues()
    {
      var items = new ObservableCollection<AcadOverweightBehaviourTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new AcadOverweightBehaviourTypeItem(stringService.GetString("AcadOverweightBehaviourType_ExpandStroke"), AcadOverweightBehaviourType.ExpandStroke));
      items.Add(new AcadOverweightBehaviourTypeItem(stringService.GetString("AcadOverweightBehaviourType_Clamp"), AcadOverweightBehaviourType.Clamp));
      return items;
    }
  }

  /// <summary>
  /// Offers three dashed behaviour choices: Keep, ExpandStroke and MakeContinuous.
  /// </summary>
  public class AcadDashedBehaviourTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new three-item list on each call, with keys of the form "AcadDashedBehaviourType_"
    /// plus the member name.
    /// </summary>
    internal static ObservableCollection<AcadDashedBehaviourTypeItem> CreateValues()
    {
      var items = new ObservableCollection<AcadDashedBehaviourTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new AcadDashedBehaviourTypeItem(stringService.GetString("AcadDashedBehaviourType_Keep"), AcadDashedBehaviourType.Keep));
      items.Add(new AcadDashedBehaviourTypeItem(stringService.GetString("AcadDashedBehaviourType_ExpandStroke"), AcadDashedBehaviourType.ExpandStroke));
      items.Add(new AcadDashedBehaviourTypeItem(stringService.GetString("AcadDashedBehaviourType_MakeContinuous"), AcadDashedBehaviourType.MakeContinuous));
      return items;
    }
  }

  /// <summary>
  /// Offers three CicpTransferFunction choices, BT709, PQ and HLG, with localized labels.
  /// </summary>
  public class CicpTransferFunctionValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new three-item list on each call, in the order the members are added.
    /// </summary>
    internal static ObservableCollection<CicpTransferFunctionItem> CreateValues()
    {
      var items = new ObservableCollection<CicpTransferFunctionItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new CicpTransferFunctionItem(stringService.GetString("CicpTransferFunction_BT709"), CicpTransferFunction.BT709));
      items.Add(new CicpTransferFunctionItem(stringService.GetString("CicpTransferFunction_PQ"), CicpTransferFunction.PQ));
      items.Add(new CicpTransferFunctionItem(stringService.GetString("CicpTransferFunction_HLG"), CicpTransferFunction.HLG));
      return items;
    }
  }

  /// <summary>
  /// Offers five CicpPrimaries choices: BT709, BT2020, BT601_6, BT601_5 and P3D65.
  /// </summary>
  public class CicpPrimariesValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new five-item list on each call; BT601_6 is added before BT601_5, so the order is
    /// not sorted by name.
    /// </summary>
    internal static ObservableCollection<CicpPrimariesItem> CreateValues()
    {
      var items = new ObservableCollection<CicpPrimariesItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new CicpPrimariesItem(stringService.GetString("CicpPrimaries_BT709"), CicpPrimaries.BT709));
      items.Add(new CicpPrimariesItem(stringService.GetString("CicpPrimaries_BT2020"), CicpPrimaries.BT2020));
      items.Add(new CicpPrimariesItem(stringService.GetString("CicpPrimaries_BT601_6"), CicpPrimaries.BT601_6));
      items.Add(new CicpPrimariesItem(stringService.GetString("CicpPrimaries_BT601_5"), CicpPrimaries.BT601_5));
      items.Add(new CicpPrimariesItem(stringService.GetString("CicpPrimaries_P3D65"), CicpPrimaries.P3D65));
      return items;
    }
  }

  /// <summary>
  /// Offers three EPUB pagination source choices, None, ISBNNumber and OtherSource; the item and
  /// enum types are spelled EPub while the provider is spelled EPUB.
  /// </summary>
  public class EPUBPaginationSourceTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new three-item list on each call, with keys of the form "EPubPaginationSourceType_"
    /// plus the member name.
    /// </summary>
    internal static ObservableCollection<EPubPaginationSourceTypeItem> CreateValues()
    {
      var items = new ObservableCollection<EPubPaginationSourceTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new EPubPaginationSourceTypeItem(stringService.GetString("EPubPaginationSourceType_None"), EPubPaginationSourceType.None));
      items.Add(new EPubPaginationSourceTypeItem(stringService.GetString("EPubPaginationSourceType_ISBNNumber"), EPubPaginationSourceType.ISBNNumber));
      items.Add(new EPubPaginationSourceTypeItem(stringService.GetString("EPubPaginationSourceType_OtherSource"), EPubPaginationSourceType.OtherSource));
      return items;
    }
  }

  /// <summary>
  /// Offers ten ExrCompressionMethodType choices, from None to DWAB, with localized labels.
  /// </summary>
  public class ExrCompressionMethodTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new ten-item list on each call; the order None, RLE, ZIPS, ZIP, PIZ, PXR24, B44,
    /// B44A, DWAA, DWAB is exactly the order of the Add calls.
    /// </summary>
    internal static ObservableCollection<ExrCompressionMethodTypeItem> CreateValues()
    {
      var items = new ObservableCollection<ExrCompressionMethodTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new ExrCompressionMethodTypeItem(stringService.GetString("ExrCompressionMethodType_None"), ExrCompressionMethodType.None));
      items.Add(new ExrCompressionMethodTypeItem(stringService.GetString("ExrCompressionMethodType_RLE"), ExrCompressionMethodType.RLE));
      items.Add(new ExrCompressionMethodTypeItem(stringService.GetString("ExrCompressionMethodType_ZIPS"), ExrCompressionMethodType.ZIPS));
      items.Add(new ExrCompressionMethodTypeItem(stringService.GetString("ExrCompressionMethodType_ZIP"), ExrCompressionMethodType.ZIP));
      items.Add(new ExrCompressionMethodTypeItem(stringService.GetString("ExrCompressionMethodType_PIZ"), ExrCompressionMethodType.PIZ));
      items.Add(new ExrCompressionMethodTypeItem(stringService.GetString("ExrCompressionMethodType_PXR24"), ExrCompressionMethodType.PXR24));
      items.Add(new ExrCompressionMethodTypeItem(stringService.GetString("ExrCompressionMethodType_B44"), ExrCompressionMethodType.B44));
      items.Add(new ExrCompressionMethodTypeItem(stringService.GetString("ExrCompressionMethodType_B44A"), ExrCompressionMethodType.B44A));
      items.Add(new ExrCompressionMethodTypeItem(stringService.GetString("ExrCompressionMethodType_DWAA"), ExrCompressionMethodType.DWAA));
      items.Add(new ExrCompressionMethodTypeItem(stringService.GetString("ExrCompressionMethodType_DWAB"), ExrCompressionMethodType.DWAB));
      return items;
    }
  }

  /// <summary>
  /// Offers three TiffCompressionMethodType choices: None, LZW and ZIP.
  /// </summary>
  public class TiffCompressionMethodTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new three-item list on each call, with keys of the form
    /// "TiffCompressionMethodType_" plus the member name.
    /// </summary>
    internal static ObservableCollection<TiffCompressionMethodTypeItem> CreateValues()
    {
      var items = new ObservableCollection<TiffCompressionMethodTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new TiffCompressionMethodTypeItem(stringService.GetString("TiffCompressionMethodType_None"), TiffCompressionMethodType.None));
      items.Add(new TiffCompressionMethodTypeItem(stringService.GetString("TiffCompressionMethodType_LZW"), TiffCompressionMethodType.LZW));
      items.Add(new TiffCompressionMethodTypeItem(stringService.GetString("TiffCompressionMethodType_ZIP"), TiffCompressionMethodType.ZIP));
      return items;
    }
  }

  /// <summary>
  /// Offers three EPubCoverPageType choices, None, RasteriseFirst and Image; this enum is separate
  /// from the EPUBCoverPage enum used by EPUBCoverPageValuesProvider.
  /// </summary>
  public class EPubCoverPageTypeValuesProvider : IPropertyValuesProvider
  {
    public virtual bool HasValues
    {
      get
      {
        return true;
      }
    }

    public virtual System.Collections.ICollection Values
    {
      get
      {
        var items = CreateValues();
        GC.KeepAlive(this);
        return items;
      }
    }
    
    /// <summary>
    /// Builds a new three-item list on each call, in the order None, RasteriseFirst, Image, with
    /// keys of the form "EPubCoverPageType_" plus the member name.
    /// </summary>
    internal static ObservableCollection<EPubCoverPageTypeItem> CreateValues()
    {
      var items = new ObservableCollection<EPubCoverPageTypeItem>();
      var stringService = Velmelia.Interop.Persona.Application.Current;
      items.Add(new EPubCoverPageTypeItem(stringService.GetString("EPubCoverPageType_None"), EPubCoverPageType.None));
      items.Add(new EPubCoverPageTypeItem(stringService.GetString("EPubCoverPageType_RasteriseFirst"), EPubCoverPageType.RasteriseFirst));
      items.Add(new EPubCoverPageTypeItem(stringService.GetString("EPubCoverPageType_Image"), EPubCoverPageType.Image));
      return items;
    }
  }
}
