using System;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Controls;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.UserInterface;

namespace Velmelia.Interop.Persona
{
	/// <summary>
	/// The item for the Transparency popup.
	/// </summary>
	public partial class TransparencyReflectedItem : ObservableObject
	{
		/// <summary>
		/// Gets or sets the current fill.
		/// </summary>
		public virtual Velmelia.Interop.Persona.Data.IFillDataSource Fill
		{
			get
			{
				return m_fill;
			}
			set
			{
				// Setting through the property always counts as a user change, so the host is
				// notified even when the same fill is set again.
				SetFill(value, true);
			}
		}

		/// <summary>
		/// Sets the current fill optionally notifying the host of changes.
		/// </summary>
		/// <param name="user">True if the source of the change was the user; otherwise false.</param>
		public void SetFill(Velmelia.Interop.Persona.Data.IFillDataSource value, bool user)
		{
			// A real change notifies the host first and then raises PropertyChanged, so bindings
			// see the fill after the host has reacted.
			if (m_fill != value)
			{
				m_fill = value;
				OnFillChanged(user);
				OnPropertyChanged("Fill");
			}
			else if (user)
			{
				OnFillChanged(user);
			}
		}

		/// <summary>
		/// Gets or sets the colour profile to be used with this item. Optional.
		/// </summary>
		public virtual Velmelia.Interop.Persona.UserInterface.ColourProfiles ColourProfile
		{
			get
			{
				return m_colourProfile;
			}
			set
			{
				if (m_colourProfile != value)
				{
					m_colourProfile = value;
					OnPropertyChanged("ColourProfile");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the "none" fill option is available.
		/// </summary>
		public virtual bool AllowNone
		{
			get
			{
				return m_allowNone;
			}
			set
			{
				if (m_allowNone != value)
				{
					m_allowNone = value;
					OnPropertyChanged("AllowNone");
				}
			}
		}

		/// <summary>
		/// Gets or sets whether only solid fill options are available.
		/// </summary>
		public virtual bool SolidFillOnly
		{
			get
			{
				return m_solidFillOnly;
			}
			set
			{
				if (m_solidFillOnly != value)
				{
					m_solidFillOnly = value;
					OnPropertyChanged("SolidFillOnly");
				}
			}
		}

		/// <summary>
		/// Disposes the colour profile held by this item and forgets it.
		/// </summary>
		private void ReleaseColourProfile()
		{
			// The local copy lets the profile be disposed and the field cleared even if Dispose
			// runs more than once; a null profile is skipped.
			IDisposable colourProfile = m_colourProfile;
			if (colourProfile != null)
			{
				colourProfile.Dispose();
			}
			m_colourProfile = null;
		}

		/// <summary>
		/// Releases resources held by this instance.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block makes the base class release its own resources even if
				// disposing the colour profile throws.
				try
				{
					ReleaseColourProfile();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private Velmelia.Interop.Persona.Data.IFillDataSource m_fill = null;
		private Velmelia.Interop.Persona.UserInterface.ColourProfiles m_colourProfile = null;
		private bool m_allowNone = false;
		private bool m_solidFillOnly = false;
	}
}
