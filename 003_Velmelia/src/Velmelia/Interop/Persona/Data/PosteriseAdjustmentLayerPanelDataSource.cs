using System;

namespace Velmelia.Interop.Persona.Data
{
	/// <summary>
	/// <para>
	/// An AdjustmentLayerPanelDataSource to adjust the parameters associated with a posterise adjustment layer.
	/// </para>
	/// </summary>
	public class PosteriseAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
	{

		/// <summary>
		/// <para>
		/// Constructor
		/// </para>
		/// </summary>
		public PosteriseAdjustmentLayerPanelDataSource()
		{
			// The command object is created only to read its Text for the panel title and is
			// disposed straight away.
			try
			{
				{Interop.Persona.Commands.AddPosteriseAdjustmentLayerCommand addAdjustmentLayerCommand = new Interop.Persona.Commands.AddPosteriseAdjustmentLayerCommand();this.m_title = addAdjustmentLayerCommand.Text;if(addAdjustmentLayerCommand is IDisposable) (addAdjustmentLayerCommand as IDisposable).Dispose();}
			}
			catch
			{
				// Releases whatever the base class acquired before rethrowing, since a constructor
				// that throws leaves no object for the caller to dispose.
				this.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// <para>
		/// Gets or sets the number of levels for posterization.
		/// </para>
		///	</summary>
		public virtual int Levels
		{
			get{return m_levels;}
			set
			{
				// An unchanged value neither raises PropertyChanged nor queues a command.
				if( m_levels != value )
				{
					m_levels = value;
					OnPropertyChanged("Levels");
				}
			}
		}
		
		/// <summary>
		/// <para>
		/// Called when property changed.
		/// </para>
		///	</summary>
		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
			// Every change to Levels queues a command, so setting it repeatedly queues one command
			// per distinct value.
			if(propertyName == "Levels")
			{
				EnqueueCommand();
			}
		}

		/// <summary>
		/// <para>
		/// Gets the AdjustmentType corresponding to this specific AdjustmentLayerPanelDataSource.
		/// </para>
		///	</summary>
		protected override CommonPropertyCollections.AdjustmentIndex.Value GetAdjustmentType()
		{
			return CommonPropertyCollections.AdjustmentIndex.Value.Posterise;
		}
		
		/// <summary>
		/// levels
		/// </summary>
		int m_levels;
	}
}
