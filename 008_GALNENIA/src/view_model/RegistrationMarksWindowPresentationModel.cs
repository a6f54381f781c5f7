/*
 * Backs the registration marks window. It exposes each marks setting as a property that the view
 * binds to. Every setter passes its value to the base class's Set along with a static slot, and
 * the link's install methods in GALNENIA.ViewModel.Windows write those slots. The other partial
 * fills the fields when the window is built and writes them into the document in Apply. Ok and
 * Cancel end the window through the parent area, and only Ok applies the edits.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.RegistrationMarksWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RegistrationMarksWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// There is one static slot per property plus a creation slot and a teardown slot. They are
        /// shared by every window instance and are IntPtr.Zero until installed.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr cornerMarksItemsChangedCallback_;
        internal static IntPtr cornerMarksTypesChangedCallback_;
        internal static IntPtr currentCornerMarksTypeIndexChangedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr isUsingCenterMarksChangedCallback_;
        internal static IntPtr isUsingCornerMarksChangedCallback_;
        internal static IntPtr isUsingInnerCornerMarksChangedCallback_;
        internal static IntPtr numberOfDecimalsChangedCallback_;
        internal static IntPtr offsetPositionMaximumStrChangedCallback_;
        internal static IntPtr offsetPositionMinimumStrChangedCallback_;
        internal static IntPtr offsetPositionRangeLabelChangedCallback_;
        internal static IntPtr offsetPositionStrChangedCallback_;
        internal static IntPtr offsetPositionUnitChangedCallback_;
        internal static IntPtr offsetPositionUnitStrChangedCallback_;
        internal static IntPtr usingInnerCornerMarksEnableChangedCallback_;

        /// <summary>
        /// These fields hold the window's working copy. The document changes only when Apply runs.
        /// </summary>
        private bool isUsingCornerMarks_;
        /// <summary>
        /// These initial empty lists are replaced by the constructor in the other partial, because
        /// field initializers run before the constructor body.
        /// </summary>
        private List<string> cornerMarksItems_ = new List<string>();
        private List<int> cornerMarksTypes_ = new List<int>();
        /// <summary>
        /// An index into both corner mark lists. It may be -1 when the document's type was not
        /// found.
        /// </summary>
        private int currentCornerMarksTypeIndex_;
        private bool isUsingInnerCornerMarks_;
        private bool usingInnerCornerMarksEnable_;
        private bool isUsingCenterMarks_;
        /// <summary>
        /// Holds the offset as the user typed it. It is parsed only in Apply.
        /// </summary>
        private string offsetPositionStr_;
        private int offsetPositionUnit_;
        private string offsetPositionUnitStr_;
        private string offsetPositionRangeLabel_;
        private string offsetPositionMinimumStr_;
        private string offsetPositionMaximumStr_;
        private int numberOfDecimals_;

        public bool IsUsingCornerMarks
        {
            get { return isUsingCornerMarks_; }
            set { Set(ref isUsingCornerMarks_, value, isUsingCornerMarksChangedCallback_); }
        }

        /// <summary>
        /// The getter returns the list object itself. Adding to it in place bypasses Set and its
        /// slot, so only assigning a new list goes through cornerMarksItemsChangedCallback_.
        /// </summary>
        public List<string> CornerMarksItems
        {
            get { return cornerMarksItems_; }
            set { Set(ref cornerMarksItems_, value, cornerMarksItemsChangedCallback_); }
        }

        /// <summary>
        /// Must keep the same order and length as CornerMarksItems, because one index selects from
        /// both.
        /// </summary>
        public List<int> CornerMarksTypes
        {
            get { return cornerMarksTypes_; }
            set { Set(ref cornerMarksTypes_, value, cornerMarksTypesChangedCallback_); }
        }

        /// <summary>
        /// Any int is accepted here. Apply ignores values outside the types list.
        /// </summary>
        public int CurrentCornerMarksTypeIndex
        {
            get { return currentCornerMarksTypeIndex_; }
            set { Set(ref currentCornerMarksTypeIndex_, value, currentCornerMarksTypeIndexChangedCallback_); }
        }

        public bool IsUsingInnerCornerMarks
        {
            get { return isUsingInnerCornerMarks_; }
            set { Set(ref isUsingInnerCornerMarks_, value, isUsingInnerCornerMarksChangedCallback_); }
        }

        /// <summary>
        /// Only stored and announced here. Nothing in this class changes it after the constructor
        /// sets it to true.
        /// </summary>
        public bool UsingInnerCornerMarksEnable
        {
            get { return usingInnerCornerMarksEnable_; }
            set { Set(ref usingInnerCornerMarksEnable_, value, usingInnerCornerMarksEnableChangedCallback_); }
        }

        public bool IsUsingCenterMarks
        {
            get { return isUsingCenterMarks_; }
            set { Set(ref isUsingCenterMarks_, value, isUsingCenterMarksChangedCallback_); }
        }

        /// <summary>
        /// Holds unchecked text. A value that does not parse is caught only when Ok runs Apply.
        /// </summary>
        public string OffsetPositionStr
        {
            get { return offsetPositionStr_; }
            set { Set(ref offsetPositionStr_, value, offsetPositionStrChangedCallback_); }
        }

        /// <summary>
        /// An int taken from the unit's Type when the window was built.
        /// </summary>
        public int OffsetPositionUnit
        {
            get { return offsetPositionUnit_; }
            set { Set(ref offsetPositionUnit_, value, offsetPositionUnitChangedCallback_); }
        }

        public string OffsetPositionUnitStr
        {
            get { return offsetPositionUnitStr_; }
            set { Set(ref offsetPositionUnitStr_, value, offsetPositionUnitStrChangedCallback_); }
        }

        public string OffsetPositionRangeLabel
        {
            get { return offsetPositionRangeLabel_; }
            set { Set(ref offsetPositionRangeLabel_, value, offsetPositionRangeLabelChangedCallback_); }
        }

        /// <summary>
        /// The minimum and maximum texts are formatted once from 0 and MaximumOffset_100mm. They
        /// are not recomputed if the unit changes.
        /// </summary>
        public string OffsetPositionMinimumStr
        {
            get { return offsetPositionMinimumStr_; }
            set { Set(ref offsetPositionMinimumStr_, value, offsetPositionMinimumStrChangedCallback_); }
        }

        public string OffsetPositionMaximumStr
        {
            get { return offsetPositionMaximumStr_; }
            set { Set(ref offsetPositionMaximumStr_, value, offsetPositionMaximumStrChangedCallback_); }
        }

        /// <summary>
        /// Copied from the unit's Decimals, cast to int.
        /// </summary>
        public int NumberOfDecimals
        {
            get { return numberOfDecimals_; }
            set { Set(ref numberOfDecimals_, value, numberOfDecimalsChangedCallback_); }
        }

        /// <summary>Applies the marks settings and closes the window through the layout settings area that opened it.</summary>
        public void Ok()
        {
            // Apply runs first so the document holds the new settings before the parent closes the
            // window.
            Apply();
            Close();
        }

        /// <summary>Closes the window through the layout settings area that opened it.</summary>
        public void Cancel()
        {
            // Skips Apply, so nothing typed or chosen in the window reaches the document.
            Close();
        }

        private void Close()
        {
            // Uses as rather than a cast. If Parent is some other type or null, the window simply
            // stays open and nothing is thrown.
            var owner = Parent as LayoutSettingsAreaPresentationModel;
            if (owner != null)
            {
                owner.CloseRegistrationMarksWindow();
            }
        }

        /// <summary>
        /// Gives the base class this window type's own creation slot.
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
    partial class RegistrationMarksWindowPresentationModelLink
    {
        /// <summary>
        /// Casts the raw pointer to IntPtr and stores it in one static slot, replacing any earlier
        /// install for every window instance.
        /// </summary>
        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Each remaining installer writes a single property's changed slot in the same way.
        /// </summary>
        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallCornerMarksItemsChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.cornerMarksItemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallCornerMarksTypesChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.cornerMarksTypesChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallCurrentCornerMarksTypeIndexChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.currentCornerMarksTypeIndexChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallIsUsingCenterMarksChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.isUsingCenterMarksChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallIsUsingCornerMarksChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.isUsingCornerMarksChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallIsUsingInnerCornerMarksChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.isUsingInnerCornerMarksChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallNumberOfDecimalsChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.numberOfDecimalsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionMaximumStrChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionMaximumStrChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionMinimumStrChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionMinimumStrChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionRangeLabelChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionRangeLabelChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionStrChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionStrChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionUnitChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionUnitChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionUnitStrChangedDelegate(void* callback)
        {
            galnenia.view_model.RegistrationMarksWindowPresentationModel.offsetPositionUnitStrChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void RegistrationMarksWindowPresentationModelLink_InstallUsingInnerCornerMarksEnableChangedDelegate(void* callback)
        {
            // This is the last installer. It fills the slot that UsingInnerCornerMarksEnable's
            // setter passes to Set.
            galnenia.view_model.RegistrationMarksWindowPresentationModel.usingInnerCornerMarksEnableChangedCallback_ = (IntPtr)callback;
        }
    }
}
