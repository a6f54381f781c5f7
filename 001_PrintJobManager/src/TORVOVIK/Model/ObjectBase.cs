/*
 * Base classes for disposal and change notification. DisposableObject follows the dispose pattern:
 * Dispose calls Dispose(true) and suppresses finalization, and the finalizer calls Dispose(false).
 * Each subclass overrides Dispose(bool), keeps its own flag, frees managed state only when
 * disposing is true, and chains to the base. NotifyPropertyChangedObject adds PropertyChanged, a
 * SetProperty that raises it only on a real change, and a per-name cache of event arguments.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace TORVOVIK.Model
{
	#region ObjectBase for Notify Property Changed

	public abstract class DisposableObject : IDisposable
	{
		#region Ctors

		protected DisposableObject() { }
		#endregion


		#region Destructors

		~DisposableObject()
		{
			Dispose( false );
		}
		#endregion


		#region Implement IDiosposable

		protected virtual void Dispose( bool disposing )
		{
			// Only sets the flag that ThrowExceptionIfDisposed reads; no resources are held here.
			if ( _alreadyDisposed ) { }
			else
			{
				_alreadyDisposed = true;
			}
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		protected void ThrowExceptionIfDisposed()
		{
			if ( _alreadyDisposed == true )
				throw new ObjectDisposedException( this.GetType().ToString() );
		}
		#endregion


		#region Necessary codes for IDiosposable Implementation

		private bool _alreadyDisposed = false;
		#endregion
	}

	public abstract class NotifyPropertyChangedObject : DisposableObject, INotifyPropertyChanged
	{
		#region Ctors

		protected NotifyPropertyChangedObject() { }
		#endregion


		#region Events

		public event PropertyChangedEventHandler PropertyChanged;
		#endregion


		#region Methods

		protected virtual bool SetProperty<T>( ref T field, T value, string propertyName )
		{
			// Object.Equals also handles nulls; an equal value leaves the field untouched, raises
			// nothing and returns false.
			if ( Object.Equals( field, value ) )
				return false;

			field = value;
			RaisePropertyChanged( propertyName );

			return true;
		}

		protected virtual void RaisePropertyChanged( string propertyName )
		{
			// Copies the delegate so an unsubscribe between the null check and the call cannot
			// leave it null.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ( handler != null )
			{
				PropertyChangedEventArgs e;
				// A null name cannot be a dictionary key, so it gets fresh arguments each time
				// instead of a cached entry.
				if ( propertyName == null )
					e = new PropertyChangedEventArgs( propertyName );
				else if ( !_propertyChangedEventArgsDic.TryGetValue( propertyName, out e ) )
				{
					e = new PropertyChangedEventArgs( propertyName );
					_propertyChangedEventArgsDic.Add( propertyName, e );
				}
				handler( this, e );
			}
		}

		#endregion


		#region Necessary codes for IDiosposable Implementation

		private Dictionary<string, PropertyChangedEventArgs> _propertyChangedEventArgsDic = new Dictionary<string, PropertyChangedEventArgs>();
		private bool _disposed = false;

		protected override void Dispose( bool disposing )
		{
			if ( !_disposed )
			{
				if ( disposing )
				{
					// Only drops cached arguments; PropertyChanged subscribers are not removed.
					_propertyChangedEventArgsDic.Clear();
				}

				_disposed = true;
			}

			base.Dispose( disposing );
		}
		#endregion
	}
	#endregion
}
