using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PatternPrintWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PatternPrintWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr printConfirmWindowChangedCallback_;
        internal static IntPtr printProgressWindowChangedCallback_;
        internal static IntPtr patternImageDraws_mmChangedCallback_;
        internal static IntPtr patternTextDraws_mmChangedCallback_;
        internal static IntPtr auxiliaryDraws_gunitChangedCallback_;
        internal static IntPtr affine_MtoVChangedCallback_;
        internal static IntPtr patternPrintSettingsPanelChangedCallback_;
        internal static IntPtr colorSettingsPanelChangedCallback_;
        internal static IntPtr drawArea_gunitChangedCallback_;
        internal static IntPtr displayArea_gunitChangedCallback_;
        internal static IntPtr isLoadingChangedCallback_;
        internal static IntPtr taskStateChangedCallback_;

        private PrintConfirmWindowPresentationModel printConfirmWindow_;
        private PrintProgressWindowPresentationModel printProgressWindow_;
        private System.Collections.Generic.List<PatternImageDrawPresentationModel> patternImageDraws_mm_ = new System.Collections.Generic.List<PatternImageDrawPresentationModel>();
        private System.Collections.Generic.List<PatternTextDrawPresentationModel> patternTextDraws_mm_ = new System.Collections.Generic.List<PatternTextDrawPresentationModel>();
        private System.Collections.Generic.List<RectDrawDoublePresentationModel> auxiliaryDraws_gunit_ = new System.Collections.Generic.List<RectDrawDoublePresentationModel>();
        private AffineTransformPresentationModel affine_MtoV_;
        private PatternPrintSettingsPanelPresentationModel patternPrintSettingsPanel_;
        private ColorSettingsPanelUserControlPresentationModel colorSettingsPanel_;
        private RectDoublePresentationModel drawArea_gunit_;
        private RectDoublePresentationModel displayArea_gunit_;
        private bool isLoading_;
        private bool taskState_;

        public PatternPrintWindowPresentationModel()
        {
            Affine_MtoV = Construct(new AffineTransformPresentationModel());
            PatternPrintSettingsPanel = Construct(new PatternPrintSettingsPanelPresentationModel());
            ColorSettingsPanel = Construct(new ColorSettingsPanelUserControlPresentationModel());
            DrawArea_gunit = Construct(new RectDoublePresentationModel());
            DisplayArea_gunit = Construct(new RectDoublePresentationModel());
        }

        public PrintConfirmWindowPresentationModel PrintConfirmWindow
        {
            get { return printConfirmWindow_; }
            set { Set(ref printConfirmWindow_, value, printConfirmWindowChangedCallback_); }
        }

        public PrintProgressWindowPresentationModel PrintProgressWindow
        {
            get { return printProgressWindow_; }
            set { Set(ref printProgressWindow_, value, printProgressWindowChangedCallback_); }
        }

        public System.Collections.Generic.List<PatternImageDrawPresentationModel> PatternImageDraws_mm
        {
            get { return patternImageDraws_mm_; }
            set { Set(ref patternImageDraws_mm_, value, patternImageDraws_mmChangedCallback_); }
        }

        public System.Collections.Generic.List<PatternTextDrawPresentationModel> PatternTextDraws_mm
        {
            get { return patternTextDraws_mm_; }
            set { Set(ref patternTextDraws_mm_, value, patternTextDraws_mmChangedCallback_); }
        }

        public System.Collections.Generic.List<RectDrawDoublePresentationModel> AuxiliaryDraws_gunit
        {
            get { return auxiliaryDraws_gunit_; }
            set { Set(ref auxiliaryDraws_gunit_, value, auxiliaryDraws_gunitChangedCallback_); }
        }

        public AffineTransformPresentationModel Affine_MtoV
        {
            get { return affine_MtoV_; }
            set { Set(ref affine_MtoV_, value, affine_MtoVChangedCallback_); }
        }

        public PatternPrintSettingsPanelPresentationModel PatternPrintSettingsPanel
        {
            get { return patternPrintSettingsPanel_; }
            set { Set(ref patternPrintSettingsPanel_, value, patternPrintSettingsPanelChangedCallback_); }
        }

        public ColorSettingsPanelUserControlPresentationModel ColorSettingsPanel
        {
            get { return colorSettingsPanel_; }
            set { Set(ref colorSettingsPanel_, value, colorSettingsPanelChangedCallback_); }
        }

        public RectDoublePresentationModel DrawArea_gunit
        {
            get { return drawArea_gunit_; }
            set { Set(ref drawArea_gunit_, value, drawArea_gunitChangedCallback_); }
        }

        public RectDoublePresentationModel DisplayArea_gunit
        {
            get { return displayArea_gunit_; }
            set { Set(ref displayArea_gunit_, value, displayArea_gunitChangedCallback_); }
        }

        public bool IsLoading
        {
            get { return isLoading_; }
            set { Set(ref isLoading_, value, isLoadingChangedCallback_); }
        }

        public bool TaskState
        {
            get { return taskState_; }
            set { Set(ref taskState_, value, taskStateChangedCallback_); }
        }

        /// <summary>Makes the print confirm window's model; it is announced through its Constructed callback and PrintConfirmWindowChanged.</summary>
        public void OpenPrintConfirmWindow()
        {
            if (printConfirmWindow_ == null || printConfirmWindow_.IsClosed)
            {
                PrintConfirmWindow = Construct(new PrintConfirmWindowPresentationModel());
            }
        }

        /// <summary>Ends the print confirm window's model (its Destructing callback fires) and clears PrintConfirmWindow.</summary>
        public void ClosePrintConfirmWindow()
        {
            var window = printConfirmWindow_;
            if (window != null)
            {
                window.Destruct();
                PrintConfirmWindow = null;
            }
        }

        /// <summary>Makes the print progress window's model; it is announced through its Constructed callback and PrintProgressWindowChanged.</summary>
        public void OpenPrintProgressWindow()
        {
            if (printProgressWindow_ == null || printProgressWindow_.IsClosed)
            {
                PrintProgressWindow = Construct(new PrintProgressWindowPresentationModel());
            }
        }

        /// <summary>Ends the print progress window's model (its Destructing callback fires) and clears PrintProgressWindow.</summary>
        public void ClosePrintProgressWindow()
        {
            var window = printProgressWindow_;
            if (window != null)
            {
                window.Destruct();
                PrintProgressWindow = null;
            }
        }

        /// <summary>Prints the pattern sheet to the current printer.</summary>
        public void StartPrint()
        {
            PrintPattern();
        }

        /// <summary>Takes the chosen pattern's color settings (those edited in the window) into the image, then closes the window.</summary>
        public void Ok()
        {
            TakeChosenVariation();
            Cancel();
        }

        /// <summary>Closes the window through the color settings panel that opened it.</summary>
        public void Cancel()
        {
            var owner = Parent as ColorSettingsPanelUserControlPresentationModel;
            if (owner != null)
            {
                Destruct();
                owner.PatternPrintWindow = null;
            }
        }

        /// <summary>
        /// Sets TaskState to whether an image task of the window runs. The pattern images are made
        /// at once, so the window runs no image task.
        /// </summary>
        public void CheckTaskState()
        {
            TaskState = false;
        }

        /// <summary>
        /// Asks the window's image tasks to stop. The pattern images are made at once, so there is
        /// none to stop.
        /// </summary>
        public void CancelImageTask()
        {
        }

        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}
