/*
 * Hosts an effect's settings. Whenever the data context changes, it uses reflection to find a
 * control type named after the data source and places a new instance in EffectControl. It then
 * sets the window sizing: the procedural texture panel becomes resizable, and every other effect
 * sizes to its content. A merge from the live header removes the panel without running its usual
 * close action. The Return key is claimed for the apply-image and equation data sources.
 */
using System;
using System.Windows;
using Velmelia.Affinity.UI.ToolPanels;
using Velmelia.Interop.Persona.Data;
using Velmelia.Windows.UI;

namespace Velmelia.Affinity.UI.Effects
{
    /// <summary>
    /// Interaction logic for EffectToolPanel.xaml
    /// </summary>
    public partial class EffectToolPanel : ToolPanel
    {
        public EffectToolPanel()
        {
            InitializeComponent();

            OverrideFocus = false;
            DataContextChanged += EffectToolPanel_DataContextChanged;
        }

        private void EffectToolPanel_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The effect's control is the one of this namespace named after its data source
            // (GaussianBlurToolPanelDataSource: GaussianBlurControl, AstroStretchToolPanelDataSource:
            // AstroStretchToolControl); an effect without one shows the header and footer alone.
            string name = typeof(EffectToolPanel).Namespace + "." + DataContext?.GetType().Name.Replace("PanelDataSource", string.Empty);
            // A null DataContext gives no control. Otherwise, if no type with the full name plus
            // "Control" exists and the name ends in "Tool", those four letters are dropped and the
            // lookup is retried, so FooToolPanelDataSource can also resolve to FooControl.
            Type controlType = DataContext == null ? null
                : typeof(EffectToolPanel).Assembly.GetType(name + "Control")
                ?? (name.EndsWith("Tool", StringComparison.Ordinal) ? typeof(EffectToolPanel).Assembly.GetType(name.Substring(0, name.Length - 4) + "Control") : null);
            // A fresh control is created on every data context change. A null type clears the
            // previous control.
            EffectControl.Content = controlType == null ? null : Activator.CreateInstance(controlType);

            // Only the procedural texture panel gets a manually sized window, 640 by 400 at
            // minimum, that resizes left and right and remembers its position.
            if (DataContext is ProceduralTextureToolPanelDataSource tds)
            {
                ResizeMode = ResizeMode.CanResize;
                MinWidth = 640;
                MinHeight = 400;
                Width = 640;
                Height = 400;
                SizeToContent = SizeToContent.Manual;
                ResizableMode = ResizableMode.LeftRight;
                DisableAeroSnap = false;
                ShouldRememberPosition = true;
            }
            else
            {
                // The resizable settings from the branch above are not reset here; only ResizeMode
                // and SizeToContent change.
                this.ResizeMode = ResizeMode.NoResize;
                this.SizeToContent = SizeToContent.WidthAndHeight;
            }
        }

        private void LiveHeaderControl_Merged(object sender, System.EventArgs e)
        {
            // The close action must be changed before Close is called, otherwise Close would run
            // the panel's normal close action.
            this.m_closeAction = CloseAction.Nothing; // remove the tool panel without closing it
            this.Close();
        }

        public override bool HandlesKey(System.Windows.Input.Key key)
        {
            // For these two data sources, Return is reported as handled by the panel. Every other
            // key or panel defers to the base ToolPanel.
            if ((DataContext is ApplyImageToolPanelDataSource || DataContext is EquationToolPanelDataSource) && key == System.Windows.Input.Key.Return)
            {
                return true;
            }

            return base.HandlesKey(key);
        }
    }
}
