namespace Velmelia.Interop.Persona.Data
{
using System;
using System.Runtime.InteropServices;
using Velmelia.Interop.Persona.Commands;
using Velmelia.Interop.Persona.Services;
using CommonPropertyCollections;

/// <summary>
/// Represents an adjustment layer with Brightness and contrast.
/// </summary>
public partial class BrightnessContrastAdjustmentLayerPanelDataSource : AdjustmentLayerPanelDataSource
{
	/// <summary>
	/// Initializes a new instance of the <see cref="Velmelia.Interop.Persona.Data.BrightnessContrastAdjustmentLayerPanelDataSource"/> class.
	/// </summary>
	public BrightnessContrastAdjustmentLayerPanelDataSource()
	{
		bool __success = false;
		try
		{
			var command = new AddBrightnessContrastAdjustmentLayerCommand();
			m_title = command.Text;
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

	/// <summary>
	/// Gets or sets the amount of Brightness in the adjustment layer.
	/// </summary>
	public virtual float Brightness
	{
		get
		{
			return m_brightness;
		}
		set
		{
			// An unchanged value returns early, so linking never re-enters this setter.
			if( m_brightness != value )
			{
				m_brightness = value;
				// The linked field is updated before the notification, so listeners see both
				// values already in step.
				OnBrightnessChanged();
				OnPropertyChanged("Brightness");
			}
		}
	}
	/// <summary>
	/// Gets or sets the amount of Contrast in the adjustment layer.
	/// </summary>
	public virtual float Contrast
	{
		get
		{
			return m_contrast;
		}
		set
		{
			if( m_contrast != value )
			{
				m_contrast = value;
				OnContrastChanged();
				OnPropertyChanged("Contrast");
			}
		}
	}
	/// <summary>
	/// Gets or sets a value indicating whether the brightness and contrast are applied Linearly.
	/// </summary>
	public virtual bool Linear
	{
		// Marshals the flag as a single byte.
		[return: MarshalAs( UnmanagedType.U1 )]
		get
		{
			return m_linear;
		}
		[param: MarshalAs( UnmanagedType.U1 )]
		set
		{
			if( m_linear != value )
			{
				m_linear = value;
				OnLinearChanged();
				OnPropertyChanged("Linear");
			}
		}
	}

	/// <summary>
	/// Gets or sets a value indicating whether a change of brightness or contrast sets the other to
	/// the same amount.
	/// </summary>
	public virtual bool LinkBrightnessAndContrast
	{
		[return: MarshalAs( UnmanagedType.U1 )]
		get
		{
			return m_linkBrightnessAndContrast;
		}
		[param: MarshalAs( UnmanagedType.U1 )]
		set
		{
			if( m_linkBrightnessAndContrast != value )
			{
				m_linkBrightnessAndContrast = value;
				OnPropertyChanged("LinkBrightnessAndContrast");
			}
		}
	}
	/// <summary>
	/// Gets or sets a value indicating whether linked brightness and contrast move in opposite
	/// directions.
	/// </summary>
	public virtual bool LinkBrightnessAndContrastInReverse
	{
		[return: MarshalAs( UnmanagedType.U1 )]
		get
		{
			return m_linkBrightnessAndContrastInReverse;
		}
		[param: MarshalAs( UnmanagedType.U1 )]
		set
		{
			if( m_linkBrightnessAndContrastInReverse != value )
			{
				m_linkBrightnessAndContrastInReverse = value;
				OnPropertyChanged("LinkBrightnessAndContrastInReverse");
			}
		}
	}

	/// <summary>
	/// Called when brightness changes
	/// </summary>
	protected virtual void OnBrightnessChanged()
	{		
		// Linking writes the other field directly, bypassing its setter, so no second change
		// handler runs and no extra command is queued. No notification is raised for the linked
		// value either.
		if(LinkBrightnessAndContrast)
		{
			// In reverse, a brightness of 20 sets contrast to -20; otherwise contrast becomes 20
			// as well.
			if (LinkBrightnessAndContrastInReverse)
			{
				// We have to prevent the other event from firing or there will be an infinite loop
				m_contrast = -m_brightness; 
			}
			else
			{
				m_contrast = m_brightness;
			}
		}
		
		EnqueueCommand();
	}
	/// <summary>
	/// Called when contrast changes
	/// </summary>
	protected virtual void OnContrastChanged()
	{
		if(LinkBrightnessAndContrast)
		{
			if (LinkBrightnessAndContrastInReverse)
			{
				// Mirrors the brightness handler: a contrast of 15 sets brightness to -15 in
				// reverse, or to 15 otherwise.
				m_brightness = -m_contrast;
			}
			else
			{
				m_brightness = m_contrast;
			}
		}
		
		EnqueueCommand();
	}
	/// <summary>
	/// Called when linear changes
	/// </summary>
	protected virtual void OnLinearChanged()
	{
		EnqueueCommand();
	}
	/// <summary>
	/// Returns the AdjustmentType this panel represents.
	/// </summary>
	/// <returns>The AdjustmentType this panel represents.</returns>
	protected override AdjustmentIndex.Value GetAdjustmentType()
	{
		return AdjustmentIndex.Value.BrightnessContrast;
	}

	private float m_brightness;
	private float m_contrast;
	private bool m_linear;
	private bool m_linkBrightnessAndContrast;
	private bool m_linkBrightnessAndContrastInReverse;
}

}
