/*
 * Sets an AppContext switch at startup. Once SetUpWindow is called, the main window's first close
 * request becomes a deferred close: the window is disabled, the image task is cancelled, and a
 * background delegate polls until the task state clears. The window is then closed again on its
 * dispatcher thread.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows;

using GALNENIA.ViewModel;

#endregion

namespace TORVOVIK.ViewModel
{
    public class ApplicationViewModel : ApplicationViewModelBase, IDisposable
    {
        #region Public Methods

        public ApplicationViewModel()
            : base()
        {
        }
        public static void PrepareStartUp()
        {
            ChangeAppContextSwitch();
        }

        public void SetUpWindow(Window mainWindow)
        {
            mainWindow.Closing += new CancelEventHandler(this.MainWindow_Closing);
        }

        public override void ShowWindowTypeChanged(int showWindowType)
        {
            // Integers outside WindowType are ignored. None (-1) is defined, so it passes this
            // check and falls to default. No case does anything.
            if (!Enum.IsDefined(typeof(WindowType), showWindowType)) return;
            switch ((WindowType)showWindowType)
            {
                case WindowType.Main:
                case WindowType.Splash:
                    break;
                default:
                    break;
            }
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            // Only ReturnMainThreadClosing sets this, so the second Close, made after the task
            // finishes, goes through without being cancelled.
            if (closingPreparation_)
            {
                return;
            }

            e.Cancel = true;
            Window mainWindow = sender as Window;
            if (mainWindow == null)
            {
                return;
            }

            mainWindow.IsEnabled = false;
            CancelImageTask();

            CheckTaskState();

            Action action = delegate ()
            {
                // Polls every 100 ms off the UI thread. A task that clears after about 250 ms ends
                // the loop on its third check, near 300 ms.
                while (TaskState)
                {
                    Thread.Sleep(100);
                    CheckTaskState();
                }
            };
            AsyncCallback asyncCallback = delegate (IAsyncResult result)
            {
                ReturnMainThreadClosing(mainWindow);
            };
            action.BeginInvoke(asyncCallback, null);
        }

        private void ReturnMainThreadClosing(Window mainWindow)
        {
            // The flag is set before Invoke so the re-entered Closing handler returns at once.
            // Invoke is needed because this runs on a worker thread, while the window belongs to
            // its dispatcher thread.
            closingPreparation_ = true;
            mainWindow.Dispatcher.Invoke(
                new Action(
                delegate ()
                {
                    mainWindow.Close();
                }
            ));
        }

        private static void ChangeAppContextSwitch()
        {
            AppContext.SetSwitch("Switch.System.Windows.Controls.Grid.StarDefinitionsCanExceedAvailableSpace", true);
        }

        #endregion Private Methods

        #region Data Members

        private bool isDisposed_ = false;
        private bool closingPreparation_ = false;

        private enum WindowType
        {
            None = -1,
            Main = 0,
            Splash = 1
        }

        #endregion
    }
}
