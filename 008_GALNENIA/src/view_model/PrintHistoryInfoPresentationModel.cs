/*
 * Holds the six native callback pointers for the print history info model. It hands the
 * construction and destruction pointers to the base class through the slot overrides. Each
 * numbered GlobalMethods installer casts a void* to an IntPtr and stores it in one static field
 * shared by every instance, and a field not yet installed holds IntPtr.Zero.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PrintHistoryInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrintHistoryInfoPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// These fields are static, so one install reaches every print history info model,
        /// including those the print history window builds for its list.
        /// </summary>
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr imageFileNameChangedCallback_;
        internal static IntPtr nameChangedCallback_;
        internal static IntPtr printTimeChangedCallback_;
        internal static IntPtr resultChangedCallback_;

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
        /// The installer names do not follow the field names. The unnumbered one sets
        /// constructedCallback_, _0 sets destructingCallback_, _1 nameChangedCallback_, _2
        /// resultChangedCallback_, _3 imageFileNameChangedCallback_ and _4
        /// printTimeChangedCallback_. A caller must use the number that matches the slot it means.
        /// </summary>
        internal static unsafe void PrintHistoryInfoPresentationModelLink(void* callback)
        {
            galnenia.view_model.PrintHistoryInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrintHistoryInfoPresentationModelLink_0(void* callback)
        {
            galnenia.view_model.PrintHistoryInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrintHistoryInfoPresentationModelLink_1(void* callback)
        {
            galnenia.view_model.PrintHistoryInfoPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrintHistoryInfoPresentationModelLink_2(void* callback)
        {
            galnenia.view_model.PrintHistoryInfoPresentationModel.resultChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrintHistoryInfoPresentationModelLink_3(void* callback)
        {
            galnenia.view_model.PrintHistoryInfoPresentationModel.imageFileNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrintHistoryInfoPresentationModelLink_4(void* callback)
        {
            galnenia.view_model.PrintHistoryInfoPresentationModel.printTimeChangedCallback_ = (IntPtr)callback;
        }
    }
}
