/*
 * Wraps the desaturation pixel shader as a WPF effect. The rendered image of the element it is
 * applied to is shader sampler register 0, and the Saturation value is shader constant register
 * c0, which defaults to 1.0.
 */
using System.Windows;
using System.Windows.Media.Effects;

namespace Velmelia.Affinity.Effects
{
	public class DesaturationShaderEffect : ShaderEffect
	{
		public DesaturationShaderEffect()
		{
			// Loads the shader bytes first. UpdateShaderValue then sends the current Input and
			// Saturation values, so the shader starts with the defaults before any property
			// changes.
			this.PixelShader = new PixelShader();
			this.PixelShader.SetStreamSource(Velmelia.Interop.Persona.Shaders.GetDesaturationStream());
			this.UpdateShaderValue(InputProperty);
			this.UpdateShaderValue(SaturationProperty);
		}

		public System.Drawing.Brush Input
		{
			get { return (System.Drawing.Brush)this.GetValue(InputProperty); }
			set { this.SetValue(InputProperty, value); }
		}

		public double Saturation
		{
			get { return (double)this.GetValue(SaturationProperty); }
			set { this.SetValue(SaturationProperty, value); }
		}

		public static readonly DependencyProperty InputProperty =
            RegisterPixelShaderSamplerProperty("Input", typeof(DesaturationShaderEffect), 0);

        public static readonly DependencyProperty SaturationProperty =
            DependencyProperty.Register("Saturation", typeof(double), typeof(DesaturationShaderEffect),
            new UIPropertyMetadata(((double)1.0), PixelShaderConstantCallback(0)));
	}
}
