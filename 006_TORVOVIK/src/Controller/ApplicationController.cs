/*
 * Creates the application view model at start-up and acts as the window factory for WindowService.
 * Initialize must run before any window is requested, because CreateWindow uses the AppModel that
 * Initialize creates. Only after creating it does Initialize register this controller as the
 * service's delegate and initialize the file and message dialog view models with that same
 * service.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Data;
using TORVOVIK.View.Interactions.Behaviors;
using TORVOVIK.View.Service;
using TORVOVIK.View.Service.Interface;
using TORVOVIK.View.Windows;
using TORVOVIK.View.Windows.Dialog;
using TORVOVIK.ViewModel;
using GALNENIA.Common;

namespace TORVOVIK.Controller
{
    public class ApplicationController : IWindowServiceDelegate
    {
        public ApplicationViewModel AppModel { get; private set; }
		public Stopwatch Stopwatch { get; set; }

        private OpenWindowBehavior openMainWindowBehavior_;

        public ApplicationController()
        {
        }

        public void Initialize()
        {
            AppModel = new ApplicationViewModel();
            AppModel.Initialize();

            openMainWindowBehavior_ = CreateOpenMainWindowBehavior(AppModel);

            WindowService.Current.Delegate = this;
            FileDialogViewModel.Initialize(WindowService.Current);
            MessageBoxViewModel.Initialize(WindowService.Current);
        }

		private OpenWindowBehavior CreateOpenMainWindowBehavior(ApplicationViewModel appModel)
		{
			var behavior = new OpenWindowBehavior
			{
				IsModal = true,
				WindowType = "MainWindow",
				FrameAutosaveName = WinPreferencesKeys.KeyRestoreMainWindowFrame
			};
			var binding = new Binding("MainWindow")
			{
				Source = appModel
			};
			// The behavior's ViewModel comes from a WPF binding to appModel's MainWindow property,
			// so the binding engine resolves it instead of a value being copied here.
			BindingOperations.SetBinding(behavior, OpenWindowBehavior.ViewModelProperty, binding);
			return behavior;
		}

        #region - implementation of interface IWindowServiceDelegate

        public Window CreateWindow(string windowType, string frameAutoSaveName)
		{
            // Only the exact, case-sensitive type "MainWindow", the value set in
            // CreateOpenMainWindowBehavior, yields a MainWindow that gets the Stopwatch and is set
            // up by AppModel. Any other type, including null or empty, gets a SubDialog.
            if (!string.IsNullOrEmpty(windowType) && windowType.Equals("MainWindow"))
            {
				var window = new MainWindow(Stopwatch, frameAutoSaveName);
                AppModel.SetUpWindow(window);
                return window;
            }

			return new SubDialog(frameAutoSaveName);
		}

        #endregion - end of implementation of interface IWindowServiceDelegate
    }
}
