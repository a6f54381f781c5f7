using System.Diagnostics;
using System.Windows;
using TORVOVIK.Common;
using TORVOVIK.Controller;
using TORVOVIK.View.Service;
using TORVOVIK.ViewModel;

namespace CNPPLAPP
{
    /// <summary>
    /// The editor's start: the controller creates the application view model, and opening the
    /// main window runs until the user closes it.
    /// </summary>
    public partial class App : Application
    {
        private ApplicationController controller_;

        private void OnStartup(object sender, StartupEventArgs e)
        {
            // Must run before any Grid is laid out.
            ApplicationViewModel.PrepareStartUp();

            controller_ = new ApplicationController { Stopwatch = Stopwatch.StartNew() };
            // Sets WindowService.Current.Delegate, so the main window can open from here on.
            controller_.Initialize();

            // The native side creates the main window's model; the controller's OpenWindowBehavior
            // then shows MainWindow modally, so this returns when the window has closed.
            controller_.AppModel.OpenMainWindowCommand.Execute(null);
            Shutdown();
        }

        private void OnExit(object sender, ExitEventArgs e)
        {
            MonitorObserver.Instance.Stop();
            FileDialogViewModel.Terminate();
            MessageBoxViewModel.Terminate();
            ResourceManager.Terminate();
            controller_?.AppModel?.Dispose();
        }
    }
}
