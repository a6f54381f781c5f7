/*
 * Holds one color as four bytes, red, green, blue and alpha, each with its own change callback
 * slot, and lets the link's installers fill those slots. Every property setter hands Set the
 * matching static slot as it stands at that moment, so a callback installed later applies to all
 * later sets on every instance. The Constructed and Destructing slots reach the base class only
 * through the two overrides.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.RgbaColorPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class RgbaColorPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// Static, so one installed pointer serves every color instance; until its installer runs,
        /// each slot holds IntPtr.Zero.
        /// </summary>
        internal static IntPtr alphaChangedCallback_;
        internal static IntPtr blueChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr greenChangedCallback_;
        internal static IntPtr redChangedCallback_;

        /// <summary>
        /// Each channel is a full byte, 0 to 255; the setters take a byte, so no value outside that
        /// range can be stored.
        /// </summary>
        private byte red_;
        private byte green_;
        private byte blue_;
        private byte alpha_;

        public byte Red
        {
            get { return red_; }
            set { Set(ref red_, value, redChangedCallback_); }
        }

        public byte Green
        {
            get { return green_; }
            set { Set(ref green_, value, greenChangedCallback_); }
        }

        public byte Blue
        {
            get { return blue_; }
            set { Set(ref blue_, value, blueChangedCallback_); }
        }

        public byte Alpha
        {
            get { return alpha_; }
            set { Set(ref alpha_, value, alphaChangedCallback_); }
        }

        /// <summary>
        /// Returns the static slot as it is at the moment of the call, so it reflects the latest
        /// install.
        /// </summary>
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
    partial class RgbaColorPresentationModelLink
    {
        /// <summary>
        /// The raw native pointer is stored as is, with no check and no conversion to a delegate; a
        /// second call replaces the first for every instance.
        /// </summary>
        private static unsafe void galnenia_view_model_RgbaColorPresentationModelLink_InstallAlphaChangedDelegate(void* callback)
        {
            galnenia.view_model.RgbaColorPresentationModel.alphaChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RgbaColorPresentationModelLink_InstallBlueChangedDelegate(void* callback)
        {
            galnenia.view_model.RgbaColorPresentationModel.blueChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RgbaColorPresentationModelLink_InstallConstructedDelegate(void* callback)
        {
            galnenia.view_model.RgbaColorPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RgbaColorPresentationModelLink_InstallDestructingDelegate(void* callback)
        {
            galnenia.view_model.RgbaColorPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RgbaColorPresentationModelLink_InstallGreenChangedDelegate(void* callback)
        {
            galnenia.view_model.RgbaColorPresentationModel.greenChangedCallback_ = (IntPtr)callback;
        }

        private static unsafe void galnenia_view_model_RgbaColorPresentationModelLink_InstallRedChangedDelegate(void* callback)
        {
            galnenia.view_model.RgbaColorPresentationModel.redChangedCallback_ = (IntPtr)callback;
        }
    }
}
