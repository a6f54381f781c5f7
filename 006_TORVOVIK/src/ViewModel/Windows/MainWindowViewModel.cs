#region CNoNPV
using System;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using Microsoft.Win32;
using TORVOVIK;
using TORVOVIK.View.Windows;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel;
#endregion
namespace TORVOVIK.ViewModel.Windows
{
    #region CNoNPW
    /// <summary>
    /// Main window view model. It binds the UI synchronization context to the window's lifetime and
    /// launches the separate print-job manager process.
    /// </summary>
    public class MainWindowViewModel :
                            MainWindowViewModelBase,
                            IDisposable
    {
        #region CNoNPX

        #region Constructors (public)
        /// <summary>
        ///   Constructs the MainWindowViewModel object.
        /// </summary>
        /// <param name="presentationModel">
        ///   The data pointer to the MainWindowPresentationModel.
        /// </param>
        #region CNoNPX.1
        public
        MainWindowViewModel(  IntPtr presentationModel)
                :base(presentationModel)
        {
        }
        #endregion CNoNPX.1
        #endregion Constructors (public)
        #region Methods (protected override)
        /// <summary>
        ///   Initializes the DataContext.
        /// </summary>
        #region CNoNPX.2
        protected override void 
        OnWindowLoaded()
        {
            // Captures the UI thread's context when the window loads, before the base load logic
            // runs, so that shared utility code can marshal back to this thread.
            // SynchronizationContext.Current is only the dispatcher context when this runs on the
            // UI thread.
            GALNENIA.Utility.UIContextUtility.UiContext = SynchronizationContext.Current;
            // A print handed to the job manager starts it through this window, as the File menu does.
            GALNENIA.Utility.JobManagerUtility.StartJobManager = ExecutePrintJobManager;
            base.OnWindowLoaded();
        }
        #endregion CNoNPX.2

        #region CNoNPX.Ifqw
        protected override void
        Dispose(   Boolean   disposing)
        {
            // Clears the shared context only on an explicit dispose, and only once. The flag is
            // separate from any flag in the base class.
            if (!isDisposed_) {
                if (disposing) {
                    GALNENIA.Utility.UIContextUtility.UiContext = null;
                    GALNENIA.Utility.JobManagerUtility.StartJobManager = null;
                }
                isDisposed_  = true;
            }
            base.Dispose(disposing);
        }
        #endregion CNoNPX.Ifqw

        #region CNoNPX.3
        /// <summary>
        ///   Called when the ShowPrintSettingsCommand is executed.
        /// </summary>
        /// <param name="param">
        ///   This parameter is not used.
        /// </param>
        protected override void
        ShowPrintSettingsExecute(object param)
        {
            base.ShowPrintSettingsExecute(param);
        }
        #endregion CNoNPX.3

        #region CNoNPX.5
        protected override void
        StartPrintExecute(   object   param)
        {
            base.StartPrintExecute(param);
        }
        #endregion CNoNPX.5
        
        #region CNoNPX.8
        /// <summary>
        /// Called when the UpdatePaperInfoCommand is executed.
        /// </summary>
        /// <param name="param">
        /// This parameter is not used.
        /// </param>
        protected override void
        UpdatePaperInfoExecute(object param)
        {
            base.UpdatePaperInfoExecute(param);
        }
        #endregion CNoNPX.8
        #endregion Methods (protected override)
        #endregion CNoNPX

        #region CNoNPY

        #region Callback Init (Native Side -> Managed Side)
        #region CNoNPY.9
        /// <summary>
        ///   Install the native <c>CALLBACK</c> procedures.
        /// </summary>
        #region CNoNPY.10
        new static public void
        InstallDelegates()
        {
            // The new keyword hides the base static method. Callers must call it through this
            // class, and it only forwards to the base installation.
            MainWindowViewModelBase.InstallDelegates();
        }
        #endregion CNoNPY.10
        #endregion CNoNPY.9
        #endregion Callback Init (Native Side -> Managed Side)
        #endregion CNoNPY

        #region CNoNPZ
        #region Methods (public)
        #region CNoNPZ.3
        #region CNoNPZ.3w - FavoriteSelectChanged
        /// <summary>
        ///   Called when the FavoriteSelectProperty.
        /// </summary>
        public void
        FavoriteSelectChanged()
        {
            FavoriteSelectChangedExecute(null) ;
        }
        #endregion CNoNPZ.3w

        #region CNoNPZ.3w - PrinterSelectionChanged
        /// <summary>
        ///   Called when the PrinterSelectionProperty.
        /// </summary>
        public void
        PrinterSelectionChanged()
        {
            PrinterSelectionChangedExecute(null);
        }
        #endregion CNoNPZ.3w

        #endregion CNoNPZ.3
        #endregion Methods (public)
        #region Methods
       #region CNoNPZ.2

        #region CNoNPZ.2w - ExecutePrintJobManagerCommand
        private RelayCommand executePrintJobManagerCommand_;
        /// <summary>
        ///   Executes the client side of ExecutePrintJobManager.
        /// </summary>
        public RelayCommand
        ExecutePrintJobManagerCommand
        {
            get
            {
                return executePrintJobManagerCommand_
                    ?? (executePrintJobManagerCommand_ = new RelayCommand(_ =>
                    {
                        ExecutePrintJobManager();
                    }));
            }
        }
        #endregion CNoNPZ.2w
        #endregion CNoNPZ.2
        #endregion Methods
        #endregion CNoNPZ
   #region CNoNPa
        #region Methods (private)
        private void ExecutePrintJobManager()
        {
            // Starts TORVOVIK's job manager with the temp DirectPrint path and the UI language, for
            // example "C:\...\Temp\DirectPrint" en.
            var processInfo = new ProcessStartInfo();
            //パス指定
            processInfo.FileName = "CNPPLPJM.exe";
            //ワークディレクトリ指定
            processInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
            //引数<file_path> <language_name>
            processInfo.Arguments = string.Format(
                "\"{0}\" {1}"
                , GALNENIA.Utility.JobManagerUtility.Folder
                , Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName
                );

            // Returns as soon as the process has started, without waiting for it. The Process
            // handle is released at once, and the null-conditional covers Process.Start returning
            // null when no new process is started.
            Process.Start(processInfo)?.Dispose();
        }
        #endregion Methods (private)
   #endregion CNoNPa
        #region Private Property fields
        private Boolean     isDisposed_ = false;
        #endregion Private Property fields
    }
    #endregion CNoNPW
}
