/*
 * Forms a tree of named media types: each node has a Name and an Items list of further
 * MediaTypeDataPresentationModel nodes. Both properties pass their own static changed-callback
 * slot to Set. The four slots are filled by private installers inside
 * MediaTypeDataPresentationModelLink, so only that class can set them.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.MediaTypeDataPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class MediaTypeDataPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr itemsChangedCallback_;
        internal static IntPtr nameChangedCallback_;

        private string name_;
        /// <summary>
        /// Starts as an empty list, so Items is not null on a new node. Calling Add or Remove on
        /// the list bypasses the setter; only assigning a new list goes through Set with
        /// itemsChangedCallback_.
        /// </summary>
        private System.Collections.Generic.List<MediaTypeDataPresentationModel> items_ = new System.Collections.Generic.List<MediaTypeDataPresentationModel>();

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        public System.Collections.Generic.List<MediaTypeDataPresentationModel> Items
        {
            get { return items_; }
            // The list holds nodes of this same type, so a child can carry its own Items, and
            // every node in the tree shares the one static itemsChangedCallback_.
            set { Set(ref items_, value, itemsChangedCallback_); }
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

namespace GALNENIA.ViewModel
{
    partial class MediaTypeDataPresentationModelLink
    {
        /// <summary>
        /// Private to the link class; the cast stores the address unchanged in the shared slot.
        /// </summary>
        private static unsafe void InstallConstructedDelegateNative(void* callback)
        {
            galnenia.view_model.MediaTypeDataPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallDestructingDelegateNative(void* callback)
        {
            galnenia.view_model.MediaTypeDataPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallItemsChangedDelegateNative(void* callback)
        {
            galnenia.view_model.MediaTypeDataPresentationModel.itemsChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void InstallNameChangedDelegateNative(void* callback)
        {
            galnenia.view_model.MediaTypeDataPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }
    }
}
