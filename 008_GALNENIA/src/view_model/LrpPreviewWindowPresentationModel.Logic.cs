using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The images are kept as object (the BitmapSource that the view shows), so the model loads no
    /// WPF assembly.
    /// </summary>
    public partial class LrpPreviewWindowPresentationModel
    {
        private object highImage_;
        private bool isLoadedImage_;
        private object middleImage_;
        private object normalImage_;

        public object HighImage
        {
            get { return highImage_; }
            set { Set(ref highImage_, value, highImageChangedCallback_); }
        }

        public bool IsLoadedImage
        {
            get { return isLoadedImage_; }
            set { Set(ref isLoadedImage_, value, isLoadedImageChangedCallback_); }
        }

        public object MiddleImage
        {
            get { return middleImage_; }
            set { Set(ref middleImage_, value, middleImageChangedCallback_); }
        }

        public object NormalImage
        {
            get { return normalImage_; }
            set { Set(ref normalImage_, value, normalImageChangedCallback_); }
        }

        public void ClosingWindow()
        {
            // The correction setting window, which opened it, closes it.
            (Parent as CorrectionSettingWindowPresentationModel)?.CloseLrpPreviewWindow();
        }

        public void SystemDidChangeMonitorProfile()
        {
            ShowImages();
        }
    }
}
