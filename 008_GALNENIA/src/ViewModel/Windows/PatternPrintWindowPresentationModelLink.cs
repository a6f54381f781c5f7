/*
 * Binds the pattern print window's presentation model to managed callers. The static Install
 * methods each root a callback in a static field and store its function pointer in a matching
 * static field of PatternPrintWindowPresentationModel. Instance members fetch the typed model
 * through PatternPrintWindowModel and forward to it: drawing lists are copied into new link
 * collections on each read, single objects are wrapped with LinkOf, and print, task and dialog
 * commands pass straight through. Only the two sub-window properties accept writes.
 */
namespace GALNENIA.ViewModel.Windows
{
    using System;
    using System.Collections.ObjectModel;
    using System.Runtime.InteropServices;

    using galnenia.view_model;

    /// <summary>
    /// Link for the pattern print window. Every callback is static and shared by all instances of
    /// this window type.
    /// </summary>
    public class PatternPrintWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// The fields keep each delegate reachable so the function pointer handed to the model
        /// stays valid.
        /// </summary>
        private static CallbackDelegate constructedDelegate_ = null;
        /// <summary>
        /// The explicit null initializers match the default value of static reference fields, so
        /// each field is simply null before installation.
        /// </summary>
        private static CallbackDelegate destructingDelegate_ = null;
        private static CallbackDelegate printConfirmWindowChangedDelegate_ = null;
        private static CallbackDelegate printProgressWindowChangedDelegate_ = null;
        private static CallbackDelegate patternImageDraws_mmChangedDelegate_ = null;
        private static CallbackDelegate patternTextDraws_mmChangedDelegate_ = null;
        private static CallbackDelegate auxiliaryDraws_gunitChangedDelegate_ = null;
        private static CallbackDelegate affine_MtoVChangedDelegate_ = null;
        private static CallbackDelegate patternPrintSettingsPanelChangedDelegate_ = null;
        private static CallbackDelegate colorSettingsPanelChangedDelegate_ = null;
        private static CallbackDelegate drawArea_gunitChangedDelegate_ = null;
        private static CallbackDelegate displayArea_gunitChangedDelegate_ = null;
        private static CallbackDelegate isLoadingChangedDelegate_ = null;
        private static CallbackDelegate taskStateChangedDelegate_ = null;

        /// <summary>
        /// The handle goes only to the base class. Nothing here reads the static callback fields,
        /// which are set independently through the Install methods.
        /// </summary>
        public PatternPrintWindowPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // The delegate is stored before its pointer reaches the model, so it is already rooted
            // when the model field can first be read.
            constructedDelegate_ = @delegate;
            // Unlike the custom print-quality link, the pointer stays an IntPtr and is written to
            // a model field rather than passed to a NativeModule setter. A null delegate makes
            // this call throw ArgumentNullException after the field above was set to null, leaving
            // the model's previous pointer in place.
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            PatternPrintWindowPresentationModel.constructedCallback_ = ptr;
        }

        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            // Reinstalling replaces both the rooting field and the model's pointer, and the
            // earlier delegate then loses its root in this class.
            destructingDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            PatternPrintWindowPresentationModel.destructingCallback_ = ptr;
        }

        public static unsafe void InstallPrintConfirmWindowChangedDelegate(CallbackDelegate @delegate)
        {
            printConfirmWindowChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            // The sub-window installers follow the same store-then-publish order. Each writes a
            // different model field, so installing one never affects another.
            PatternPrintWindowPresentationModel.printConfirmWindowChangedCallback_ = ptr;
        }

        public static unsafe void InstallPrintProgressWindowChangedDelegate(CallbackDelegate @delegate)
        {
            printProgressWindowChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            PatternPrintWindowPresentationModel.printProgressWindowChangedCallback_ = ptr;
        }

        public static unsafe void InstallPatternImageDraws_mmChangedDelegate(CallbackDelegate @delegate)
        {
            patternImageDraws_mmChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            // The _mm and _gunit suffixes match the model's field names exactly. The installer
            // name, rooting field and model field must change together.
            PatternPrintWindowPresentationModel.patternImageDraws_mmChangedCallback_ = ptr;
        }

        public static unsafe void InstallPatternTextDraws_mmChangedDelegate(CallbackDelegate @delegate)
        {
            patternTextDraws_mmChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            PatternPrintWindowPresentationModel.patternTextDraws_mmChangedCallback_ = ptr;
        }

        public static unsafe void InstallAuxiliaryDraws_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            auxiliaryDraws_gunitChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            PatternPrintWindowPresentationModel.auxiliaryDraws_gunitChangedCallback_ = ptr;
        }

        public static unsafe void InstallAffine_MtoVChangedDelegate(CallbackDelegate @delegate)
        {
            affine_MtoVChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            PatternPrintWindowPresentationModel.affine_MtoVChangedCallback_ = ptr;
        }

        public static unsafe void InstallPatternPrintSettingsPanelChangedDelegate(CallbackDelegate @delegate)
        {
            patternPrintSettingsPanelChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            PatternPrintWindowPresentationModel.patternPrintSettingsPanelChangedCallback_ = ptr;
        }

        public static unsafe void InstallColorSettingsPanelChangedDelegate(CallbackDelegate @delegate)
        {
            colorSettingsPanelChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            PatternPrintWindowPresentationModel.colorSettingsPanelChangedCallback_ = ptr;
        }

        public static unsafe void InstallDrawArea_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            drawArea_gunitChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            PatternPrintWindowPresentationModel.drawArea_gunitChangedCallback_ = ptr;
        }

        public static unsafe void InstallDisplayArea_gunitChangedDelegate(CallbackDelegate @delegate)
        {
            displayArea_gunitChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            PatternPrintWindowPresentationModel.displayArea_gunitChangedCallback_ = ptr;
        }

        public static unsafe void InstallIsLoadingChangedDelegate(CallbackDelegate @delegate)
        {
            isLoadingChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            // The loading and task-state installers complete the set of fourteen rooted callbacks.
            // Each has exactly one field here and one in the model.
            PatternPrintWindowPresentationModel.isLoadingChangedCallback_ = ptr;
        }

        public static unsafe void InstallTaskStateChangedDelegate(CallbackDelegate @delegate)
        {
            taskStateChangedDelegate_ = @delegate;
            IntPtr ptr = Marshal.GetFunctionPointerForDelegate(@delegate);
            PatternPrintWindowPresentationModel.taskStateChangedCallback_ = ptr;
        }

        private PatternPrintWindowPresentationModel PatternPrintWindowModel
        {
            // ModelAs is called on every access; no typed model is cached in this link.
            get { return ModelAs<PatternPrintWindowPresentationModel>(); }
        }

        public PrintConfirmWindowPresentationModelLink PrintConfirmWindow
        {
            get { return LinkOf<PrintConfirmWindowPresentationModelLink>(PatternPrintWindowModel.PrintConfirmWindow); }
            // One of only two writable properties: the assigned link is unwrapped through ModelOf
            // and stored in the model, mirroring the getter's LinkOf.
            set { PatternPrintWindowModel.PrintConfirmWindow = ModelOf<PrintConfirmWindowPresentationModel>(value); }
        }

        public PrintProgressWindowPresentationModelLink PrintProgressWindow
        {
            get { return LinkOf<PrintProgressWindowPresentationModelLink>(PatternPrintWindowModel.PrintProgressWindow); }
            set { PatternPrintWindowModel.PrintProgressWindow = ModelOf<PrintProgressWindowPresentationModel>(value); }
        }

        public ObservableCollection<PatternImageDrawPresentationModelLink> PatternImageDraws_mm
        {
            get
            {
                // Each read copies the model's list into a new collection, wrapping every element
                // with LinkOf, so the result is a snapshot. With no setter, the view cannot
                // replace the list.
                var links = new ObservableCollection<PatternImageDrawPresentationModelLink>();
                foreach (var item in PatternPrintWindowModel.PatternImageDraws_mm)
                {
                    links.Add(LinkOf<PatternImageDrawPresentationModelLink>(item));
                }
                return links;
            }
        }

        public ObservableCollection<PatternTextDrawPresentationModelLink> PatternTextDraws_mm
        {
            get
            {
                // Same snapshot copy for the text draws; an empty model list yields an empty
                // collection.
                var links = new ObservableCollection<PatternTextDrawPresentationModelLink>();
                foreach (var item in PatternPrintWindowModel.PatternTextDraws_mm)
                {
                    links.Add(LinkOf<PatternTextDrawPresentationModelLink>(item));
                }
                return links;
            }
        }

        public ObservableCollection<RectDrawDoublePresentationModelLink> AuxiliaryDraws_gunit
        {
            get
            {
                // Auxiliary draws are wrapped as RectDrawDoublePresentationModelLink, a different
                // link type from the pattern draws, but they are copied the same way.
                var links = new ObservableCollection<RectDrawDoublePresentationModelLink>();
                foreach (var item in PatternPrintWindowModel.AuxiliaryDraws_gunit)
                {
                    links.Add(LinkOf<RectDrawDoublePresentationModelLink>(item));
                }
                return links;
            }
        }

        public AffineTransformPresentationModelLink Affine_MtoV
        {
            // A single object, wrapped through LinkOf on each read and never written back from
            // here.
            get { return LinkOf<AffineTransformPresentationModelLink>(PatternPrintWindowModel.Affine_MtoV); }
        }

        public GALNENIA.ViewModel.UserControls.PatternPrintSettingsPanelPresentationModelLink PatternPrintSettingsPanel
        {
            // The settings panel links come from GALNENIA.ViewModel.UserControls and are read-only
            // here. The main window link, by contrast, also lets its color panel be set.
            get { return LinkOf<GALNENIA.ViewModel.UserControls.PatternPrintSettingsPanelPresentationModelLink>(PatternPrintWindowModel.PatternPrintSettingsPanel); }
        }

        public GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink ColorSettingsPanel
        {
            get { return LinkOf<GALNENIA.ViewModel.UserControls.ColorSettingsPanelUserControlPresentationModelLink>(PatternPrintWindowModel.ColorSettingsPanel); }
        }

        public RectDoublePresentationModelLink DrawArea_gunit
        {
            // The draw area and display area are both wrapped as RectDoublePresentationModelLink
            // from separate model properties, and this link does not relate one to the other.
            get { return LinkOf<RectDoublePresentationModelLink>(PatternPrintWindowModel.DrawArea_gunit); }
        }

        public RectDoublePresentationModelLink DisplayArea_gunit
        {
            get { return LinkOf<RectDoublePresentationModelLink>(PatternPrintWindowModel.DisplayArea_gunit); }
        }

        public bool IsLoading
        {
            // IsLoading and TaskState are read straight from the model with no caching, so each
            // read reflects the model at that moment.
            get { return PatternPrintWindowModel.IsLoading; }
        }

        public bool TaskState
        {
            get { return PatternPrintWindowModel.TaskState; }
        }

        public void StartPrint()
        {
            // StartPrint forwards without checking IsLoading or TaskState.
            PatternPrintWindowModel.StartPrint();
        }

        public void Ok()
        {
            PatternPrintWindowModel.Ok();
        }

        public void CancelImageTask()
        {
            // CancelImageTask forwards without reading TaskState or IsLoading first.
            PatternPrintWindowModel.CancelImageTask();
        }

        public void CheckTaskState()
        {
            PatternPrintWindowModel.CheckTaskState();
        }

        public void OpenPrintConfirmWindow()
        {
            PatternPrintWindowModel.OpenPrintConfirmWindow();
        }

        public void OpenPrintProgressWindow()
        {
            PatternPrintWindowModel.OpenPrintProgressWindow();
        }

        public void Cancel()
        {
            // Ok and Cancel are separate model calls, and neither reads the window's state in this
            // link before forwarding.
            PatternPrintWindowModel.Cancel();
        }
    }
}
