using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class GWFrameSizeInfoPresentationModel
    {
        private string displayName_;
        private bool isSeparator_;
        private string name_;

        public string DisplayName
        {
            get { return displayName_; }
            set { Set(ref displayName_, value, displayNameChangedCallback_); }
        }

        public bool IsSeparator
        {
            get { return isSeparator_; }
            set { Set(ref isSeparator_, value, isSeparatorChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        /// <summary>The size of the canvas's face.</summary>
        public System.Drawing.Size Size_100mm { get; set; }

        /// <summary>True for a size that the user made (the frame size setting window keeps them).</summary>
        public bool IsUser { get; set; }
    }
}
