/*
 * Keeps colour schemes keyed by scheme id, seeded with a dark and a light scheme, and tracks the
 * active one. Callers set ActiveScheme, which raises SchemeChanging, then call Refresh, which
 * swaps the application's first merged resource dictionary for one built from the active scheme
 * and raises both events.
 */
using Velmelia.Interop.Persona.Resources.Schemes;
using Velmelia.Interop.Persona.Services;
using System;
using System.Collections.Generic;

namespace Velmelia.Affinity.Resources.Schemes
{
	public class SchemeService : ISchemeService, IService
	{
		private Dictionary<string, IColourScheme> _Schemes = new Dictionary<string, IColourScheme>();

		public event EventHandler SchemeChanging;

		public event EventHandler SchemeChanged;

		public SchemeService()
		{
			Reset();
		}

		public void Reset()
		{
			// Clearing first matters because Add throws on a duplicate key, so seeding again would
			// fail.
			_Schemes.Clear();

			_Schemes.Add(DarkScheme.SchemeId, new DarkScheme());
			_Schemes.Add(global::Velmelia.Affinity.Resources.Schemes.LightScheme.SchemeId, new global::Velmelia.Affinity.Resources.Schemes.LightScheme());
		}

		public IColourScheme Get(string schemeName)
		{
			if (string.IsNullOrEmpty(schemeName))
			{
				return null;
			}
			else
			{
				// An unknown name throws KeyNotFoundException rather than returning null.
				return _Schemes[schemeName];
			}
		}

		public Dictionary<string, IColourScheme> GetDictionary()
		{
			// Returns the field itself, so changes made through it alter this registry.
			return _Schemes;
		}

		public IColourScheme ActiveScheme
		{
			get
			{
				// With nothing set, the first read falls back to the dark scheme.
				if (_ActiveScheme == null)
				{
					this._ActiveScheme = this.Get(DarkScheme.SchemeId);
				}
				return _ActiveScheme;
			}
			set
			{
				// Compares references, so assigning the same scheme again raises no events.
				// SchemeChanged is raised by Refresh, once the scheme's dictionary is in place.
				if (_ActiveScheme != value)
				{
					this.Raise_SchemeChanging(this, EventArgs.Empty);
					this._ActiveScheme = value;
				}
			}
		}
		private IColourScheme _ActiveScheme;

		public void Raise_SchemeChanging(object sender, EventArgs e)
		{
			if (this.SchemeChanging != null)
				this.SchemeChanging(sender, e);
		}

		public void Raise_SchemeChanged(object sender, EventArgs e)
		{
			if (this.SchemeChanged != null)
				this.SchemeChanged(sender, e);
		}

		/// <summary>
		/// Index 0 is replaced, not added, so the application must already hold at least one merged
		/// dictionary.
		/// </summary>
		public void Refresh()
		{
			// Apply resource merges for the new colour scheme...
			System.Windows.Application.Current.Resources.MergedDictionaries[0] = new SchemeColorsDeferredResourceDictionary(this.ActiveScheme.SchemeName, this);

			Raise_SchemeChanging(this, EventArgs.Empty);
			Raise_SchemeChanged(this, EventArgs.Empty);
		}
	}
}
