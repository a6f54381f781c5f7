/*
 * Adds close handling to the correction-setting window's view model. The first close request is
 * cancelled, the window is disabled and the image task is cancelled. A background delegate then
 * polls the task state until it stops, and its completion callback closes the window on the UI
 * thread with a flag set, so that second close goes through.
 */
using System;
using System.Windows;
using System.Threading;
using System.ComponentModel;

using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;
using TORVOVIK.View.Service.Interface;

namespace TORVOVIK.ViewModel.Windows
{
    public class CorrectionSettingWindowViewModel : CorrectionSettingWindowViewModelBase, IDisposable, IClosingHandler
    {
        #region Field
        private bool isDisposed_ = false;
        private bool closingPreparation_ = false;
        #endregion Field

        #region Property
        #endregion Property

        #region Constructor, Destructor
        public CorrectionSettingWindowViewModel(IntPtr presentationModel) : base(presentationModel)
        {
        }

        #region Override
        protected override void Dispose(bool  disposing)
        {
            if (!isDisposed_)
            {
                isDisposed_ = true;
            }

            base.Dispose(disposing);
        }
        #endregion
        #endregion Constructor, Destructor

        #region Method
        private void ReturnMainThreadClosing(Window window)
        {
            closingPreparation_ = true;

            // Runs on the background completion thread, so the close is marshalled to the window's
            // dispatcher.
            window.Dispatcher.Invoke(() => { window.Close(); });

        }
     
        public void onClosing(Object sender, CancelEventArgs e)
        {
            // Set only by ReturnMainThreadClosing, which lets the second, code-initiated close
            // pass through.
            if (closingPreparation_)
                return;

            e.Cancel = true;
            
            var window = sender as Window;
            if (window == null)
                return;

            window.IsEnabled = false;

            this.CancelImageTask();

            this.CheckTaskState();

            
            Action action = () =>
            {
                // Polls every 100 ms and loops while TaskState stays true after CheckTaskState.
                while (this.TaskState == true)
                {
                    Thread.Sleep(100);
                    this.CheckTaskState();
                }
            };

            //콜백함수
            AsyncCallback Callback = (result) =>
            { ReturnMainThreadClosing(window); };

            //비동기 호출
            action.BeginInvoke(Callback, null);
            
        }




        public void                             UpdateCheck()
        {
            UpdateCheckExecute(null);
        }
        #endregion Method
    }
}
