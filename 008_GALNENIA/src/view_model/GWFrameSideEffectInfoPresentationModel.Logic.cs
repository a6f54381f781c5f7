/*
 * Gives a side-effect entry a Name whose setter hands nameChangedCallback_ to Set, and a plain
 * Effect with no slot.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class GWFrameSideEffectInfoPresentationModel
    {
        private string name_;

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        public GWSideEffect Effect { get; set; }
    }
}
