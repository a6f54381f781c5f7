using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

using GALNENIA.Common;
using GALNENIA.ViewModel;
using GALNENIA.ViewModel.Windows;
using galnenia.view_model;

using CallbackDelegate = GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate;

namespace Tests.GALNENIA
{
    /// <summary>
    /// The editor's models as its view models reach them, without a window: each link class's
    /// Constructed callback wraps the new model in that link (as each view model's constructor
    /// does), every Changed callback is counted, the root link is made and the main window opened.
    /// The view's file dialogs and message box are answered here; the preferences are kept in a
    /// file of the test's own folder, which <see cref="Restart"/> keeps. A window that a view opens
    /// modally is played by <see cref="ShowModally{T}"/>.
    /// </summary>
    public sealed class EditorModels : IDisposable
    {
        private static readonly List<Delegate> rooted_ = new List<Delegate>();
        private static readonly List<IntPtr> handles_ = new List<IntPtr>();
        private static readonly Dictionary<string, int> fired_ = new Dictionary<string, int>();
        private static readonly Dictionary<string, Action<ObjectPresentationModelLink>> views_ = new Dictionary<string, Action<ObjectPresentationModelLink>>();
        private static EditorModels current_;

        private readonly string previousPreferences_;

        public EditorModels()
        {
            Folder = Path.Combine(Path.GetTempPath(), "editor-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            previousPreferences_ = Environment.GetEnvironmentVariable("GALNENIA_PREFERENCES");
            Environment.SetEnvironmentVariable("GALNENIA_PREFERENCES", Path.Combine(Folder, "preferences.txt"));
            Messages = new List<string>();
            FilesToOpen = new Queue<string[]>();
            FilesToSave = new Queue<string>();
            current_ = this;
            InstallCallbacks();
            Start();
        }

        /// <summary>A folder of the test's own, removed at the end.</summary>
        public string Folder { get; private set; }

        public ApplicationPresentationModelLink App { get; private set; }
        public MainWindowPresentationModelLink MainWindow { get; private set; }

        public MainWindowPresentationModel MainWindowModel
        {
            get { return ModelOf<MainWindowPresentationModel>(MainWindow); }
        }

        public LayoutDocument Document
        {
            get { return MainWindowModel.Document; }
        }

        /// <summary>The messages that the models showed, "title: message".</summary>
        public List<string> Messages { get; private set; }

        /// <summary>What a message box answers.</summary>
        public MessageBox.Result MessageAnswer { get; set; }

        /// <summary>The next answers of the open-file dialog (none left: cancelled).</summary>
        public Queue<string[]> FilesToOpen { get; private set; }

        /// <summary>The next answers of the save-file dialog (none left: cancelled).</summary>
        public Queue<string> FilesToSave { get; private set; }

        public static T ModelOf<T>(ObjectPresentationModelLink link) where T : ObjectPresentationModel
        {
            return ObjectPresentationModelLink.ModelOf<T>(link);
        }

        /// <summary>How often a Changed callback fired, by "Link.Property" (for example "PreviewAreaPresentationModelLink.PreviewImageDraws_mm").</summary>
        public int Fired(string name)
        {
            lock (fired_)
            {
                int count;
                return fired_.TryGetValue(name, out count) ? count : 0;
            }
        }

        /// <summary>
        /// Plays the view that opens the window of a property ("Link.Property", for example
        /// "MainWindowPresentationModelLink.PrintConfirmWindow") modally, as its OpenWindowBehavior
        /// does: in the property's Changed, once the window has loaded, <paramref name="view"/> gets
        /// the window's link as the window's view model would find it then, and the callback returns only once the window's
        /// model has ended or closed, running meanwhile what the models post to the UI thread
        /// (a <see cref="UiQueue"/>). A window that never closes fails the test.
        /// </summary>
        public void ShowModally<T>(string property, Action<T> view) where T : ObjectPresentationModelLink
        {
            views_[property] = link => view((T)link);
        }

        /// <summary>Writes an image file of one colour into the test's folder.</summary>
        public string WriteImage(string name, int width, int height, Color color)
        {
            var path = Path.Combine(Folder, name);
            using (var bitmap = new Bitmap(width, height))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(color);
                }
                bitmap.Save(path, name.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Jpeg : ImageFormat.Png);
            }
            return path;
        }

        /// <summary>Opens image files through the main window's command, as the file dialog would give them.</summary>
        public void OpenImages(params string[] paths)
        {
            FilesToOpen.Enqueue(paths);
            MainWindow.OpenImageFile();
        }

        /// <summary>Ends the models and makes them again, as a new start of the editor does; the preferences stay.</summary>
        public void Restart()
        {
            Stop();
            Start();
        }

        private void Start()
        {
            App = new ApplicationPresentationModelLink();
            App.CallbackData = ReferencesHandle.Alloc(this, App);
            App.Initialize();
            App.OpenMainWindow();
            MainWindow = (MainWindowPresentationModelLink)App.MainWindow;
        }

        private void Stop()
        {
            if (App != null)
            {
                App.Dispose();
                App = null;
                MainWindow = null;
            }
            lock (handles_)
            {
                foreach (var handle in handles_)
                {
                    ReferencesHandle.Free(handle);
                }
                handles_.Clear();
            }
        }

        public void Dispose()
        {
            Stop();
            current_ = null;
            Environment.SetEnvironmentVariable("GALNENIA_PREFERENCES", previousPreferences_);
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Installs, for every link class, a Constructed callback that makes the link and a counter
        /// for each of its Changed callbacks; then the file dialogs and the message box.
        /// </summary>
        private static void InstallCallbacks()
        {
            lock (fired_)
            {
                fired_.Clear();
            }
            views_.Clear();
            if (rooted_.Count > 0)
            {
                return;
            }
            var linkTypes = typeof(ObjectPresentationModelLink).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(ObjectPresentationModelLink)) && !t.IsAbstract && t.GetConstructor(new[] { typeof(IntPtr) }) != null);
            foreach (var type in linkTypes)
            {
                foreach (var install in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    var parameters = install.GetParameters();
                    if (!install.Name.StartsWith("Install") || parameters.Length != 1 || parameters[0].ParameterType != typeof(CallbackDelegate))
                    {
                        continue;
                    }
                    CallbackDelegate callback;
                    if (install.Name == "InstallConstructedDelegate")
                    {
                        var constructor = type.GetConstructor(new[] { typeof(IntPtr) });
                        callback = presentationModel =>
                        {
                            var link = (ObjectPresentationModelLink)constructor.Invoke(new object[] { presentationModel });
                            var data = ReferencesHandle.Alloc(link, link);
                            link.CallbackData = data;
                            lock (handles_)
                            {
                                handles_.Add(data);
                            }
                        };
                    }
                    else
                    {
                        var name = type.Name + "." + install.Name.Substring("Install".Length).Replace("ChangedDelegate", string.Empty).Replace("Delegate", string.Empty);
                        var property = type.GetProperty(install.Name.Substring("Install".Length).Replace("ChangedDelegate", string.Empty));
                        callback = data =>
                        {
                            lock (fired_)
                            {
                                int count;
                                fired_.TryGetValue(name, out count);
                                fired_[name] = count + 1;
                            }
                            Action<ObjectPresentationModelLink> view;
                            if (views_.TryGetValue(name, out view))
                            {
                                ShowWindow(view, property.GetValue(ReferencesHandle.GetSecond(data)) as ObjectPresentationModelLink);
                            }
                        };
                    }
                    rooted_.Add(callback);
                    install.Invoke(null, new object[] { callback });
                }
            }

            FileDialogPresentationModelLink.ShowOpenFileDialogDelegate open = ShowOpenFileDialog;
            FileDialogPresentationModelLink.ShowSaveFileDialogDelegate save = ShowSaveFileDialog;
            rooted_.Add(open);
            rooted_.Add(save);
            FileDialogPresentationModelLink.Initialize(open, save);

            // The view's own message box takes WPF types, which Mono lacks: the test answers the
            // model's call itself.
            unsafe
            {
                MessageBoxPresentationModelLink.PresentationModelShowDelegate show = ShowMessageBox;
                rooted_.Add(show);
                Services.messageBoxShowCallback_ = Marshal.GetFunctionPointerForDelegate(show);
            }
        }

        private static void ShowWindow(Action<ObjectPresentationModelLink> view, ObjectPresentationModelLink window)
        {
            if (window == null)
            {
                return;
            }
            // The window's Loaded reaches its model, as OpenWindowBehavior hands it on.
            (window as WindowPresentationModelLink)?.WindowLoaded();
            view(window);
            var waited = System.Diagnostics.Stopwatch.StartNew();
            ObjectPresentationModel model;
            while ((model = ModelOf<ObjectPresentationModel>(window)) != null && !(model is WindowPresentationModel && ((WindowPresentationModel)model).IsClosed))
            {
                if (waited.Elapsed > TimeSpan.FromSeconds(10))
                {
                    throw new TimeoutException(window.GetType().Name + " was never closed.");
                }
                var queue = Context.UiContext as UiQueue;
                if (queue != null)
                {
                    queue.Run();
                }
                Thread.Sleep(10);
            }
        }

        private static bool ShowOpenFileDialog(IntPtr owner, IList<string> fileNames, string filter, ref int filterIndex, string initialDirectory, bool multiselect)
        {
            var editor = current_;
            if (editor == null || editor.FilesToOpen.Count == 0)
            {
                return false;
            }
            foreach (var name in editor.FilesToOpen.Dequeue())
            {
                fileNames.Add(name);
            }
            return true;
        }

        private static bool ShowSaveFileDialog(IntPtr owner, ref string fileName, string filter, ref int filterIndex, string initialDirectory, string defaultExtension)
        {
            var editor = current_;
            if (editor == null || editor.FilesToSave.Count == 0)
            {
                return false;
            }
            fileName = editor.FilesToSave.Dequeue();
            return true;
        }

        private static unsafe MessageBox.Result ShowMessageBox(IntPtr model, char* title, char* message, MessageBox.Button button, MessageBox.Image image, MessageBox.Result defaultResult)
        {
            var editor = current_;
            if (editor == null)
            {
                return defaultResult;
            }
            editor.Messages.Add(new string(title) + ": " + new string(message));
            return editor.MessageAnswer == MessageBox.Result.None ? defaultResult : editor.MessageAnswer;
        }
    }

    /// <summary>The UI thread's context, as the main window's view sets it: work posted to it waits for <see cref="Run"/>.</summary>
    public sealed class UiQueue : SynchronizationContext, IDisposable
    {
        private readonly System.Collections.Concurrent.ConcurrentQueue<Action> posted_ = new System.Collections.Concurrent.ConcurrentQueue<Action>();

        public UiQueue()
        {
            Context.UiContext = this;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            posted_.Enqueue(() => d(state));
        }

        public void Run()
        {
            Action work;
            while (posted_.TryDequeue(out work))
            {
                work();
            }
        }

        public void Dispose()
        {
            Context.UiContext = null;
        }
    }
}
