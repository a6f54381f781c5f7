/*
 * Starts the application step by step and shuts down at the first step that fails. It hooks the
 * unhandled-exception handlers, needs at least two arguments (the first goes to the view model's
 * TryInit, the second is a culture name), sets the UI culture, checks for a single instance, and
 * builds the main view model and then the controller. Only then does it enable collection
 * synchronisation and show the window. OnExit disposes the controller, which releases the
 * single-instance mutex and stops the process watch.
 */
using System;
using System.Windows;
using System.Windows.Data;
using PrintJobManager.ViewModel;
using PrintJobManager.View.Windows;


namespace PrintJobManager.Startup
{
	public partial class App : Application
	{
		#region Properties

		private AppController Controller { get; set; } = null;

		#endregion


		#region Static Fields

		/// <summary>
		/// Name of the process the controller watches; while that process runs, the application
		/// stays open.
		/// </summary>
		static readonly string PPL_PROCESS_NAME = "CNPPLAPP";

		#endregion


		#region Override Method

		protected override void OnStartup( StartupEventArgs e )
		{
			base.OnStartup( e );

			AppDomain.CurrentDomain.UnhandledException += OnAppDomainUnhandledException;
			this.DispatcherUnhandledException += OnDispatcherUnhandledException;

			// Fewer than two arguments ends the application before any window or mutex exists.
			if ( !ValidateStartupParam( e ) )
			{
				Shutdown();
				return;
			}

			var opmID = e.Args[0];
			var languageID = e.Args[1];

			// Done before the title is read, so the resource lookup uses the chosen UI culture.
			InitializeLanguage( languageID );

			var title = CNPPLPJMRES.Properties.Resources.IDS_PJM_MAIN_TITLE;
			// If another instance owns the mutex, its window was brought to the front and this
			// instance quits.
			if ( !AppController.CheckSingleStartup( title ) )
			{
				Shutdown();
				return;
			}

			// make MainWindowViewModel instance
			var mainVM = new MainWindowViewModel( title );
			if ( !mainVM.TryInit( opmID ) )
			{
				mainVM.Dispose();
				Shutdown();
				return;
			}

			// make Controller instance
			Controller = new AppController();
			if ( !Controller.TryInit( PPL_PROCESS_NAME, mainVM ) )
			{
				mainVM.Dispose();
				Shutdown();
				return;
			}

			// The job list changes on the observer's thread, so WPF must synchronise its binding.
			BindingOperations.EnableCollectionSynchronization( mainVM.PrintJobManagementAreaViewModel.JobList, new object() );

			// make MainWindow instance
			MainWindow = new MainWindow() { DataContext = mainVM };
			MainWindow.Show();
		}

		private bool ValidateStartupParam( StartupEventArgs e )
		{
			return e.Args.Length >= 2;
		}

		private void InitializeLanguage( string languageID )
		{
			languageID = languageID.Trim();
			if ( languageID.Length > 0 )
			{
				try
				{
					// An unknown culture name throws and is swallowed, leaving the default UI
					// culture in place.
					System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture( languageID );
				}
				catch
				{
				}
			}

			// Runs even when the culture name is blank, so the job strings always get set up.
			JobDataViewModel.InitializeStrings();
		}

		private void OnDispatcherUnhandledException( object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e )
		{
			// Marked handled so WPF does not crash the process; the application closes in an
			// orderly way instead.
			e.Handled = true;
			Shutdown();
		}

		private void OnAppDomainUnhandledException( object sender, UnhandledExceptionEventArgs e )
		{
			Shutdown();
		}

		protected override void OnExit( ExitEventArgs e )
		{
			base.OnExit( e );

			// Null when startup stopped before the controller was made.
			if ( Controller != null )
			{
				Controller.Dispose();
				Controller = null;
			}

			AppDomain.CurrentDomain.UnhandledException -= OnAppDomainUnhandledException;
			this.DispatcherUnhandledException -= OnDispatcherUnhandledException;
		}

		#endregion
	}
}
