/*
 * Holds one tone curve channel's id, name, anchor points and selected index, each setter passing
 * its new value to Set with the matching static callback slot. The slots are static and filled by
 * the numbered installers in GlobalMethods, each storing the raw pointer it is given, so one
 * installed callback serves every channel.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.ToneCurveChannelPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class ToneCurveChannelPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Each slot stays IntPtr.Zero until its installer stores a pointer.
        /// </summary>
        internal static IntPtr anchorsChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr idChangedCallback_;
        internal static IntPtr nameChangedCallback_;
        internal static IntPtr selectedIndexChangedCallback_;

        private int id_;
        private string name_;
        /// <summary>
        /// Starts empty rather than null; changing the list returned by Anchors in place bypasses
        /// the setter, so no anchors callback reaches Set unless a new list is assigned.
        /// </summary>
        private List<PointPresentationModel> anchors_ = new List<PointPresentationModel>();
        private int selectedIndex_;

        public int Id
        {
            get { return id_; }
            set { Set(ref id_, value, idChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        public List<PointPresentationModel> Anchors
        {
            get { return anchors_; }
            set { Set(ref anchors_, value, anchorsChangedCallback_); }
        }

        /// <summary>
        /// The setter accepts any int; nothing here ties SelectedIndex to the number of Anchors.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex_; }
            set { Set(ref selectedIndex_, value, selectedIndexChangedCallback_); }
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
    internal static partial class GlobalMethods
    {
        /// <summary>
        /// The suffixes map to slots in this order: none to constructed, 0 to destructing, 1 to id,
        /// 2 to name, 3 to anchors and 4 to selected index; renumbering them changes which slot a
        /// given installer fills.
        /// </summary>
        internal static unsafe void ToneCurveChannelPresentationModelLink(void* callback)
        {
            galnenia.view_model.ToneCurveChannelPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ToneCurveChannelPresentationModelLink_0(void* callback)
        {
            galnenia.view_model.ToneCurveChannelPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ToneCurveChannelPresentationModelLink_1(void* callback)
        {
            galnenia.view_model.ToneCurveChannelPresentationModel.idChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ToneCurveChannelPresentationModelLink_2(void* callback)
        {
            galnenia.view_model.ToneCurveChannelPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ToneCurveChannelPresentationModelLink_3(void* callback)
        {
            galnenia.view_model.ToneCurveChannelPresentationModel.anchorsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ToneCurveChannelPresentationModelLink_4(void* callback)
        {
            galnenia.view_model.ToneCurveChannelPresentationModel.selectedIndexChangedCallback_ = (IntPtr)callback;
        }
    }
}
