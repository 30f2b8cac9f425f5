namespace Velmelia.Interop.Persona.Data
{
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using CommonPropertyCollections;

/// <summary>
/// Represents an adjustment layer containing colour balance properties.
/// </summary>
public class ColourBalanceAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
{
	/// <summary>
	/// Initializes a new instance of the <see cref="Velmelia.Interop.Persona.Data.ColourBalanceAdjustmentLayerPanelDataSource"/> class.
	/// </summary>
	public ColourBalanceAdjustmentLayerPanelDataSource()
	{
		// Starts cleared before anything in the constructor can run.
		m_internalChange = false;

		bool __success = false;
		try
		{
			var command = new AddColourBalanceAdjustmentLayerCommand();
			m_title = command.Text;
			var disposableCommand = command as IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}

			// Application.Current is used here as the source of the localised channel names.
			IStringService stringService = Application.Current;

			// The channels are always Shadows, Midtones and Highlights, in that order; index 1
			// below depends on this order.
			m_channels = new List<ColourBalanceChannel>();
			m_channels.Add( new ColourBalanceChannel( stringService.GetString( "ShadowsChannelName" ), ColourBalanceGroup.Shadows ) );
			m_channels.Add( new ColourBalanceChannel( stringService.GetString( "MidtonesChannelName" ), ColourBalanceGroup.Midtones ) );
			m_channels.Add( new ColourBalanceChannel( stringService.GetString( "HighlightsChannelName" ), ColourBalanceGroup.Highlights ) );
			foreach( ColourBalanceChannel channel in m_channels )
			{
				// Each channel is subscribed so that an edit to any tonal range queues a command
				// for the layer.
				channel.PropertyChanged += new PropertyChangedEventHandler( ColourBalanceChannel_PropertyChanged );
			}
			// Midtones is shown first and is assigned to the field directly, so no change
			// notification is raised during construction.
			m_selectedChannel = m_channels[ 1 ]; // Midtones

			GC.KeepAlive( this );

			__success = true;
		}
		finally
		{
			// On failure the base object is disposed, even though the channel subscriptions may
			// already have been added.
			if (!__success)
			{
				base.Dispose( true );
			}
		}
	}

	/// <summary>
	/// Gets the list of Channels in the adjustment layer
	/// </summary>
	public virtual List<ColourBalanceChannel> Channels
	{
		get
		{
			return m_channels;
		}
	}
	/// <summary>
	/// Gets or sets whether the luminosity of the adjustment layer is preserved.
	/// </summary>
	public virtual bool PreserveLuminosity
	{
		// The flag crosses the interop boundary as a one-byte value.
		[return: MarshalAs( UnmanagedType.U1 )]
		get
		{
			return m_preserveLuminosity;
		}
		[param: MarshalAs( UnmanagedType.U1 )]
		set
		{
			if( m_preserveLuminosity != value )
			{
				m_preserveLuminosity = value;
				OnPreserveLuminosityChanged();
				OnPropertyChanged("PreserveLuminosity");
			}
		}
	}
	/// <summary>
	/// Gets or sets the selected channel for display on the colour wheel
	/// </summary>
	public virtual ColourBalanceChannel SelectedChannel
	{
		get
		{
			return m_selectedChannel;
		}
		set
		{
			// Compares references; selecting the channel that is already shown does nothing.
			if( m_selectedChannel != value )
			{
				m_selectedChannel = value;
				OnPropertyChanged("SelectedChannel");
			}
		}
	}

	/// <summary>
	/// Called when PreserveLuminosity changes
	/// </summary>
	protected virtual void OnPreserveLuminosityChanged()
	{
		EnqueueCommand();
	}
	/// <summary>
	/// Returns the AdjustmentType this panel represents.
	/// </summary>
	/// <returns>The AdjustmentType this panel represents.</returns>
	protected override AdjustmentIndex.Value GetAdjustmentType()
	{
		return AdjustmentIndex.Value.ColourBalance;
	}

	/// <summary>
	/// Any property change on any of the three channels queues a command.
	/// </summary>
	private void ColourBalanceChannel_PropertyChanged( object sender, PropertyChangedEventArgs e )
	{
		EnqueueCommand();
	}

	private List<ColourBalanceChannel> m_channels;
	private bool m_preserveLuminosity;
	private ColourBalanceChannel m_selectedChannel;
	private bool m_internalChange;
}

}
