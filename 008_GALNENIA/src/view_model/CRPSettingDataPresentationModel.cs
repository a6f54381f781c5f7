/*
 * Holds one image's entry in the CRP and DRP settings list: whether CRP and DRP apply, whether the
 * DRP choice shows, its thumbnail and its DRP title. Each setter hands its field and static
 * callback slot to Set; the installers in NativeMethods fill those slots for every instance.
 * CRPSettingWindowPresentationModel.SetDRPSetting reads IsDRP from each entry to pick which images
 * print with DRP.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.CRPSettingDataPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class CRPSettingDataPresentationModel : ObjectPresentationModel
    {
        internal static IntPtr canDRPChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr drpTitleChangedCallback_;
        internal static IntPtr isCRPChangedCallback_;
        internal static IntPtr isDRPChangedCallback_;
        internal static IntPtr thumbnailChangedCallback_;

        private bool isCRP_;
        private bool isDRP_;
        /// <summary>
        /// Starts at 1, Hidden, where most visibility fields in these models start at 2, Collapsed;
        /// the DRP choice keeps its space until it is set.
        /// </summary>
        private int canDRP_ = 1;
        private object thumbnail_;
        private string drpTitle_;

        /// <summary>
        /// IsCRP and IsDRP are stored apart; nothing here keeps both from being true at once.
        /// </summary>
        public bool IsCRP
        {
            get { return isCRP_; }
            set { Set(ref isCRP_, value, isCRPChangedCallback_); }
        }

        public bool IsDRP
        {
            get { return isDRP_; }
            set { Set(ref isDRP_, value, isDRPChangedCallback_); }
        }

        /// <summary>A WPF Visibility value (0 Visible, 1 Hidden, 2 Collapsed).</summary>
        public int CanDRP
        {
            get { return canDRP_; }
            set { Set(ref canDRP_, value, canDRPChangedCallback_); }
        }

        /// <summary>The image the view shows (a BitmapSource); null while there is none.</summary>
        public object Thumbnail
        {
            // Typed object, so Set takes any value without a type check.
            get { return thumbnail_; }
            set { Set(ref thumbnail_, value, thumbnailChangedCallback_); }
        }

        public string DrpTitle
        {
            get { return drpTitle_; }
            set { Set(ref drpTitle_, value, drpTitleChangedCallback_); }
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
    internal static partial class NativeMethods
    {
        /// <summary>
        /// Each installer stores the pointer as an IntPtr; installing again replaces it for every
        /// entry. This one feeds the CanDRP setter.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_install_crp_setting_data_can_drp_changed_callback(void* callback)
        {
            galnenia.view_model.CRPSettingDataPresentationModel.canDRPChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the slot that ConstructedSlot returns.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_install_crp_setting_data_constructed_callback(void* callback)
        {
            galnenia.view_model.CRPSettingDataPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The crp_changed installer fills the IsCRP slot, and drp_changed, two below, fills the
        /// IsDRP slot.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_install_crp_setting_data_crp_changed_callback(void* callback)
        {
            galnenia.view_model.CRPSettingDataPresentationModel.isCRPChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_install_crp_setting_data_destructing_callback(void* callback)
        {
            galnenia.view_model.CRPSettingDataPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void uint_uint_LinkPrimitive_install_crp_setting_data_drp_changed_callback(void* callback)
        {
            galnenia.view_model.CRPSettingDataPresentationModel.isDRPChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the DrpTitle slot; drp_title and drp are separate installers.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_install_crp_setting_data_drp_title_changed_callback(void* callback)
        {
            galnenia.view_model.CRPSettingDataPresentationModel.drpTitleChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Fills the Thumbnail setter's slot.
        /// </summary>
        internal static unsafe void uint_uint_LinkPrimitive_install_crp_setting_data_thumbnail_changed_callback(void* callback)
        {
            galnenia.view_model.CRPSettingDataPresentationModel.thumbnailChangedCallback_ = (IntPtr)callback;
        }
    }
}
