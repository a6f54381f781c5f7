/*
 * Models a margin as four length models, Left, Top, Right and Bottom. The constructor creates them
 * with Construct and writes them through their setters, so even the first write passes Set the
 * changed-callback slot for that side. Its six static IntPtr slots are shared by all instances.
 * The Module1 installers prefixed with MarginLength100mmPresentationModelLink_ fill them, each
 * casting the raw pointer and overwriting one slot. ConstructedSlot and DestructingSlot expose the
 * lifecycle slots to the base type. A setter reads its slot at write time, so callbacks installed
 * after an instance is built apply only to later writes.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.MarginLength100mmPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class MarginLength100mmPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr bottomChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr leftChangedCallback_;
        internal static IntPtr rightChangedCallback_;
        internal static IntPtr topChangedCallback_;

        /// <summary>
        /// Each side refers to its own Length100mmPresentationModel; replacing a side swaps the
        /// whole object rather than changing a length inside it.
        /// </summary>
        private Length100mmPresentationModel left_;
        private Length100mmPresentationModel top_;
        private Length100mmPresentationModel right_;
        private Length100mmPresentationModel bottom_;

        public MarginLength100mmPresentationModel()
        {
            // Writing through the property instead of the field sends even the initial values
            // through Set, with leftChangedCallback_ and the slots for the other three sides.
            Left = Construct(new Length100mmPresentationModel());
            Top = Construct(new Length100mmPresentationModel());
            Right = Construct(new Length100mmPresentationModel());
            Bottom = Construct(new Length100mmPresentationModel());
        }

        public Length100mmPresentationModel Left
        {
            get { return left_; }
            // Assigning another object to Left passes leftChangedCallback_; changes made inside
            // the current length object do not go through this setter.
            set { Set(ref left_, value, leftChangedCallback_); }
        }

        public Length100mmPresentationModel Top
        {
            get { return top_; }
            set { Set(ref top_, value, topChangedCallback_); }
        }

        public Length100mmPresentationModel Right
        {
            get { return right_; }
            set { Set(ref right_, value, rightChangedCallback_); }
        }

        public Length100mmPresentationModel Bottom
        {
            get { return bottom_; }
            set { Set(ref bottom_, value, bottomChangedCallback_); }
        }

        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// The destructing slot for the base type, returned as currently installed.
        /// </summary>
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
        internal static unsafe void MarginLength100mmPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.MarginLength100mmPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginLength100mmPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.MarginLength100mmPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Only stores the pointer; the installer does not call it.
        /// </summary>
        internal static unsafe void MarginLength100mmPresentationModelLink_InstallLeftChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginLength100mmPresentationModel.leftChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginLength100mmPresentationModelLink_InstallTopChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginLength100mmPresentationModel.topChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginLength100mmPresentationModelLink_InstallRightChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginLength100mmPresentationModel.rightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginLength100mmPresentationModelLink_InstallBottomChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginLength100mmPresentationModel.bottomChangedCallback_ = (IntPtr)callback;
        }
    }
}
