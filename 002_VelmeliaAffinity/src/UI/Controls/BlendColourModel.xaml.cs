/*
 * A WPF user control that exposes a selected blend model and a nullable preview blend model as
 * bindable properties, plus a command and its parameter. A handler reads the item highlighted in a
 * PreviewComboBox and copies its key into the preview property, so bound consumers can show a
 * blend before it is chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.UI.Controls
{
    /// <summary>
    /// Interaction logic for BlendColourModel.xaml
    /// </summary>
    public partial class BlendColourModel : UserControl
    {
        #region Dependency Properties

        /// <summary>
        /// Starts at RendererBlendModel.Fallback and binds two-way by default, so edits inside the
        /// control flow back to the bound source without setting Mode in the binding.
        /// </summary>
        public static readonly DependencyProperty BlendModelProperty =
            DependencyProperty.Register(nameof(BlendModel), typeof(RendererBlendModel), typeof(BlendColourModel), new FrameworkPropertyMetadata(RendererBlendModel.Fallback, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));


        /// <summary>
        /// Null means nothing is highlighted; it also binds two-way by default, so highlight
        /// changes reach the bound source.
        /// </summary>
        public static readonly DependencyProperty BlendModelPreviewProperty =
            DependencyProperty.Register(nameof(BlendModelPreview), typeof(RendererBlendModel?), typeof(BlendColourModel),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        
        public RendererBlendModel BlendModel { get => (RendererBlendModel)GetValue(BlendModelProperty); set => SetValue(BlendModelProperty, value); }
        public RendererBlendModel? BlendModelPreview { get => (RendererBlendModel?)GetValue(BlendModelPreviewProperty); set => SetValue(BlendModelPreviewProperty, value); }

        
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(BlendColourModel));
        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register(nameof(CommandParameter), typeof(Object), typeof(BlendColourModel));

        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        #endregion

        public BlendColourModel()
        {
            InitializeComponent();
        }

        private void OnHighlightedItemChanged(object sender, EventArgs e)
        {
            var highlightedItem = ((PreviewComboBox)sender).HighlightedItem;
            // The highlighted item must be a KeyValuePair<RendererBlendModel, string> or the
            // unboxing cast throws; a null highlight gives a null preview.
            RendererBlendModel? blend = highlightedItem != null ? ((KeyValuePair<RendererBlendModel, string>)highlightedItem).Key : (RendererBlendModel?)null;
            // SetCurrentValue changes the value without replacing an existing binding, which a
            // plain assignment would do.
            SetCurrentValue(BlendModelPreviewProperty, blend);
        }
    }
}
