using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.PaperSizeEditWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PaperSizeEditWindowPresentationModel : WindowPresentationModel
    {
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr heightChangedCallback_;
        internal static IntPtr heightRangeChangedCallback_;
        internal static IntPtr incrementConstantChangedCallback_;
        internal static IntPtr isMetricChangedCallback_;
        internal static IntPtr maxHeightChangedCallback_;
        internal static IntPtr maxLengthOfLengthChangedCallback_;
        internal static IntPtr maxLengthOfNameChangedCallback_;
        internal static IntPtr maxWidthChangedCallback_;
        internal static IntPtr minHeightChangedCallback_;
        internal static IntPtr minWidthChangedCallback_;
        internal static IntPtr nameChangedCallback_;
        internal static IntPtr numberOfDecimalsChangedCallback_;
        internal static IntPtr unitChangedCallback_;
        internal static IntPtr widthChangedCallback_;
        internal static IntPtr widthRangeChangedCallback_;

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
    internal static partial class Module1
    {
        internal static unsafe void ihe(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihf(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihg(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihh(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.widthChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihi(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.heightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihj(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.widthRangeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihk(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.heightRangeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihl(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.minWidthChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihm(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.maxWidthChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihn(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.minHeightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void iho(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.maxHeightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihp(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.numberOfDecimalsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihq(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.maxLengthOfNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihr(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.maxLengthOfLengthChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihs(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.isMetricChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void iht(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.unitChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void ihu(void* callback)
        {
            galnenia.view_model.PaperSizeEditWindowPresentationModel.incrementConstantChangedCallback_ = (IntPtr)callback;
        }
    }
}
