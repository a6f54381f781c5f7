/*
 * Decides when the application exits: only when the main window may close and the watched process
 * is not running. Two inputs feed that decision: CanClose changes from the main view model and
 * ProcessChanged events from the observer. Each handler updates its flag, then calls TryShutdown.
 * A static mutex, named after the current process, enforces a single instance; Dispose releases it
 * only if this instance owns it.
 */
using System;
using System.Threading;
using System.Windows;
using System.ComponentModel;
using TORVOVIK.Model;
using PrintJobManager.Model;
using PrintJobManager.ViewModel;
using PrintJobManager.Utility;


namespace PrintJobManager.Startup
{
	internal class AppController : DisposableObject
	{
		#region Properties

		private static Mutex Mutex { get; set; } = null;
		private static bool IsMutexOwner { get; set; } = false;

		/// <summary>
		/// Example: the window may close (IsPJMActive false) but the process still runs, so this is
		/// false and the application stays open until the process ends.
		/// </summary>
		private bool CanShutdown => !IsPJMActive && !IsPPLProcessExist;
		private ProcessObserver PPLObserver { get; set; } = null;
		private bool IsPPLProcessExist { get; set; } = false;
		public bool IsPJMActive { get; set; } = false;
		private UnsubscribeObject MainWindowPropertyChangedUnsubscription { get; set; } = null;

		#endregion


		#region Implement ObjectBase abstract methods

		private bool isDisposed_ = false;
		protected override void Dispose( bool disposing )
		{
			if ( !isDisposed_ )
			{
				if ( disposing )
				{
					if ( PPLObserver != null )
					{
						PPLObserver.ProcessChanged -= PPLProcessChanged;
						PPLObserver.Dispose();
						PPLObserver = null;
					}

					MainWindowPropertyChangedUnsubscription?.Dispose();
					MainWindowPropertyChangedUnsubscription = null;

					// Releasing a mutex this thread does not own throws, so release is skipped
					// when the acquire failed.
					if ( IsMutexOwner )
						Mutex.ReleaseMutex();
					Mutex?.Dispose();
					Mutex = null;
				}

				isDisposed_ = true;
			}

			base.Dispose( disposing );
		}

		#endregion


		#region Methods

		public bool TryInit( string processName, MainWindowViewModel mainVM )
		{
			MainWindowPropertyChangedUnsubscription = mainVM.SubscribePropertyChagedEvent( MainWindowPropertyChanged );

			PPLObserver = new ProcessObserver();
			PPLObserver.ProcessChanged += PPLProcessChanged;
			PPLObserver.Start( processName );
			// The observer's state starts false, so Start raises an event only when the process
			// already runs, which keeps CanShutdown false.
			IsPJMActive = true;
			return true;
		}

		private bool TryShutdown()
		{
			if ( !CanShutdown )
				return false;

			// Observer events arrive on a timer thread, so Shutdown is marshalled to the UI
			// dispatcher.
			Application.Current.Dispatcher.Invoke( () =>
			{
				Application.Current.Shutdown();
			} );
			return true;
		}

		#endregion


		#region Event Handler

		private void MainWindowPropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			var vm = sender as MainWindowViewModel;
			if ( vm == null )
				return;

			// Other property changes are ignored; only CanClose affects shutdown.
			if ( !e.PropertyName.Equals( "CanClose" ) )
				return;

			IsPJMActive = !vm.CanClose;
			TryShutdown();
		}

		private void PPLProcessChanged( object sender, ProcessChangedEventArgs e )
		{
			// Also called when the process appears; CanShutdown is then false and nothing happens.
			IsPPLProcessExist = e.NewValue;
			TryShutdown();
		}
		
		#endregion


		#region Singleton Startup


		public static bool CheckSingleStartup( string title )
		{
			var haveThis = ProcessUtil.GetCurrentProcessName();
			Mutex = new Mutex( false, haveThis );
			// Zero timeout: tests ownership without waiting; true means this is the first
			// instance.
			IsMutexOwner = Mutex.WaitOne( 0, false );
			if ( !IsMutexOwner )
				WindowUtil.ShowWindowToTopMost( title, false );

			return IsMutexOwner;
		}
		#endregion
	}
}
