/*
 * Keeps a margin as four int sides. Each property hands Set its backing field by reference
 * together with its own static changed-callback slot. The slots are shared by all instances and
 * set by the MarginPresentationModelLink_ installers in Module1, which overwrite them with the
 * incoming pointer. ConstructedSlot and DestructingSlot pass the lifecycle slots to the base type.
 * No constructor is declared, so all four sides start at 0.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.MarginPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class MarginPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr bottomChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr leftChangedCallback_;
        internal static IntPtr rightChangedCallback_;
        internal static IntPtr topChangedCallback_;

        /// <summary>
        /// Plain int values with no unit or range check here, so a negative number reaches Set as
        /// given.
        /// </summary>
        private int left_;
        private int top_;
        private int right_;
        private int bottom_;

        public int Left
        {
            get { return left_; }
            // Each side is a value rather than a child model, so the new number itself reaches
            // Set, not a reference to another object.
            set { Set(ref left_, value, leftChangedCallback_); }
        }

        public int Top
        {
            get { return top_; }
            set { Set(ref top_, value, topChangedCallback_); }
        }

        public int Right
        {
            get { return right_; }
            set { Set(ref right_, value, rightChangedCallback_); }
        }

        public int Bottom
        {
            get { return bottom_; }
            set { Set(ref bottom_, value, bottomChangedCallback_); }
        }

        protected override IntPtr ConstructedSlot
        {
            // Read fresh on each access, so an installer that runs after construction is still
            // seen here.
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class Module1
    {
        internal static unsafe void MarginPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            // The last call wins, and an earlier pointer is discarded without notice.
            galnenia.view_model.MarginPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.MarginPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginPresentationModelLink_InstallLeftChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginPresentationModel.leftChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginPresentationModelLink_InstallTopChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginPresentationModel.topChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginPresentationModelLink_InstallRightChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginPresentationModel.rightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginPresentationModelLink_InstallBottomChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginPresentationModel.bottomChangedCallback_ = (IntPtr)callback;
        }
    }
}
