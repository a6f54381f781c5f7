/*
 * Carries a drag's data for binding: the dragged file paths, the item image ids, the item indexes,
 * the valid item indexes and a position. Each setter stores its value through Set, together with
 * that property's own changed callback.
 */
using System;
using System.Collections.Generic;

namespace galnenia.view_model
{
    public partial class DragEventDataPresentationModel
    {
        /// <summary>
        /// The four lists start empty rather than null, so readers can enumerate them before
        /// anything sets them.
        /// </summary>
        private List<string> files_ = new List<string>();
        private List<int> itemImageIds_ = new List<int>();
        private List<int> itemIndexes_ = new List<int>();
        /// <summary>
        /// Unlike the lists, the position starts null until it is set.
        /// </summary>
        private PointDoublePresentationModel position_;
        private List<int> validItemIndexes_ = new List<int>();

        public List<string> Files
        {
            get { return files_; }
            set { Set(ref files_, value, filesChangedCallback_); }
        }

        public List<int> ItemImageIds
        {
            get { return itemImageIds_; }
            set { Set(ref itemImageIds_, value, itemImageIdsChangedCallback_); }
        }

        public List<int> ItemIndexes
        {
            get { return itemIndexes_; }
            set { Set(ref itemIndexes_, value, itemIndexesChangedCallback_); }
        }

        public PointDoublePresentationModel Position
        {
            get { return position_; }
            set { Set(ref position_, value, positionChangedCallback_); }
        }

        public List<int> ValidItemIndexes
        {
            get { return validItemIndexes_; }
            set { Set(ref validItemIndexes_, value, validItemIndexesChangedCallback_); }
        }
    }
}
