using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    /// <summary>
    /// The images are kept as object (the BitmapSource that the view shows), so the model loads no
    /// WPF assembly.
    /// </summary>
    public partial class HrpPreviewWindowPresentationModel
    {
        private object currentImage_;
        private object hrpImage_;
        private bool isHRP_;
        private bool isLoadedImage_;
        private object normalImage_;

        public object CurrentImage
        {
            get { return currentImage_; }
            set { Set(ref currentImage_, value, currentImageChangedCallback_); }
        }

        public object HrpImage
        {
            get { return hrpImage_; }
            set { Set(ref hrpImage_, value, hrpImageChangedCallback_); }
        }

        public bool IsHRP
        {
            get { return isHRP_; }
            set { Set(ref isHRP_, value, isHRPChangedCallback_); }
        }

        public bool IsLoadedImage
        {
            get { return isLoadedImage_; }
            set { Set(ref isLoadedImage_, value, isLoadedImageChangedCallback_); }
        }

        public object NormalImage
        {
            get { return normalImage_; }
            set { Set(ref normalImage_, value, normalImageChangedCallback_); }
        }

        public void ClosingWindow()
        {
            // The correction setting window, which opened it, closes it.
            (Parent as CorrectionSettingWindowPresentationModel)?.CloseHrpPreviewWindow();
        }

        public void SystemDidChangeMonitorProfile()
        {
            ShowImages();
        }

        /// <summary>Follows the check box: the image shown is the corrected one while <see cref="IsHRP"/>.</summary>
        public void UpdateCheck()
        {
            CurrentImage = isHRP_ ? hrpImage_ : normalImage_;
        }
    }
}
