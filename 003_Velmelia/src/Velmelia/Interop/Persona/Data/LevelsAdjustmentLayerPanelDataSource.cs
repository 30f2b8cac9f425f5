using System;
using System.Collections.Generic;
using Velmelia.Interop.Persona.Controls;
using System.Runtime.InteropServices;
namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// Colourspace for Levels adjustment layer
	/// </summary>
	public class LevelsColourSpace
	{
		private string name;

		/// <summary>
		/// ColourSpace
		/// </summary>
		public global::Raster.ColourSpace ColourSpace;

		/// <summary>
		/// Name of the ColourSpace
		/// </summary>
		public virtual string Name
		{
			get{return name;}
			set{name = value;}
		}

		/// <summary>
		/// Constructor for LevelsColourSpace
		/// </summary>
		/// <param name="colourSpace"></param>
		/// <param name="_name"></param>
		public LevelsColourSpace (global::Raster.ColourSpace colourSpace, string _name)
		{
			name = _name;
			ColourSpace = colourSpace;
		}
	}

	internal class LevelChangedArgs : EventArgs
	{
		public int m_alert;
		/// <summary>
		/// LevelChangedArgs Constructor.
		/// </summary>
		/// <param name="alert"></param>
		public LevelChangedArgs (int alert)
		{
			m_alert = alert;
		}
	}

	/// <summary>
	/// <para>
	/// An AdjustmentLayerPanelDataSource to adjust the levels setting associated with levels adjustment layers.
	/// </para>
	/// </summary>
	public partial class LevelsAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
	{
		/// <summary>
		/// <para>
		/// A collection of LevelsChannels.
		/// </para>
		/// </summary>
		[CLSCompliant(false)]
		public virtual List<LevelsChannel> Channels
		{
			get{return m_channels;}
		}

		/// <summary>
		/// ColourSpaces relevant for channel manipulation
		/// </summary>
		/// <example>
		/// <description>Bind the combobox to the ColourSpaces</description>
		/// <code>
		/// comboBox.ItemsSource = Model.ColourSpaces;
		/// comboBox.SelectedItem = Model.SelectedColourSpace;
		/// </code>
		/// </example>
		public virtual List<LevelsColourSpace> ColourSpaces
		{
			get{return m_colourSpaces;}
		}

		/// <summary>
		/// <para>
		/// Gets or sets the selected LevelsChannel.  When this is changed a corresponding PropertyChanged event is fired.
		/// </para>
		///	</summary>
		[CLSCompliant(false)]
		public virtual LevelsChannel SelectedChannel
		{
			get{return m_selectedChannel;}
			set
			{
				// Reference comparison, so assigning the same channel again raises no
				// PropertyChanged event.
				if(m_selectedChannel != value)
				{
					m_selectedChannel = value;
					OnPropertyChanged("SelectedChannel");
				}
			}
		}

		/// <summary>
		/// <para>
		/// Gets or sets the selected LevelsColourSpace.  When this is changed a corresponding PropertyChanged event is fired.
		/// </para>
		///	</summary>
		[CLSCompliant(false)]
		public virtual LevelsColourSpace SelectedColourSpace
		{
			get{return m_selectedColourSpace;}
			set
			{
				if(m_selectedColourSpace != value)
				{
					m_selectedColourSpace = value;
					// The colour space hook runs before PropertyChanged, so listeners see any
					// state it updates.
					OnSelectedColourSpaceChanged();
					OnPropertyChanged("SelectedColourSpace");
				}
			}
		}

		/// <summary>
		/// <para>
		/// Indicates whether any node in whole tree is InDrag..
		/// </para>
		///	</summary>
		public bool InDrag
		{
			// The I1 marshalling makes the bool cross to native code as a single byte rather than
			// the default four-byte BOOL.
			[return:MarshalAs(UnmanagedType.I1)]
			get
			{
				// True as soon as any one channel reports a drag; an empty channel list gives
				// false.
				foreach( LevelsChannel levelsChannel in m_channels )
				{
					if( levelsChannel.InDrag )
						return (true);
				}
				
				return (false);
			}
		}

	
		/// <summary>
		/// <para>
		/// Gets the AdjustmentType corresponding to this specific AdjustmentLayerPanelDataSource.
		/// </para>
		///	</summary>
		protected override CommonPropertyCollections.AdjustmentIndex.Value GetAdjustmentType()
		{
			return CommonPropertyCollections.AdjustmentIndex.Value.Levels;
		}

		/// <summary>
		/// Assumes the first entry of m_channels is the master level, so the list must not be empty
		/// when this is called.
		/// </summary>
		[return:MarshalAs(UnmanagedType.I1)]
		private bool IsMasterLevelSelected()
		{
			//The currently selected channel is the master level
			return (m_selectedChannel == m_channels[0]);
		}

		private void LevelsChannel_ValueChanged(object sender, EventArgs e)
		{
			// Only a LevelChangedArgs instance may arrive here other than EventArgs.Empty, because
			// the cast throws InvalidCastException for any other EventArgs type; EventArgs.Empty
			// sends a command with no alert.
			if(e != EventArgs.Empty)
				SendCommand((LevelChangedArgs) e);
			else
				SendCommand(null);
		}

		/// <summary>
		/// Pairs a position in the Channels list with the matching channel position in the raster;
		/// -1 in either field marks it as not yet set.
		/// </summary>
		private class ChannelIndexPair
		{
			/// <summary>
			/// Channel_Index Pair
			/// </summary>
			/// <param name="levelsChannelIndex">the index of the channel corresponding to its index in the LevelsChannel collection</param>
			/// <param name="rasterChannelIndex">the index of the channel in the collection of channels for the raster</param>
            public ChannelIndexPair(int levelsChannelIndex, int rasterChannelIndex)
            {
				LevelsChannelIndex = levelsChannelIndex;
				RasterChannelIndex = rasterChannelIndex;
            }
    
			/// <summary>
			/// default constructor for ChannelIndexPair
			/// </summary>
			public ChannelIndexPair()
			{

			}
			/// <summary>
			/// LevelsChannelIndex
			/// </summary>
			public int LevelsChannelIndex = -1;
			/// <summary>
			/// RasterChannelIndex
			/// </summary>
			public int RasterChannelIndex = -1;
		};

		List<LevelsColourSpace> m_colourSpaces;
		List<LevelsChannel> m_channels;
		List<ChannelIndexPair> m_channelIndices;
		LevelsChannel m_selectedChannel;
		LevelsColourSpace m_selectedColourSpace;
		bool m_internalChange;
	}
}
