/*
 * Exposes the user interface settings as WPF dependency properties so views can bind to them. The
 * constructor copies in the current settings values and subscribes to the settings object's change
 * events. The handler forwards only the monochrome icon setting. The five studio visibility
 * properties also write each new value back to the settings through their CLR setters, while icon
 * mode flows only from the settings into this object.
 */
using System.ComponentModel;
using System.Windows;
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Settings;

namespace Velmelia.Affinity.Settings;

public class InterfaceBindings : DependencyObject
{
    /// <summary>
    /// The registered defaults (false here, true for the studio flags) hold only until the
    /// constructor overwrites them from the settings.
    /// </summary>
    public static readonly DependencyProperty UseMonoIconsProperty =
        DependencyProperty.Register("UseMonoIcons", typeof(bool), typeof(InterfaceBindings),
            new FrameworkPropertyMetadata(false));

    public static readonly DependencyProperty StudioVisibleProperty =
        DependencyProperty.Register("StudioVisible", typeof(bool), typeof(InterfaceBindings),
            new FrameworkPropertyMetadata(true));

    public static readonly DependencyProperty LeftStudioVisibleProperty= 
        DependencyProperty.Register("LeftStudioVisible", typeof(bool), typeof(InterfaceBindings),
            new FrameworkPropertyMetadata(true));

    public static readonly DependencyProperty RightStudioVisibleProperty = 
        DependencyProperty.Register("RightStudioVisible", typeof(bool), typeof(InterfaceBindings),
            new FrameworkPropertyMetadata(true));

    public static readonly DependencyProperty TopStudioVisibleProperty = 
        DependencyProperty.Register("TopStudioVisible", typeof(bool), typeof(InterfaceBindings),
            new FrameworkPropertyMetadata(true));

    public static readonly DependencyProperty BottomStudioVisibleProperty =
        DependencyProperty.Register("BottomStudioVisible", typeof(bool), typeof(InterfaceBindings),
            new FrameworkPropertyMetadata(true));

    public InterfaceBindings()
    {
        var uiSet = Application.Current.GetSettings<UserInterfaceSettings>();
        // The handler is attached before any value is copied, so settings events raised by the
        // assignments below already reach it.
        uiSet.PropertyChanged += UiSet_PropertyChanged;
        UseMonoIcons = uiSet.MonochromaticIconography;
        // These assignments go through the CLR setters, so each studio flag is also written back
        // to the settings with the value just read from it.
        StudioVisible = uiSet.StudioVisible;
        LeftStudioVisible = uiSet.LeftStudioVisible;
        RightStudioVisible = uiSet.RightStudioVisible;
        TopStudioVisible = uiSet.TopStudioVisible;
        BottomStudioVisible = uiSet.BottomStudioVisible;
    }

    /// <summary>
    /// Icon mode has no write-back; UiSet_PropertyChanged keeps it current from the settings.
    /// </summary>
    public bool UseMonoIcons
    {
        get => (bool)GetValue(UseMonoIconsProperty);
        set => SetValue(UseMonoIconsProperty, value);
    }

    public bool StudioVisible
    {
        get => (bool)GetValue(StudioVisibleProperty);
        set
        {
            // The local value is set first, then the same value is stored on the settings object,
            // which is fetched again on each set; the four side-specific setters follow this
            // pattern.
            SetValue(StudioVisibleProperty, value);
            var uiSet = Application.Current.GetSettings<UserInterfaceSettings>();
            uiSet.StudioVisible = value;
        }
    }

    public bool LeftStudioVisible {
        get => (bool)GetValue(LeftStudioVisibleProperty);
        set {
            SetValue(LeftStudioVisibleProperty, value);
            var uiSet = Application.Current.GetSettings<UserInterfaceSettings>();
            uiSet.LeftStudioVisible = value;
        }
    }

    public bool RightStudioVisible {
        get => (bool)GetValue(RightStudioVisibleProperty);
        set {
            SetValue(RightStudioVisibleProperty, value);
            var uiSet = Application.Current.GetSettings<UserInterfaceSettings>();
            uiSet.RightStudioVisible = value;
        }
    }

    public bool TopStudioVisible {
        get => (bool)GetValue(TopStudioVisibleProperty);
        set {
            SetValue(TopStudioVisibleProperty, value);
            var uiSet = Application.Current.GetSettings<UserInterfaceSettings>();
            uiSet.TopStudioVisible = value;
        }
    }

    public bool BottomStudioVisible {
        get => (bool)GetValue(BottomStudioVisibleProperty);
        set {
            SetValue(BottomStudioVisibleProperty, value);
            var uiSet = Application.Current.GetSettings<UserInterfaceSettings>();
            uiSet.BottomStudioVisible = value;
        }
    }

    private void UiSet_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the icon setting is mirrored; every other property name, including the studio
        // visibility ones, is ignored by this handler.
        if (e.PropertyName == nameof(UserInterfaceSettings.MonochromaticIconography))
        {
            var uiSet = Application.Current.GetSettings<UserInterfaceSettings>();
            UseMonoIcons = uiSet.MonochromaticIconography;
        }
    }
}
