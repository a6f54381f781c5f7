/*
 * Holds a list of rectangles to exclude, starting empty. Its setter stores a new list through Set,
 * together with the list's changed callback.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class ExcludeAreaInfoPresentationModel
    {
        private List<RectDoublePresentationModel> excludeRects_ = new List<RectDoublePresentationModel>();

        public List<RectDoublePresentationModel> ExcludeRects
        {
            get { return excludeRects_; }
            set { Set(ref excludeRects_, value, excludeRectsChangedCallback_); }
        }
    }
}
