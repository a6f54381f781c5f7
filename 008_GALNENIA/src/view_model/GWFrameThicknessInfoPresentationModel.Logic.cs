/*
 * Keeps a thickness entry's display name and custom flag, each setter handing Set its own change
 * slot, beside a plain Thickness_100mm whose setter calls no slot.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class GWFrameThicknessInfoPresentationModel
    {
        private string displayName_;
        private bool isCustom_;

        public string DisplayName
        {
            get { return displayName_; }
            set { Set(ref displayName_, value, displayNameChangedCallback_); }
        }

        public bool IsCustom
        {
            get { return isCustom_; }
            set { Set(ref isCustom_, value, isCustomChangedCallback_); }
        }

        /// <summary>The depth of the frame; not used by the custom entry.</summary>
        public int Thickness_100mm { get; set; }
    }
}
