using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace galnenia.view_model
{
    /// <summary>
    /// The root presentation model: made by <c>new ApplicationPresentationModelLink()</c>, it makes
    /// the environment and the confirm-window handler with itself, opens and closes the main
    /// window, and tracks the image tasks that run in the background.
    /// </summary>
    public partial class ApplicationPresentationModel
    {
        /// <summary>The values of ShowWindowType (006's ApplicationViewModel.WindowType).</summary>
        public const int ShowWindowNone = -1;
        public const int ShowWindowMain = 0;
        public const int ShowWindowSplash = 1;

        private readonly object tasksLock_ = new object();
        private readonly List<ImageTask> imageTasks_ = new List<ImageTask>();

        private EnvironmentPresentationModel environment_;
        private MainWindowPresentationModel mainWindow_;
        private ConfirmWindowHandlerPresentationModel confirmWindowHandler_;
        private int showWindowType_ = ShowWindowNone;
        private bool taskState_;

        /// <summary>
        /// Makes the application's model with its environment and confirm-window handler; each is
        /// announced through its own Constructed callback, then through the application's Changed
        /// callback (which reaches a view model once the link's callback data is set). The
        /// environment's unit type is set once it is announced: its view model takes the unit only
        /// through CurrentUnitTypeChanged.
        /// </summary>
        public ApplicationPresentationModel()
        {
            var environment = Construct(new EnvironmentPresentationModel());
            environment.CurrentUnitType = System.Globalization.RegionInfo.CurrentRegion.IsMetric ? EnvironmentPresentationModel.UnitMillimeter : EnvironmentPresentationModel.UnitInch;
            Environment = environment;
            ConfirmWindowHandler = Construct(new ConfirmWindowHandlerPresentationModel());
        }

        public EnvironmentPresentationModel Environment
        {
            get { return environment_; }
            set { Set(ref environment_, value, environmentChangedCallback_); }
        }

        public MainWindowPresentationModel MainWindow
        {
            get { return mainWindow_; }
            set { Set(ref mainWindow_, value, mainWindowChangedCallback_); }
        }

        public ConfirmWindowHandlerPresentationModel ConfirmWindowHandler
        {
            get { return confirmWindowHandler_; }
            set { Set(ref confirmWindowHandler_, value, confirmWindowHandlerChangedCallback_); }
        }

        /// <summary>Which window the application shows: -1 none, 0 the main window, 1 the splash.</summary>
        public int ShowWindowType
        {
            get { return showWindowType_; }
            set { Set(ref showWindowType_, value, showWindowTypeChangedCallback_); }
        }

        /// <summary>True while an image task is running (as of the last <see cref="CheckTaskState"/>).</summary>
        public bool TaskState
        {
            get { return taskState_; }
            set { Set(ref taskState_, value, taskStateChangedCallback_); }
        }

        /// <summary>
        /// The view model has read the model: the environment takes up the user's language (the one
        /// the other settings chose, or the user's own) now, so that its Changed callback reaches
        /// the view, which loads its strings for that language.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            Environment.StartUserSettings();
        }

        /// <summary>
        /// Makes the main window's model, announces it through the main window's Constructed
        /// callback and then through MainWindowChanged, whose view opens it modally: ShowWindowType
        /// is set before. A second call while it is open does nothing.
        /// </summary>
        public void OpenMainWindow()
        {
            if (mainWindow_ != null)
            {
                return;
            }
            var mainWindow = Construct(new MainWindowPresentationModel());
            ShowWindowType = ShowWindowMain;
            MainWindow = mainWindow;
        }

        /// <summary>
        /// Ends the main window's model (its Destructing callback fires) and clears MainWindow.
        /// </summary>
        public void CloseMainWindow()
        {
            var mainWindow = mainWindow_;
            if (mainWindow == null)
            {
                return;
            }
            mainWindow.Destruct();
            MainWindow = null;
            ShowWindowType = ShowWindowNone;
        }

        /// <summary>
        /// Runs work in the background as an image task of the application; the work should stop
        /// when its token is cancelled. TaskState follows at the next <see cref="CheckTaskState"/>.
        /// </summary>
        public Task RunImageTask(Action<CancellationToken> work)
        {
            if (work == null)
            {
                throw new ArgumentNullException("work");
            }
            var cancellation = new CancellationTokenSource();
            var task = new Task(() => work(cancellation.Token), cancellation.Token);
            lock (tasksLock_)
            {
                imageTasks_.Add(new ImageTask(task, cancellation));
            }
            task.Start();
            CheckTaskState();
            return task;
        }

        /// <summary>
        /// Forgets the finished image tasks and sets TaskState to whether any still runs (firing
        /// TaskStateChanged when that changes).
        /// </summary>
        public void CheckTaskState()
        {
            bool running;
            lock (tasksLock_)
            {
                imageTasks_.RemoveAll(t => t.Task.IsCompleted);
                running = imageTasks_.Count > 0;
            }
            TaskState = running;
        }

        /// <summary>Asks every running image task to stop.</summary>
        public void CancelImageTask()
        {
            lock (tasksLock_)
            {
                foreach (var task in imageTasks_)
                {
                    task.Cancellation.Cancel();
                }
            }
        }

        protected override void OnDestructing()
        {
            CancelImageTask();
        }

        private sealed class ImageTask
        {
            public ImageTask(Task task, CancellationTokenSource cancellation)
            {
                Task = task;
                Cancellation = cancellation;
            }

            public Task Task { get; private set; }
            public CancellationTokenSource Cancellation { get; private set; }
        }
    }

    /// <summary>
    /// The application's environment: the current language (its id, such as "en-US", and its
    /// type, the index the views use) and the unit lengths are shown in.
    /// </summary>
    public partial class EnvironmentPresentationModel
    {
        /// <summary>The unit types (CurrentUnitType).</summary>
        public const int UnitMillimeter = 1;
        public const int UnitInch = 2;

        private int currentLanguageType_;
        private string currentLanguageID_;
        private int currentUnitType_;

        public EnvironmentPresentationModel()
        {
            currentLanguageType_ = 0;
        }

        public int CurrentLanguageType
        {
            get { return currentLanguageType_; }
            set { Set(ref currentLanguageType_, value, currentLanguageTypeChangedCallback_); }
        }

        public string CurrentLanguageID
        {
            get { return currentLanguageID_; }
            set { Set(ref currentLanguageID_, value, currentLanguageIDChangedCallback_); }
        }

        public int CurrentUnitType
        {
            get { return currentUnitType_; }
            set { Set(ref currentUnitType_, value, currentUnitTypeChangedCallback_); }
        }
    }

    /// <summary>
    /// Holds the confirm window that a model asks for; the window's model is made by
    /// <see cref="OpenConfirmWindow"/> and announced through its Constructed callback and
    /// ConfirmWindowChanged.
    /// </summary>
    public partial class ConfirmWindowHandlerPresentationModel
    {
        private ConfirmWindowPresentationModel confirmWindow_;

        public ConfirmWindowPresentationModel ConfirmWindow
        {
            get { return confirmWindow_; }
            set { Set(ref confirmWindow_, value, confirmWindowChangedCallback_); }
        }

        public void OpenConfirmWindow()
        {
            if (confirmWindow_ == null || confirmWindow_.IsClosed)
            {
                ConfirmWindow = Construct(new ConfirmWindowPresentationModel());
            }
        }

        public void CloseConfirmWindow()
        {
            var confirmWindow = confirmWindow_;
            if (confirmWindow != null)
            {
                confirmWindow.Destruct();
                ConfirmWindow = null;
            }
        }
    }
}

namespace GALNENIA.ViewModel
{
    using galnenia.view_model;

    /// <summary>The application's entry points that ApplicationPresentationModelLink calls.</summary>
    internal static partial class Module1
    {
        private static ApplicationPresentationModel Application(long presentationModel)
        {
            return ObjectPresentationModel.From<ApplicationPresentationModel>(presentationModel);
        }

        internal static int ApplicationPresentationModelLink_GetShowWindowType(long presentationModel)
        {
            return Application(presentationModel).ShowWindowType;
        }

        internal static bool ApplicationPresentationModelLink_GetTaskState(long presentationModel)
        {
            return Application(presentationModel).TaskState;
        }

        internal static void ApplicationPresentationModelLink_CheckTaskState(long presentationModel)
        {
            Application(presentationModel).CheckTaskState();
        }

        internal static void ApplicationPresentationModelLink_CancelImageTask(long presentationModel)
        {
            Application(presentationModel).CancelImageTask();
        }

        internal static void ApplicationPresentationModelLink_OpenMainWindow(long presentationModel)
        {
            Application(presentationModel).OpenMainWindow();
        }

        internal static void ApplicationPresentationModelLink_CloseMainWindow(long presentationModel)
        {
            Application(presentationModel).CloseMainWindow();
        }

        internal static void ApplicationPresentationModelLink_SetShowWindowType(long presentationModel, int value)
        {
            Application(presentationModel).ShowWindowType = value;
        }

        internal static void ApplicationPresentationModelLink_SetTaskState(long presentationModel, bool value)
        {
            Application(presentationModel).TaskState = value;
        }
    }
}
