/*
 * Declares the static pointer slots for the frame-size edit window's presentation model and the
 * setters that fill them. Unlike the other models in these files, these setters live in the
 * internal static NativeModule class. They are internal methods named after the link with a __set_
 * prefix, so any code in the assembly can call them. Each setter copies one void* into one slot.
 * The Logic file's property setters pass those slots to Set, and the two slot overrides hand the
 * constructed and destructing slots to the base WindowPresentationModel.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.Windows.GWFrameSizeEditWindowPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class GWFrameSizeEditWindowPresentationModel : WindowPresentationModel
    {
        /// <summary>
        /// There is one slot for each property in the Logic file that calls Set, plus constructed
        /// and destructing, for 20 in all. All are static, so a pointer installed once serves every
        /// edit window instance.
        /// </summary>
        internal static IntPtr canBeAspectRatioFixedChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr heightChangedCallback_;
        internal static IntPtr heightRangeChangedCallback_;
        internal static IntPtr incrementConstantChangedCallback_;
        internal static IntPtr isAspectRatioFixedChangedCallback_;
        internal static IntPtr maxHeightChangedCallback_;
        internal static IntPtr maxLengthOfLengthChangedCallback_;
        internal static IntPtr maxLengthOfNameChangedCallback_;
        internal static IntPtr maxWidthChangedCallback_;
        internal static IntPtr minHeightChangedCallback_;
        internal static IntPtr minWidthChangedCallback_;
        internal static IntPtr nameChangedCallback_;
        internal static IntPtr numberOfDecimalsChangedCallback_;
        internal static IntPtr unitChangedCallback_;
        /// <summary>
        /// These two slots are passed to Set before the setter decides whether to call SwitchUnit.
        /// Whatever Set does with them therefore happens before the lengths are rewritten in the
        /// new unit.
        /// </summary>
        internal static IntPtr useInchChangedCallback_;
        internal static IntPtr useMilimeterChangedCallback_;
        internal static IntPtr widthChangedCallback_;
        internal static IntPtr widthRangeChangedCallback_;

        /// <summary>
        /// Read on each call, so the base sees whichever constructed pointer is installed at that
        /// moment.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        /// <summary>
        /// The destructing slot for the base class; it stays IntPtr.Zero until its setter below
        /// runs.
        /// </summary>
        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class NativeModule
    {
        /// <summary>
        /// Each setter overwrites its slot, and a null pointer becomes IntPtr.Zero.
        /// </summary>
        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_CanBeAspectRatioFixedChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.canBeAspectRatioFixedChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Constructed and destructing are set the same way as the change slots. No setter depends
        /// on another, so they may run in any order.
        /// </summary>
        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_ConstructedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_DestructingDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Height, width and their min, max and range slots each have their own setter, so
        /// installing the width pointers leaves the height ones untouched.
        /// </summary>
        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_HeightChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.heightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_HeightRangeChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.heightRangeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_IncrementConstantChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.incrementConstantChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_IsAspectRatioFixedChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.isAspectRatioFixedChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_MaxHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.maxHeightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_MaxLengthOfLengthChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.maxLengthOfLengthChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The name length limit that Ok checks has its own slot, separate from the Name slot.
        /// </summary>
        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_MaxLengthOfNameChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.maxLengthOfNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_MaxWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.maxWidthChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_MinHeightChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.minHeightChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_MinWidthChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.minWidthChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_NameChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// ShowLengths rewrites NumberOfDecimals, IncrementConstant and Unit together, but their
        /// slots are still installed separately.
        /// </summary>
        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_NumberOfDecimalsChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.numberOfDecimalsChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_UnitChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.unitChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_UseInchChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.useInchChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_UseMilimeterChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.useMilimeterChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_WidthChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.widthChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The last of the 20 setters, one for each slot declared above.
        /// </summary>
        internal static unsafe void GWFrameSizeEditWindowPresentationModelLink__set_WidthRangeChangedDelegate(void* callback)
        {
            galnenia.view_model.GWFrameSizeEditWindowPresentationModel.widthRangeChangedCallback_ = (IntPtr)callback;
        }
    }
}
