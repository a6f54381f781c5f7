/*
 * Keeps an image split choice's icon name and name, each setter handing Set its own change slot,
 * beside Panels, a plain property whose setter calls no slot.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class GWImageSplitInfoPresentationModel
    {
        private string iconName_;
        private string name_;

        public string IconName
        {
            get { return iconName_; }
            set { Set(ref iconName_, value, iconNameChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        /// <summary>The canvases that the image is split over, side by side.</summary>
        public int Panels { get; set; }
    }
}
