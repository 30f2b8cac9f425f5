using System;
using System.Linq;
using Velmelia.Interop.Persona.Data;
using Velmelia.Interop.Persona.Services;
using IServiceProvider = Velmelia.Interop.Persona.Services.IServiceProvider;

namespace Velmelia.Interop.Persona.Data
{
   /// <summary>
   /// Mirrors a table-of-contents style held by the native engine: values are read from the sink on
   /// construction and every change is written straight back to it.
   /// </summary>
   public class TOCStyleEditorDataSource : DataSourceWithTool
   {
		protected int    m_level;
		protected TOCStyleSink m_sink;
		protected bool   m_pageNumber;
		
		public TOCStyleEditorDataSource( IServiceProvider serviceProvider, TOCStyleSink sink ) : base( serviceProvider )
		{
			m_sink = sink;

			// If Update throws, the base is disposed before the exception leaves, since the caller
			// never receives an instance it could dispose.
			bool success = false;
			try
			{
				Update();
				success = true;
			}
			finally
			{
				if( !success )
					Dispose( true );
			}
		}

		/// <summary>
		/// Without a sink, Level and PageNumber start at their defaults and changes go nowhere.
		/// </summary>
		public TOCStyleEditorDataSource( IServiceProvider serviceProvider ) : base( serviceProvider )
		{}

		public virtual int Level
		{
			get
			{
				return m_level;
			}
			set
			{
				// No equality check, unlike PageNumber: assigning the same level still reaches the
				// sink and raises a change notice.
				m_level = value;
				OnLevelChanged();
				OnPropertyChanged( "Level" );
			}
		}

		public virtual bool PageNumber
		{
			get
			{
				return m_pageNumber;
			}
			set
			{
				if( m_pageNumber != value )
				{
					m_pageNumber = value;
					OnPageNumberChanged();
					OnPropertyChanged( "PageNumber" );
				}
			}
		}

		protected void Update()
		{
			// Writes the fields directly rather than through the setters, so reading from the sink
			// never echoes the values back to it.
			if( m_sink != null )
			{
                // update internal data from sink
                m_level = m_sink.GetLevel();
                m_pageNumber = m_sink.GetIncludePageNumber();

                // A null property name tells bindings that every property may have changed.
                OnPropertyChanged( null );
			}
		}

		protected void OnLevelChanged()
		{
			m_sink?.SetLevel( m_level );

			// in case we're added to a TOC node changed event, we'll keep ourselves alive until after the transaction completes in native code.
			// We're assuming that native code won't be able to get a hold of this object, otherwise we'd have to force GC.Collect here - if it's called
			// from a particularly low part of the call stack, then we might find ourselves in a deadlock situation - native code will wait for finalizers
			// of the managed data sources, but the finalizer will try to call back into native code, already occupied with messing with the TOC.
			GC.KeepAlive( this );
		}

		protected void OnPageNumberChanged()
		{
			m_sink?.SetIncludePageNumber( m_pageNumber );

			// in case we're added to a TOC node changed event, we'll keep ourselves alive until after the transaction completes in native code.
			// We're assuming that native code won't be able to get a hold of this object, otherwise we'd have to force GC.Collect here - if it's called
			// from a particularly low part of the call stack, then we might find ourselves in a deadlock situation - native code will wait for finalizers
			// of the managed data sources, but the finalizer will try to call back into native code, already occupied with messing with the TOC.
			GC.KeepAlive( this );
		}
   }
}
