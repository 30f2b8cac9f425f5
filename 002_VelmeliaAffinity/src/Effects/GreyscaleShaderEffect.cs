/*
 * Wraps the greyscale pixel shader as a WPF effect. Its only input is the sampler in register 0,
 * so the shader works on the rendered image of the element it is applied to.
 */
using System.Windows;
using System.Windows.Media.Effects;
using Velmelia.Interop.Persona;

namespace Velmelia.Affinity.Effects
{
    /// <summary>
    /// Shader effect to convert the input to greyscale.
    /// </summary>
    public class GreyscaleShaderEffect : ShaderEffect
    {
        public GreyscaleShaderEffect()
        {
            // Setting the shader must come first; UpdateShaderValue then sends the initial Input
            // value to register 0.
            this.PixelShader = new PixelShader();
            this.PixelShader.SetStreamSource(Velmelia.Interop.Persona.Shaders.GetGreyscaleStream());
            this.UpdateShaderValue(InputProperty);
        }

        public System.Drawing.Brush Input
        {
            get { return (System.Drawing.Brush)this.GetValue(InputProperty); }
            set { this.SetValue(InputProperty, value); }
        }

        public static readonly DependencyProperty InputProperty = RegisterPixelShaderSamplerProperty("Input", typeof(GreyscaleShaderEffect), 0);
    }
}
