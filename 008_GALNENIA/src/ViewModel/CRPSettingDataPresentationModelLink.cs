/*
 * Links one native setting-data presentation model to WPF binding. Instances read and write its
 * flags and title, and read its visibility and thumbnail, through the model the base link
 * resolves. The static Install methods register managed callbacks with native code. Each one
 * stores its delegate in a static field before taking the function pointer, because a pointer from
 * Marshal.GetFunctionPointerForDelegate stays valid only while its delegate is reachable. Each
 * Install method touches only its own field, so they can be called in any order.
 */
using System;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Runtime.InteropServices;
using NativeLayouts;

namespace GALNENIA.ViewModel
{
    public class CRPSettingDataPresentationModelLink : ObjectPresentationModelLink
    {
        public CRPSettingDataPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        { }

        /// <summary>
        /// Storing first keeps the delegate reachable from the static field. A later call replaces
        /// it, and the native install function is then given the new pointer.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_install_crp_setting_data_constructed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_install_crp_setting_data_destructing_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallIsCRPChangedDelegate(CallbackDelegate @delegate)
        {
            isCRPChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_install_crp_setting_data_crp_changed_callback(actualDelegate.ToPointer());
            }
        }

        /// <summary>
        /// Follows the same store, convert and register steps as the methods above, for the
        /// DRP-changed registration.
        /// </summary>
        public static void InstallIsDRPChangedDelegate(CallbackDelegate @delegate)
        {
            isDRPChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_install_crp_setting_data_drp_changed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallCanDRPChangedDelegate(CallbackDelegate @delegate)
        {
            canDRPChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_install_crp_setting_data_can_drp_changed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallThumbnailChangedDelegate(CallbackDelegate @delegate)
        {
            thumbnailChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_install_crp_setting_data_thumbnail_changed_callback(actualDelegate.ToPointer());
            }
        }

        /// <summary>DRP名Change時のデリゲート登録</summary>
        public static void InstallDrpTitleChangedDelegate(CallbackDelegate @delegate)
        {
            drpTitleChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_install_crp_setting_data_drp_title_changed_callback(actualDelegate.ToPointer());
            }
        }

        /// <summary>
        /// These static fields hold the registered delegates alive for as long as the class is
        /// loaded, whatever callers do with their own references.
        /// </summary>
        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate isCRPChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate isDRPChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate canDRPChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate thumbnailChangedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate drpTitleChangedDelegate_;

        /// <summary>
        /// Calls ModelAs on every access, so the link caches no model and each property below reads
        /// the model at the moment of the call.
        /// </summary>
        private galnenia.view_model.CRPSettingDataPresentationModel CRPSettingDataModel
        {
            get { return ModelAs<galnenia.view_model.CRPSettingDataPresentationModel>(); }
        }

        public bool IsCRP
        {
            get { return CRPSettingDataModel.IsCRP; }
            // The setter writes straight through to the native model. This class raises no change
            // event itself.
            set { CRPSettingDataModel.IsCRP = value; }
        }

        public bool IsDRP
        {
            get { return CRPSettingDataModel.IsDRP; }
            set { CRPSettingDataModel.IsDRP = value; }
        }

        public Visibility CanDRP
        {
            // The model's value is cast by number onto the WPF Visibility enum: 0 is Visible, 1 is
            // Hidden and 2 is Collapsed.
            get { return (Visibility)CRPSettingDataModel.CanDRP; }
        }

        public BitmapSource Thumbnail
        {
            // Each read converts the model's thumbnail again through the base's BitmapSourceOf.
            get { return BitmapSourceOf(CRPSettingDataModel.Thumbnail); }
        }

        public string DrpTitle
        {
            get { return CRPSettingDataModel.DrpTitle; }
            // Like IsCRP and IsDRP, the setter passes whatever string it gets to the model
            // unchanged.
            set { CRPSettingDataModel.DrpTitle = value; }
        }
    }
}
