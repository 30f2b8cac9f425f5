using System;
using System.Runtime.InteropServices;
using Kernel;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona.UserInterface
{
  /// <summary>
  /// A class for managing the XmmlFontFamily ComboBox on the glyph dialog.
  /// </summary>
  public class GlyphFontFamilyComboBox : FontFamilyComboBoxContextBarItem
  {
    #region Protected methods

    /// <summary>
    /// Overridden to preview changes in the FontFamilyComboBox as the mouse rolls over the combo box list.
    /// </summary>
    protected override void OnPreviewItemChanged()
    {
    }
    
    /// <summary>
    /// Overridden to handle real changes to the XmmlFontFamily combo.
    /// </summary>
    protected override void OnSelectedItemChanged()
    {
      base.OnSelectedItemChanged();
      // Adds the selected family before refreshing, so the rebuilt recently used list already
      // includes the new choice.
      AddFontFamilyToRecent(m_selectedItem);
      UpdateRecentlyUsedItems();
    }

    #endregion Protected methods

    #region Protected static methods
    protected static void AddFontFamilyToRecent(Item item)
    {
      // A null selection is ignored, so nothing is added to the recent list.
      if (item != null)
      {
        string fontFamily = item.Text;
        // Names starting with a question mark are never added to the recently used list; every
        // other non-null item's text is passed on.
        if (!fontFamily.StartsWith("?")) // AdminFonts have ? at start, skip adding these
          FontFamilyComboBoxContextBarItem.AddFontFamilyToRecent(fontFamily);
      }
    }
    #endregion Protected static methods
  }

  /// <summary>
  /// A class for managing the XmmlFontStyle ComboBox on the glyph dialog.
  /// </summary>
  public class GlyphFontStyleComboBox : FontStyleComboBoxContextBarItem
  {
    /// <summary>
    /// Passes true to the base constructor; the style picker always lists the supported styles.
    /// </summary>
    public GlyphFontStyleComboBox() : base(true)
    {
    }
    
    #region Protected methods

    /// <summary>
    /// Overridden to preview changes in the XmmlFontStyleComboBox as the mouse rolls over the combo box list.
    /// </summary>
    protected override void OnPreviewItemChanged()
    {
    }
    
    /// <summary>
    /// Overridden to handle real changes to the XmmlFontStyle combo.
    /// </summary>
    protected override void OnSelectedItemChanged()
    {
      base.OnSelectedItemChanged();
    }
    /// <summary>
    /// Repopulate the ComboBox with supported Font styles
    /// </summary>
    /// <param name="preview">Whether glyphs is in preview mode</param>
    public override void Update([MarshalAs(UnmanagedType.U1)] bool preview)
    {
      base.Update(preview);
    }
    #endregion Protected methods
  }
}

namespace Velmelia.Interop.Persona.Data
{
  /// <summary>
  /// Holds a glyph index together with its character code and, optionally, its font.
  /// </summary>
  public class GlyphWrapper
  {
    public int m_glyphIndex;
    public uint m_ch;
    public FontWrapper m_font;

    public GlyphWrapper(int glyphIndex, uint ch)
    {
      m_glyphIndex = glyphIndex;
      m_ch = ch;
    }
    
    /// <summary>
    /// Wraps the native font pointer in a FontWrapper; the other constructor leaves m_font null, so
    /// callers must allow for a glyph without a font.
    /// </summary>
    public unsafe GlyphWrapper(int glyphIndex, uint ch, global::Kernel.Font* font)
    {
      m_glyphIndex = glyphIndex;
      m_ch = ch;
      m_font = new FontWrapper(font);
    }
  }
}
