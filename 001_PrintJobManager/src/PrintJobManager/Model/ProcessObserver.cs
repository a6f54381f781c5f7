/*
 * Polls once a second whether a named process is running and raises ProcessChanged only when that
 * answer flips. Start stores the name, checks at once so the first state is known, then starts a
 * repeating timer whose Elapsed handler repeats the same check. Stop unhooks and disposes the
 * timer, and IsStop makes a repeated Start or Stop a no-op. The known state lives in
 * IsTargetProcessExist and is kept across Stop and Start. Timer checks, and so the events they
 * raise, run on a pool thread, not the caller's.
 */
using System;
using System.Timers;
using TORVOVIK.Model;
using PrintJobManager.Utility;

namespace PrintJobManager.Model
{
	internal class ProcessChangedEventArgs
	{
		#region Properties
		public string ProcessName { get; private set; } = String.Empty;

		public bool OldValue { get; private set; } = false;
		public bool NewValue { get; private set; } = false;
		
		#endregion


		#region Ctors

		public ProcessChangedEventArgs( string processName, bool oldValue, bool newValue )
		{
			ProcessName = processName;
			OldValue = oldValue;
			NewValue = newValue;
		}
		#endregion
	}

	internal delegate void ProcessChangedHandler( object sender, ProcessChangedEventArgs e );

	internal class ProcessObserver : DisposableObject
	{
		#region Properties

		private string ProcessName { get; set; } = String.Empty;
		private Timer Timer { get; set; } = null;
		private int Interval { get; set; } = 1000;
		private bool IsStop { get; set; } = true;
		/// <summary>
		/// Starts false, so the check inside Start raises a false-to-true change only if the
		/// process is already running.
		/// </summary>
		private bool IsTargetProcessExist { get; set; } = false;
		#endregion


		#region Implement ObjectBase abstract methods

		private bool isDisposed_ = false;
		protected override void Dispose( bool disposing )
		{
			if ( !isDisposed_ )
			{
				if ( disposing )
				{
					Stop();
				}

				isDisposed_ = true;
			}

			base.Dispose( disposing );
		}

		#endregion


		#region Methods


		public void Start( string name )
		{
			// A second Start while running is ignored, along with the new name.
			if ( !IsStop )
				return;

			ProcessName = name;
			CheckExistProcess();
			Timer = new Timer( Interval );
			Timer.AutoReset = true;
			Timer.Elapsed += ObserveTimerElpsed;
			Timer.Start();
			IsStop = false;
		}

		public void Stop()
		{
			if ( IsStop )
				return;

			Timer.Elapsed -= ObserveTimerElpsed;
			Timer.Dispose();
			Timer = null;
			IsStop = true;
		}
		#endregion


		#region Event handling

		private void ObserveTimerElpsed( object sender, ElapsedEventArgs e )
		{
			CheckExistProcess();
		}

		private void CheckExistProcess()
		{
			var isExist = ProcessUtil.CheckExistProcess( ProcessName );
			// Only a transition gets past here, so a steady state raises nothing.
			if ( isExist == IsTargetProcessExist )
				return;

			var oldOne = IsTargetProcessExist;
			IsTargetProcessExist = isExist;

			// The new state is stored before this check, so a later subscriber sees changes from
			// the current state onward.
			if ( ProcessChanged == null )
				return;

			ProcessChanged( this, new ProcessChangedEventArgs( ProcessName, oldOne, IsTargetProcessExist ) );
		}
		#endregion


		#region Events

		internal event ProcessChangedHandler ProcessChanged;
		#endregion
	}
}
