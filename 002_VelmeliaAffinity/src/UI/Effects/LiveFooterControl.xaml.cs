/*
 * Footer grid for live effects that exposes a list of renderer blend modes, set once at
 * construction.
 */
using Velmelia.Interop.Persona;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Types.Enums;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Velmelia.Affinity.UI.Effects
{
	public partial class LiveFooterControl : Grid
	{
		public LiveFooterControl()
		{
			InitializeComponent();
			BlendModes = RendererBlendModes.NoErase;
		}

		/// <summary>
		/// The private setter means only the constructor assigns this list, from
		/// RendererBlendModes.NoErase.
		/// </summary>
		public List<RendererBlendMode> BlendModes { get; private set; }
	}
}
