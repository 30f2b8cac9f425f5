using System;
using System.Collections.Generic;

namespace Velmelia.Affinity.Resources.Schemes
{
	/// <summary>
	/// Helper class for accesing the available colour schemes.
	/// </summary>
	public static class Schemes
	{
		#region Static members

		private static Dictionary<Guid, ColourScheme> _Schemes;

		/// <summary>
		/// Returns the colour scheme for the given Id
		/// </summary>
		/// <param name="SchemeId">Scheme to get</param>
		/// <returns>The colour scheme</returns>
		public static ColourScheme Get(Guid SchemeId)
		{
			// An unknown id throws KeyNotFoundException; only the dark and light schemes are
			// registered.
			return _Schemes[SchemeId];
		}

		/// <summary>
		/// Static constructor. Registers the available colour schemes.
		/// </summary>
		static Schemes()
		{
			// Dictionary.Add throws on a duplicate key, so the two schemes must have distinct ids.
			_Schemes = new Dictionary<Guid, ColourScheme>();
			_Schemes.Add(DarkScheme.SchemeId, new DarkScheme());
			_Schemes.Add(LightScheme.SchemeId, new LightScheme());
		}

		#endregion
	}
}
