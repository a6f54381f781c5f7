/*
 * Links one item of the media type selection window to its model. Eight static callbacks are
 * installed by storing each delegate and passing its function pointer to a GlobalMethods entry.
 * These are constructed, destructing, and six property changes for input bin name, media type
 * name, enabled flag, roll paper name, and roll paper name visibility and enabled flags.
 * Constructed uses the unsuffixed entry, and _0 through _6 follow the field order. The properties
 * forward to the typed model. Roll paper name visibility is converted between the model's int and
 * the WPF Visibility enum.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using System.Windows;

namespace GALNENIA.ViewModel
{
    public class SelectMediaTypeWindowItemPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Static fields keep each installed delegate reachable, which its function pointer needs.
        /// There is one set for all items, not one per item.
        /// </summary>
        static private ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate inputBinNameChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate mediaTypeNameChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate isEnabledChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate rollPaperNameChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate isVisibleRollPaperNameChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate isEnabledRollPaperNameChangedDelegate_;

        /// <summary>
        /// Each item wraps its own model pointer through the base. Only the callbacks are shared.
        /// </summary>
        public SelectMediaTypeWindowItemPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            constructedDelegate_ = del;
            // For a null delegate, GetFunctionPointerForDelegate throws ArgumentNullException, and
            // the field is left null.
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(constructedDelegate_);
            unsafe
            {
                // ToPointer returns a void*, hence the unsafe block.
                GlobalMethods.SelectMediaTypeWindowItemPresentationModelLink(funcPtr.ToPointer());
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            destructingDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(destructingDelegate_);
            unsafe
            {
                GlobalMethods.SelectMediaTypeWindowItemPresentationModelLink_0(funcPtr.ToPointer());
            }
        }
        public static void InstallInputBinNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            inputBinNameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(inputBinNameChangedDelegate_);
            unsafe
            {
                // Suffixes follow field order, not property order. InputBinName gets _1 and
                // MediaTypeName _2, even though the properties below list MediaTypeName first.
                GlobalMethods.SelectMediaTypeWindowItemPresentationModelLink_1(funcPtr.ToPointer());
            }
        }
        public static void InstallMediaTypeNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            mediaTypeNameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(mediaTypeNameChangedDelegate_);
            unsafe
            {
                GlobalMethods.SelectMediaTypeWindowItemPresentationModelLink_2(funcPtr.ToPointer());
            }
        }
        public static void InstallIsEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            isEnabledChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(isEnabledChangedDelegate_);
            unsafe
            {
                GlobalMethods.SelectMediaTypeWindowItemPresentationModelLink_3(funcPtr.ToPointer());
            }
        }
        public static void InstallRollPaperNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            rollPaperNameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(rollPaperNameChangedDelegate_);
            unsafe
            {
                GlobalMethods.SelectMediaTypeWindowItemPresentationModelLink_4(funcPtr.ToPointer());
            }
        }
        public static void InstallIsVisibleRollPaperNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            isVisibleRollPaperNameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(isVisibleRollPaperNameChangedDelegate_);
            unsafe
            {
                // Visibility of the roll paper name comes before its enabled flag in the field
                // list, so they use _5 and _6 respectively.
                GlobalMethods.SelectMediaTypeWindowItemPresentationModelLink_5(funcPtr.ToPointer());
            }
        }
        public static void InstallIsEnabledRollPaperNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            isEnabledRollPaperNameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(isEnabledRollPaperNameChangedDelegate_);
            unsafe
            {
                // Installing again for the same event overwrites the field, and only the newest
                // delegate stays referenced here.
                GlobalMethods.SelectMediaTypeWindowItemPresentationModelLink_6(funcPtr.ToPointer());
            }
        }

        /// <summary>
        /// Fetches the typed model through the base ModelAs on every access, so each property works
        /// on whatever model the base currently holds.
        /// </summary>
        private SelectMediaTypeWindowItemPresentationModel SelectMediaTypeWindowItemModel
        {
            get { return ModelAs<SelectMediaTypeWindowItemPresentationModel>(); }
        }

        public string MediaTypeName
        {
            // Plain pass-through. The link stores no copy, so a read after a write returns
            // whatever the model kept.
            get { return SelectMediaTypeWindowItemModel.MediaTypeName; }
            set { SelectMediaTypeWindowItemModel.MediaTypeName = value; }
        }

        public string InputBinName
        {
            get { return SelectMediaTypeWindowItemModel.InputBinName; }
            set { SelectMediaTypeWindowItemModel.InputBinName = value; }
        }

        public string RollPaperName
        {
            get { return SelectMediaTypeWindowItemModel.RollPaperName; }
            set { SelectMediaTypeWindowItemModel.RollPaperName = value; }
        }

        /// <summary>
        /// Reads and writes the model's flag directly, with no conversion.
        /// </summary>
        public bool IsEnabled
        {
            get { return SelectMediaTypeWindowItemModel.IsEnabled; }
            set { SelectMediaTypeWindowItemModel.IsEnabled = value; }
        }

        public bool IsEnabledRollPaperName
        {
            get { return SelectMediaTypeWindowItemModel.IsEnabledRollPaperName; }
            set { SelectMediaTypeWindowItemModel.IsEnabledRollPaperName = value; }
        }

        /// <summary>
        /// The model holds an int that is cast to WPF's Visibility, where Visible is 0, Hidden is 1
        /// and Collapsed is 2. For example, a model value of 2 reads as Collapsed, and setting
        /// Hidden writes 1.
        /// </summary>
        public Visibility IsVisibleRollPaperName
        {
            // Casting an int outside 0 to 2 does not throw. It yields a Visibility value that
            // matches none of the named members.
            get { return (Visibility)SelectMediaTypeWindowItemModel.IsVisibleRollPaperName; }
            set { SelectMediaTypeWindowItemModel.IsVisibleRollPaperName = (int)value; }
        }
    }
}
