/*
 * Keeps the six colour-range values of a black-and-white adjustment layer for its panel. Each
 * setter that changes a value raises a property change, and the override below queues a command
 * for those six names. The constructor takes the layer title from a temporary add-layer command.
 */
namespace Velmelia.Interop.Persona.Data
{
using System;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using CommonPropertyCollections;

public class BlackAndWhiteAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
{
		public BlackAndWhiteAdjustmentLayerPanelDataSource()
	{
		// Stays false if anything below throws, so the finally block disposes the base and a
		// half-built instance is not left holding resources.
		bool __success = false;
		try
		{
			var command = new AddBlackAndWhiteAdjustmentLayerCommand();
			m_title = command.Text;
			// The title is read before disposal, and disposal happens only if the command
			// implements IDisposable.
			var disposableCommand = command as IDisposable;
			if (disposableCommand != null)
			{
				disposableCommand.Dispose();
			}
			GC.KeepAlive( this );
			__success = true;
		}
		finally
		{
			if (!__success)
			{
				base.Dispose( true );
			}
		}
	}


	public virtual float Red
	{
		get
		{
			return m_red;
		}
		set
		{
			// Assigning an equal value raises no notification and queues no command.
			if (m_red != value)
			{
				m_red = value;
				OnPropertyChanged( "Red" );
			}
		}
	}

	public virtual float Yellow
	{
		get
		{
			return m_yellow;
		}
		set
		{
			if (m_yellow != value)
			{
				m_yellow = value;
				OnPropertyChanged( "Yellow" );
			}
		}
	}

	public virtual float Green
	{
		get
		{
			return m_green;
		}
		set
		{
			if (m_green != value)
			{
				m_green = value;
				OnPropertyChanged( "Green" );
			}
		}
	}

	public virtual float Cyan
	{
		get
		{
			return m_cyan;
		}
		set
		{
			if (m_cyan != value)
			{
				m_cyan = value;
				OnPropertyChanged( "Cyan" );
			}
		}
	}

	public virtual float Blue
	{
		get
		{
			return m_blue;
		}
		set
		{
			if (m_blue != value)
			{
				m_blue = value;
				OnPropertyChanged( "Blue" );
			}
		}
	}

	public virtual float Magenta
	{
		get
		{
			return m_magenta;
		}
		set
		{
			if (m_magenta != value)
			{
				m_magenta = value;
				OnPropertyChanged( "Magenta" );
			}
		}
	}

	protected override void OnPropertyChanged( string propertyName )
	{
		base.OnPropertyChanged( propertyName );

		// These literals must match the setters' names exactly, or a change stops queuing a
		// command.
		if( propertyName == "Red" ||
			propertyName == "Yellow" ||
			propertyName == "Green" ||
			propertyName == "Cyan" ||
			propertyName == "Blue" ||
			propertyName == "Magenta" )
		{
			EnqueueCommand();
		}
	}

	protected override AdjustmentIndex.Value GetAdjustmentType()
	{
		return AdjustmentIndex.Value.BlackAndWhite;
	}

	/// <summary>
	/// All six values start at zero until set.
	/// </summary>
	private float m_red;
	private float m_yellow;
	private float m_green;
	private float m_cyan;
	private float m_blue;
	private float m_magenta;
}

}
