/*
 * Describes a margin alignment entry by an integer Id, a Name and two flags saying whether the
 * image rectangle's left and top may change. Each property passes its own static changed-callback
 * slot to Set. Installers in Module1 fill the six slots by casting the incoming pointer to IntPtr.
 * The constructed and destructing slots reach the base type through ConstructedSlot and
 * DestructingSlot. No constructor is declared, so a new instance starts with Id 0, Name null and
 * both flags false until something sets them.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.MarginAlignmentPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class MarginAlignmentPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// There is one slot per event for the whole type; installers overwrite these in place, so
        /// they can be swapped while instances already exist.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr idChangedCallback_;
        internal static IntPtr isEnableChangeImageRectLeftChangedCallback_;
        internal static IntPtr isEnableChangeImageRectTopChangedCallback_;
        internal static IntPtr nameChangedCallback_;

        private int id_;
        /// <summary>
        /// Starts null, since neither an initializer nor a constructor sets it.
        /// </summary>
        private string name_;
        private bool isEnableChangeImageRectLeft_;
        private bool isEnableChangeImageRectTop_;

        public int Id
        {
            get { return id_; }
            // Set receives idChangedCallback_ as it is at this write, not as it was when the
            // instance was created.
            set { Set(ref id_, value, idChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        public bool IsEnableChangeImageRectLeft
        {
            get { return isEnableChangeImageRectLeft_; }
            // Left and top are separate flags, so allowing a change on one side says nothing about
            // the other.
            set { Set(ref isEnableChangeImageRectLeft_, value, isEnableChangeImageRectLeftChangedCallback_); }
        }

        public bool IsEnableChangeImageRectTop
        {
            get { return isEnableChangeImageRectTop_; }
            set { Set(ref isEnableChangeImageRectTop_, value, isEnableChangeImageRectTopChangedCallback_); }
        }

        protected override IntPtr ConstructedSlot
        {
            // Returns the static slot, so every instance reports the same constructed callback.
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
        /// <summary>
        /// Reachable only as an internal member of Module1; the explicit conversion keeps the
        /// pointer's address unchanged as an IntPtr.
        /// </summary>
        internal static unsafe void MarginAlignmentPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginAlignmentPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginAlignmentPresentationModelLink_InstallIdChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.idChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginAlignmentPresentationModelLink_InstallNameChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginAlignmentPresentationModelLink_InstallIsEnableChangeImageRectLeftChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.isEnableChangeImageRectLeftChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void MarginAlignmentPresentationModelLink_InstallIsEnableChangeImageRectTopChangedDelegate(void* callback)
        {
            galnenia.view_model.MarginAlignmentPresentationModel.isEnableChangeImageRectTopChangedCallback_ = (IntPtr)callback;
        }
    }
}
