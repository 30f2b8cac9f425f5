using System.Windows;
using System.Windows.Controls;
using Velmelia.Windows.UI.Controls.ListBox.Data;

namespace Velmelia.Windows.UI.Controls.ListBox
{
  /// <summary>
  /// Defines an estimation of the size of the ListBoxItems in the ListBox.  This
  /// estimate is important during scrolling to that the correct location of the
  /// containers can be pre-calculated and containers recycled. If the estimate is
  /// wrong, the containers may be off by 1 or 2 during scrolling, but the containers 
  /// location will be correct once all containers have had a chance to load.
  /// </summary>
  /// <nickname>ListBoxItemConfiguration</nickname>
  public class ListBoxItemConfiguration : DependencyObject, IConfiguration
  {
    #region Static Fields

    /// <summary>
    /// Fallback used before any container has been measured, and for containers whose data is not
    /// loaded yet.
    /// </summary>
    static readonly Size EstimatedSize = new Size( 20, 20 );
    #endregion // Static Fields

    #region Construction

    public ListBoxItemConfiguration()
    {

    }
    #endregion // Construction

    #region ContainerStyle

    /// <summary>
    /// Gets/sets how the ListBoxItems displayed in the ListBox will look.  Specifically,
    /// this should be a style with a target type of ListBoxItem.
    /// </summary>
    /// <seealso cref="ContainerStyleProperty"/>
    public Style ContainerStyle
    {
      get
      {
        return (Style)this.GetValue( ContainerStyleProperty );
      }

      set
      {
        this.SetValue( ContainerStyleProperty, value );
      }
    }

    /// <summary>
    /// Identifies the <see cref="ContainerStyle"/> property.
    /// </summary>
    /// <seealso cref="ContainerStyle"/>
    public static DependencyProperty ContainerStyleProperty =
        DependencyProperty.Register( "ContainerStyle", typeof( Style ),
        typeof( ListBoxItemConfiguration ),
        new PropertyMetadata( (PropertyChangedCallback)null ) );

    #endregion ContainerStyle

    #region ContentTemplate

    /// <summary>
    /// Gets/sets how the contents of the ListBoxItems displayed in the ListBox
    /// should be templated. The default behavior will be to call the data items
    /// ToString.
    /// </summary>
    /// <seealso cref="ContentTemplateProperty"/>
    public DataTemplate ContentTemplate
    {
      get
      {
        return (DataTemplate)this.GetValue( ContentTemplateProperty );
      }

      set
      {
        this.SetValue( ContentTemplateProperty, value );
      }
    }

    /// <summary>
    /// Identifies the <see cref="ContentTemplate"/> property.
    /// </summary>
    /// <seealso cref="ContentTemplate"/>
    public static DependencyProperty ContentTemplateProperty =
        DependencyProperty.Register( "ContentTemplate", typeof( DataTemplate ),
        typeof( ListBoxItemConfiguration ),
        new PropertyMetadata( (PropertyChangedCallback)null ) );

    #endregion ContentTemplate


    #region PrepareSize 

    /// <summary>
    /// If the container isn't measured this returns the estimated Size;
    /// Otherwise, returns the size of the last measured container.
    /// </summary>
    public Size PrepareSize
    {
      // Empty is the marker for not measured, so EstimatedSize stands in until the first real
      // measurement.
      get { return Size.Equals( Size.Empty, _cachedSize ) ? EstimatedSize : _cachedSize; }
    }

    private Size _cachedSize = Size.Empty;

    public Size CachedSize
    {
      get { return _cachedSize; }
    }

    #endregion //PrepareSize

    #region Clone

    /// <summary>
    /// Returns a copy of the configuration.
    /// </summary>
    /// <returns>copy of the configuration</returns>
    public IConfiguration Clone()
    {
      ListBoxItemConfiguration clone = new ListBoxItemConfiguration();
      clone.ContainerStyle = this.ContainerStyle;
      clone.ContentTemplate = this.ContentTemplate;
      // Estimate size for container; This caching is only for the first time when the container is
      // measured. If the size estimation is not accurate, it will be given a second chance
      // when the container measures again.
      clone._cachedSize = this._cachedSize;

      return clone;
    }

    #endregion // Clone

    #region PrepareContainerForItem

    /// <summary>
    /// Updates the container's properties based on configuration settings.
    /// </summary>
    /// <param name="container">The container to prepare.</param>
    /// <param name="item">The element this container will be associated with.</param>
    public void PrepareContainerForItem( ListBoxItem container, object item )
    {
      // The container can be reclaimed by the virtualization panel and reused,
      // so we need to take care of resetting it instead of just setting the properties we need.

      // Container Style
      Style containerStyle = this.ContainerStyle;
      // Recycled containers keep earlier values, so an unset style must be cleared rather than
      // skipped.
      if ( containerStyle != null )
      {
        container.Style = containerStyle;
      }
      else
      {
        container.ClearValue( ListBoxItem.StyleProperty );
      }

      // Content Template
      DataTemplate contentTemplate = this.ContentTemplate;
      if ( contentTemplate != null )
      {
        container.ContentTemplate = contentTemplate;
      }
      else
      {
        // Clearing lets the item fall back to its default content presentation.
        container.ClearValue( ListBoxItem.ContentTemplateProperty );
      }
    }

    #endregion // PrepareContainerForItem

    #region CreateContainer

    /// <summary>
    /// Returns a new container to be used in the visual tree.
    /// </summary>
    /// <returns></returns>
    public ListBoxItem CreateContainer()
    {
      return new ListBoxItem();
    }

    #endregion CreateContainer


    #region UpdateCachedSize
    /// <summary>
    /// Estimates the dimensions (width or height) of the container 
    /// based on (data items) measured result, 
    /// and caches the size of the container it is given.
    /// This size helps virtualization to estimate properly for
    /// all containers in the first place (PrepareContainerForItem).
    /// </summary>
    /// <param name="container">The container to estimate (and cached)</param>
    public bool UpdateCachedSize( ListBoxItem container )
    {
      if ( container == null )
        throw new System.ArgumentNullException( "container" );
      Size cachedSize = CachedSize;
      // An unloaded data item reports EstimatedSize so its placeholder measure does not replace a
      // real size.
      Size containerSize = container.DataItem != null && !container.DataItem.IsLoaded ? EstimatedSize : container.DesiredSize;
      // Returns false when the size is unchanged, so callers only react to real changes.
      if ( System.Windows.Size.Equals( cachedSize, containerSize ) )
        return false;
      _cachedSize = containerSize;
      return true;
    }

    #endregion // UpdateCachedSize
  }
}
