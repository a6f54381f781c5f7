/*
 * Tests the application presentation-model link by installing a recording delegate in every
 * callback slot once, making a fresh root link per test and checking which callbacks fired, in
 * what order and with which pointer. Each callback appends a Call to the static calls_ list.
 * Constructed callbacks also wrap the announced model in a link and keep it as a FakeViewModel, so
 * ViewModelOf can map a pointer back to its link. The instance constructor clears the record
 * before each test, and Dispose disposes the root and frees every handle the test allocated.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using GALNENIA.Common;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;
using Xunit;

using CallbackDelegate = GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate;

namespace Tests.GALNENIA
{
    /// <summary>
    /// The root presentation model, driven through the links the way 006's view models drive it:
    /// the delegates are installed first, the root link is made, its callback data is set, and
    /// every callback is recorded.
    /// </summary>
    [Collection("GALNENIA presentation models")]
    public class ApplicationPresentationModelTests : IDisposable
    {
        /// <summary>One recorded callback: which one, and the pointer it carried.</summary>
        private sealed class Call
        {
            public Call(string name, IntPtr data)
            {
                Name = name;
                Data = data;
            }

            public string Name { get; private set; }
            public IntPtr Data { get; private set; }

            /// <summary>
            /// Name only, so a Call printed in a failure message reads as the callback it records.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>What a view model would be: the handle that leads back to it and its link.</summary>
        private sealed class FakeViewModel
        {
            /// <summary>
            /// The handle is allocated before it is handed to the link, so every callback the link
            /// fires from then on carries a pointer that the tests can compare with CallbackData.
            /// </summary>
            public FakeViewModel(ObjectPresentationModelLink link)
            {
                Link = link;
                CallbackData = ReferencesHandle.Alloc(this, link);
                link.CallbackData = CallbackData;
            }

            public ObjectPresentationModelLink Link { get; private set; }
            public IntPtr CallbackData { get; private set; }
        }

        /// <summary>
        /// Static because the installed delegates are static; calls_ is also the lock that guards
        /// madeViewModels_.
        /// </summary>
        private static readonly List<Call> calls_ = new List<Call>();
        private static readonly List<FakeViewModel> madeViewModels_ = new List<FakeViewModel>();
        /// <summary>
        /// Keeps each delegate handed to an Install method referenced for the life of the test
        /// process, whatever the slot does with it.
        /// </summary>
        private static readonly List<CallbackDelegate> rooted_ = new List<CallbackDelegate>();

        private readonly List<IntPtr> handles_ = new List<IntPtr>();
        private ApplicationPresentationModelLink link_;
        private FakeViewModel app_;

        /// <summary>
        /// Runs once before the first test, so the same delegates serve every test; their record is
        /// what each test's constructor clears.
        /// </summary>
        static ApplicationPresentationModelTests()
        {
            // As ApplicationViewModelBase's constructor does, before any link is made.
            ApplicationPresentationModelLink.InstallEnvironmentChangedDelegate(Record("EnvironmentChanged"));
            ApplicationPresentationModelLink.InstallMainWindowChangedDelegate(Record("MainWindowChanged"));
            ApplicationPresentationModelLink.InstallShowWindowTypeChangedDelegate(Record("ShowWindowTypeChanged"));
            ApplicationPresentationModelLink.InstallConfirmWindowHandlerChangedDelegate(Record("ConfirmWindowHandlerChanged"));
            ApplicationPresentationModelLink.InstallTaskStateChangedDelegate(Record("TaskStateChanged"));

            // The Constructed slots get Construct rather than Record, so the model they announce
            // is also wrapped in a link of its own type.
            MainWindowPresentationModelLink.InstallConstructedDelegate(Construct("MainWindow.Constructed", pm => new MainWindowPresentationModelLink(pm)));
            MainWindowPresentationModelLink.InstallDestructingDelegate(Record("MainWindow.Destructing"));
            MainWindowPresentationModelLink.InstallPrintModeChangedDelegate(Record("MainWindow.PrintModeChanged"));

            EnvironmentPresentationModelLink.InstallConstructedDelegate(Construct("Environment.Constructed", pm => new EnvironmentPresentationModelLink(pm)));
            EnvironmentPresentationModelLink.InstallDestructingDelegate(Record("Environment.Destructing"));
            EnvironmentPresentationModelLink.InstallCurrentLanguageIDChangedDelegate(Record("Environment.CurrentLanguageIDChanged"));
            EnvironmentPresentationModelLink.InstallCurrentLanguageTypeChangedDelegate(Record("Environment.CurrentLanguageTypeChanged"));
            EnvironmentPresentationModelLink.InstallCurrentUnitTypeChangedDelegate(Record("Environment.CurrentUnitTypeChanged"));

            ConfirmWindowHandlerPresentationModelLink.InstallConstructedDelegate(Construct("ConfirmWindowHandler.Constructed", pm => new ConfirmWindowHandlerPresentationModelLink(pm)));
            ConfirmWindowHandlerPresentationModelLink.InstallDestructingDelegate(Record("ConfirmWindowHandler.Destructing"));
            ConfirmWindowHandlerPresentationModelLink.InstallConfirmWindowChangedDelegate(Record("ConfirmWindowHandler.ConfirmWindowChanged"));
        }

        /// <summary>
        /// The name is captured by the closure; the pointer recorded is whatever the link passes,
        /// normally a view model's callback data.
        /// </summary>
        private static CallbackDelegate Record(string name)
        {
            CallbackDelegate callback = data =>
            {
                lock (calls_)
                {
                    calls_.Add(new Call(name, data));
                }
            };
            rooted_.Add(callback);
            return callback;
        }

        /// <summary>A Constructed callback that wraps the model in a link, as a view model's constructor does.</summary>
        private static CallbackDelegate Construct(string name, Func<IntPtr, ObjectPresentationModelLink> makeLink)
        {
            // Recording and wrapping happen under one lock, so a test reading calls_ never sees a
            // Constructed call whose link is not yet in madeViewModels_.
            CallbackDelegate callback = presentationModel =>
            {
                lock (calls_)
                {
                    calls_.Add(new Call(name, presentationModel));
                    madeViewModels_.Add(new FakeViewModel(makeLink(presentationModel)));
                }
            };
            rooted_.Add(callback);
            return callback;
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so clearing here leaves each test only its own
        /// calls.
        /// </summary>
        public ApplicationPresentationModelTests()
        {
            lock (calls_)
            {
                calls_.Clear();
                madeViewModels_.Clear();
            }
        }

        /// <summary>
        /// Making the link constructs the environment and the confirm-window handler at once, so
        /// their Constructed callbacks fire before app_ is assigned.
        /// </summary>
        private void MakeRoot()
        {
            link_ = new ApplicationPresentationModelLink();
            app_ = new FakeViewModel(link_);
        }

        /// <summary>
        /// FindAll returns a new list, so the result does not grow with later callbacks.
        /// </summary>
        private static List<Call> Calls(string name)
        {
            lock (calls_)
            {
                return calls_.FindAll(c => c.Name == name);
            }
        }

        /// <summary>
        /// Null when no Constructed callback recorded that pointer.
        /// </summary>
        private static FakeViewModel ViewModelOf(IntPtr presentationModel)
        {
            lock (calls_)
            {
                return madeViewModels_.Find(vm => vm.Link.PresentationModel == presentationModel);
            }
        }

        /// <summary>
        /// The root is disposed before any handle is freed, so the Destructing callbacks it fires
        /// still carry live handles; the handles of links made by Constructed are freed next, then
        /// the root's own.
        /// </summary>
        public void Dispose()
        {
            if (link_ != null)
            {
                link_.Dispose();
            }
            lock (calls_)
            {
                foreach (var vm in madeViewModels_)
                {
                    ReferencesHandle.Free(vm.CallbackData);
                }
                madeViewModels_.Clear();
            }
            if (app_ != null)
            {
                ReferencesHandle.Free(app_.CallbackData);
            }
        }

        [Fact]
        public void TheRootLinkMakesTheEnvironmentAndTheConfirmWindowHandler()
        {
            MakeRoot();

            var environment = Calls("Environment.Constructed");
            var handler = Calls("ConfirmWindowHandler.Constructed");
            // Exactly one of each per root link.
            Assert.Single(environment);
            Assert.Single(handler);

            // The links that the Constructed callbacks made are the ones the root hands out.
            Assert.Same(ViewModelOf(environment[0].Data).Link, link_.Environment);
            Assert.Same(ViewModelOf(handler[0].Data).Link, link_.ConfirmWindowHandler);
            // The environment's view model takes the unit type only through its Changed.
            Assert.Equal(ViewModelOf(environment[0].Data).CallbackData, Assert.Single(Calls("Environment.CurrentUnitTypeChanged")).Data);

            // Before Initialize and before any open: no main window, ShowWindowType at -1, no task
            // running.
            Assert.Null(link_.MainWindow);
            Assert.Equal(-1, link_.ShowWindowType);
            Assert.False(link_.TaskState);

            // Once the view model has read the root, the environment takes up the user's language
            // and tells its view model, which loads the strings for it.
            link_.Initialize();
            Assert.False(string.IsNullOrEmpty(link_.Environment.CurrentLanguageID));
            Assert.Equal(link_.Environment.CallbackData, Assert.Single(Calls("Environment.CurrentLanguageIDChanged")).Data);
        }

        [Fact]
        public void OpenMainWindowAnnouncesAModelThatAMainWindowLinkWraps()
        {
            MakeRoot();

            // Must follow MakeRoot, which set the callback data that MainWindowChanged carries.
            link_.OpenMainWindow();

            var constructed = Calls("MainWindow.Constructed");
            Assert.Single(constructed);
            Assert.NotEqual(IntPtr.Zero, constructed[0].Data);

            var changed = Calls("MainWindowChanged");
            Assert.Single(changed);
            Assert.Equal(app_.CallbackData, changed[0].Data);

            // Constructed came first, so MainWindowChanged finds the main window's link; the view
            // opens the window modally there, so ShowWindowType has been set before.
            lock (calls_)
            {
                // FindIndex gives the first match, so these compare the first occurrence of each
                // callback.
                Assert.True(calls_.FindIndex(c => c.Name == "MainWindow.Constructed") < calls_.FindIndex(c => c.Name == "MainWindowChanged"));
                Assert.True(calls_.FindIndex(c => c.Name == "ShowWindowTypeChanged") < calls_.FindIndex(c => c.Name == "MainWindowChanged"));
            }
            var mainWindow = link_.MainWindow;
            Assert.NotNull(mainWindow);
            Assert.IsType<MainWindowPresentationModelLink>(mainWindow);
            Assert.Equal(constructed[0].Data, mainWindow.PresentationModel);
            Assert.Equal(ViewModelOf(constructed[0].Data).CallbackData, mainWindow.CallbackData);

            // The main window's parent is the application.
            Assert.Equal(app_.CallbackData, mainWindow.GetCallbackDataOfParent());
            Assert.Equal(0, link_.ShowWindowType);

            // A second open leaves the open window alone.
            link_.OpenMainWindow();
            // Still one Constructed, so the second call made no new model.
            Assert.Single(Calls("MainWindow.Constructed"));
        }

        [Fact]
        public void CloseMainWindowFiresDestructingAndClearsIt()
        {
            MakeRoot();
            link_.OpenMainWindow();
            var mainWindow = link_.MainWindow;
            var mainWindowData = mainWindow.CallbackData;

            link_.CloseMainWindow();

            var destructing = Calls("MainWindow.Destructing");
            Assert.Single(destructing);
            Assert.Equal(mainWindowData, destructing[0].Data);
            Assert.Null(link_.MainWindow);
            // The old link still holds the pointer, which now resolves to no model.
            Assert.Equal(IntPtr.Zero, mainWindow.CallbackData);
            // One MainWindowChanged from the open, one from the close.
            Assert.Equal(2, Calls("MainWindowChanged").Count);
            // Closing puts ShowWindowType back to the -1 seen before any open.
            Assert.Equal(-1, link_.ShowWindowType);
        }

        [Fact]
        public void APropertySetThroughTheLinkFiresItsChangedCallbackWithTheCallbackData()
        {
            MakeRoot();

            // 1 differs from the initial -1, so exactly one Changed must fire.
            link_.ShowWindowType = 1;
            Assert.Equal(1, link_.ShowWindowType);
            var changed = Calls("ShowWindowTypeChanged");
            Assert.Single(changed);
            Assert.Equal(app_.CallbackData, changed[0].Data);

            // The same value again changes nothing and fires nothing.
            link_.ShowWindowType = 1;
            Assert.Single(Calls("ShowWindowTypeChanged"));

            link_.TaskState = true;
            Assert.True(link_.TaskState);
            Assert.Equal(app_.CallbackData, Assert.Single(Calls("TaskStateChanged")).Data);

            var environment = link_.Environment;
            environment.CurrentLanguageID = "ja-JP";
            Assert.Equal("ja-JP", environment.CurrentLanguageID);
            Assert.Equal(environment.CallbackData, Assert.Single(Calls("Environment.CurrentLanguageIDChanged")).Data);
            // Toggling between 1 and 2 always gives a new value, so a Changed must fire; the count
            // is 2 because the root link's construction already fired one.
            environment.CurrentUnitType = environment.CurrentUnitType == 1 ? 2 : 1;
            Assert.Equal(2, Calls("Environment.CurrentUnitTypeChanged").Count);
        }

        [Fact]
        public void CheckTaskStateFollowsTheImageTasksAndCancelStopsThem()
        {
            MakeRoot();
            // The managed model behind the root pointer is reached directly so that a long-running
            // image task can be started.
            var model = galnenia.view_model.ObjectPresentationModel.From<galnenia.view_model.ApplicationPresentationModel>(link_.PresentationModel);
            using (var started = new ManualResetEventSlim())
            {
                // The task blocks on the token's wait handle for up to 30 seconds, so cancelling
                // the token ends it early, while started tells the test it is running.
                var task = model.RunImageTask(token =>
                {
                    started.Set();
                    token.WaitHandle.WaitOne(TimeSpan.FromSeconds(30));
                });
                Assert.True(started.Wait(TimeSpan.FromSeconds(10)));

                // TaskState is updated only when CheckTaskState is called, not when a task starts
                // or ends.
                link_.CheckTaskState();
                Assert.True(link_.TaskState);
                Assert.Equal(app_.CallbackData, Assert.Single(Calls("TaskStateChanged")).Data);

                link_.CancelImageTask();
                // Waiting for the task to finish before checking again makes the false result
                // certain.
                Assert.True(task.Wait(TimeSpan.FromSeconds(10)));
                link_.CheckTaskState();
                Assert.False(link_.TaskState);
                // One Changed for true, one for false.
                Assert.Equal(2, Calls("TaskStateChanged").Count);
            }
        }

        [Fact]
        public void DisposeEndsTheModelsTheRootMade()
        {
            MakeRoot();
            link_.OpenMainWindow();
            var environment = link_.Environment;
            var handler = link_.ConfirmWindowHandler;
            var mainWindow = link_.MainWindow;
            var environmentData = environment.CallbackData;
            var handlerData = handler.CallbackData;
            var mainWindowData = mainWindow.CallbackData;

            // Disposing the root ends every model it made, the main window included, each firing
            // its Destructing with its own callback data.
            link_.Dispose();

            Assert.Equal(environmentData, Assert.Single(Calls("Environment.Destructing")).Data);
            Assert.Equal(handlerData, Assert.Single(Calls("ConfirmWindowHandler.Destructing")).Data);
            Assert.Equal(mainWindowData, Assert.Single(Calls("MainWindow.Destructing")).Data);

            // A second Dispose has nothing left to release.
            link_.Dispose();
            Assert.Single(Calls("Environment.Destructing"));
            // Cleared so the class's Dispose does not dispose the root a third time.
            link_ = null;
        }
    }
}
