namespace Velmelia.Interop.Persona.Data
{
using System.ComponentModel;
using System.Collections.Generic;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using CommonPropertyCollections;

/// <summary>
/// Pairs a channel mixer channel index with a raster channel index; -1 in either field means it is
/// not set.
/// </summary>
public class ChannelIndexPair
{
	/// <summary>
	/// The first parameter has the same name as the field, so "this." is needed to assign the field
	/// rather than the parameter.
	/// </summary>
	public ChannelIndexPair( int ChannelMixerChannelIndex, int rasterChannelIndex )
	{
		this.ChannelMixerChannelIndex = ChannelMixerChannelIndex;
		RasterChannelIndex = rasterChannelIndex;
	}
	public ChannelIndexPair()
	{
	}
	public int ChannelMixerChannelIndex = -1;
	public int RasterChannelIndex = -1;
}


public partial class ChannelMixerAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
{
	public virtual List<ChannelMixerChannel> Channels
	{
		get
		{
			return m_channels;
		}
	}
	public virtual ChannelMixerChannel SelectedChannel
	{
		get
		{
			return m_selectedChannel;
		}
		set
		{
			// Compares references, so setting the same instance again raises nothing.
			if( m_selectedChannel != value )
			{
				m_selectedChannel = value;
				OnPropertyChanged("SelectedChannel");
			}
		}
	}
	public virtual List<ChannelMixerColourSpace> ColourSpaces
	{
		get
		{
			return m_colourSpaces;
		}
	}
	public virtual ChannelMixerColourSpace SelectedColourSpace
	{
		get
		{
			return m_selectedColourSpace;
		}
		set
		{
			if( m_selectedColourSpace != value )
			{
				// The value is stored before the channel switch, so the switch already sees the
				// new colour space.
				m_selectedColourSpace = value;
				//we need to switch the channels we are displaying to the correct ones for this colour space
				OnSelectedColourSpaceChanged();
				OnPropertyChanged("SelectedColourSpace");
			}
		}
	}

	/// <summary>
	/// Returns the AdjustmentType this panel represents.
	/// </summary>
	/// <returns>The AdjustmentType this panel represents.</returns>
	protected override AdjustmentIndex.Value GetAdjustmentType()
	{
		return AdjustmentIndex.Value.ChannelMixer;
	}

	/// <summary>
	/// Shows the channels of the selected colour space, each colour space holding its own, and
	/// selects the channel at the colour space's index.
	/// </summary>
	protected void OnSelectedColourSpaceChanged()
	{
		if( m_selectedColourSpace == null )
			return;

		m_channels = m_selectedColourSpace.Channels;
		m_channelIndices = m_selectedColourSpace.ChannelIndicies;
		OnPropertyChanged("Channels");

		int index = m_selectedColourSpace.Index;
		SelectedChannel = ( index >= 0 && index < m_channels.Count ) ? m_channels[ index ] : null;
	}

	/// <summary>
	/// Any change reported by a channel queues one command, whichever property changed.
	/// </summary>
	private void ChannelMixerChannelMix_PropertyChanged( object sender, PropertyChangedEventArgs e )
	{
		EnqueueCommand();
	}

	private List<ChannelMixerChannel> m_channels;
	private List<ChannelIndexPair> m_channelIndices;
	private ChannelMixerChannel m_selectedChannel;
	private List<ChannelMixerColourSpace> m_colourSpaces;
	private ChannelMixerColourSpace m_selectedColourSpace;
	private bool m_internalChange;
}


}
