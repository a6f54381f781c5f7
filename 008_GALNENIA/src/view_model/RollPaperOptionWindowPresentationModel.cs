/*
 * Keeps the roll paper option window's choices and sends them to the print settings area that is
 * its parent. The other part's WindowLoaded fills the options, the names and the current indexes
 * from that area and remembers the installed roll paper index; the view then changes the current
 * values through the properties. SetRollPaperOption hands the three current values back to the
 * area and then asks it to close the window, CancelRollPaperOption only closes, and
 * SetDefaultSetting resets the choices without closing. If the parent is not a print settings
 * area, nothing is applied and closing does nothing.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.RollPaperOptionWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RollPaperOptionWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// One static slot per event, shared by every window instance and replaced whenever its
        /// installer runs again.
        /// </summary>
        internal static IntPtr autoCuttingsChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr currentAutoCuttingIndexChangedCallback_;
        internal static IntPtr currentRollPaperIndexChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr installedRollPaperNameChangedCallback_;
        internal static IntPtr isNoSpacesTopButtonChangedCallback_;
        internal static IntPtr rollPaperOptionsChangedCallback_;

        private string installedRollPaperName_;
        private List<string> rollPaperOptions_ = new List<string>();
        /// <summary>
        /// An index into rollPaperOptions_; WindowLoaded may leave it out of range, for example -1,
        /// and then InstalledRollPaperName is null while the index stays as given.
        /// </summary>
        private int currentRollPaperIndex_;
        private List<string> autoCuttings_ = new List<string>();
        /// <summary>
        /// An index in the order of AutoCuttingKeys, where 0 is the first key.
        /// </summary>
        private int currentAutoCuttingIndex_;
        /// <summary>
        /// True asks for no spaces at top and bottom; false, the default, keeps them.
        /// </summary>
        private bool isNoSpacesTopButton_;

        public string InstalledRollPaperName
        {
            get { return installedRollPaperName_; }
            set { Set(ref installedRollPaperName_, value, installedRollPaperNameChangedCallback_); }
        }

        public List<string> RollPaperOptions
        {
            get { return rollPaperOptions_; }
            set { Set(ref rollPaperOptions_, value, rollPaperOptionsChangedCallback_); }
        }

        public int CurrentRollPaperIndex
        {
            get { return currentRollPaperIndex_; }
            set { Set(ref currentRollPaperIndex_, value, currentRollPaperIndexChangedCallback_); }
        }

        public List<string> AutoCuttings
        {
            get { return autoCuttings_; }
            set { Set(ref autoCuttings_, value, autoCuttingsChangedCallback_); }
        }

        public int CurrentAutoCuttingIndex
        {
            get { return currentAutoCuttingIndex_; }
            set { Set(ref currentAutoCuttingIndex_, value, currentAutoCuttingIndexChangedCallback_); }
        }

        public bool IsNoSpacesTopButton
        {
            get { return isNoSpacesTopButton_; }
            set { Set(ref isNoSpacesTopButton_, value, isNoSpacesTopButtonChangedCallback_); }
        }

        /// <summary>Applies the chosen roll paper width and options, then closes the window through the print settings area that opened it.</summary>
        public void SetRollPaperOption()
        {
            // The current fields are sent, not the values the area gave at load, so whatever the
            // view last set is what gets applied.
            var owner = Parent as PrintSettingsAreaPresentationModel;
            if (owner != null)
            {
                owner.SetRollPaperOption(currentRollPaperIndex_, currentAutoCuttingIndex_, isNoSpacesTopButton_);
            }
            // Close runs even when no area was found, but then it finds none either and does
            // nothing.
            Close();
        }

        /// <summary>Closes the window through the print settings area that opened it.</summary>
        public void CancelRollPaperOption()
        {
            Close();
        }

        /// <summary>Puts the window's choices back to the defaults: the installed roll paper, automatic cutting, spaces kept.</summary>
        public void SetDefaultSetting()
        {
            // installedRollPaperIndex_ is set only by WindowLoaded; if that returned early for
            // lack of an area, it is still 0 here.
            CurrentRollPaperIndex = installedRollPaperIndex_;
            // 0 selects the first entry of AutoCuttingKeys.
            CurrentAutoCuttingIndex = 0;
            IsNoSpacesTopButton = false;
        }

        /// <summary>
        /// Both the apply and the cancel paths end here; the area closes the window, not this
        /// model.
        /// </summary>
        private void Close()
        {
            var owner = Parent as PrintSettingsAreaPresentationModel;
            if (owner != null)
            {
                owner.CloseRollPaperOptionWindow();
            }
        }

        /// <summary>
        /// Returns the static slot as it stands at the call, so a later install takes effect.
        /// </summary>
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

namespace GALNENIA.ViewModel.Windows
{
    partial class RollPaperOptionWindowPresentationModelLink
    {
        /// <summary>
        /// Each installer stores the raw pointer as given, with no check; the order in which they
        /// run does not matter, since each fills a different slot.
        /// </summary>
        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallAutoCuttingsChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.autoCuttingsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallCurrentAutoCuttingIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.currentAutoCuttingIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallCurrentRollPaperIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.currentRollPaperIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallInstalledRollPaperNameChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.installedRollPaperNameChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallIsNoSpacesTopButtonChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.isNoSpacesTopButtonChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RollPaperOptionWindowPresentationModelLink_InstallRollPaperOptionsChangedDelegate(void* callback)
        {
            galnenia.view_model.RollPaperOptionWindowPresentationModel.rollPaperOptionsChangedCallback_ = (IntPtr)callback;
        }
    }
}
