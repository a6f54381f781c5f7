/*
 * Holds draw view models for one image plus trim lines and trim rectangles. The image and the
 * rectangles go through base setters. The lines are tracked here, so each new line set replaces
 * the previous one in the collection.
 */
using TORVOVIK.Model;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TORVOVIK.ViewModel
{
    public class GeneralDrawViewModelCollection : DrawViewModelCollection
    {
        IEnumerable<LineDrawDoubleViewModel> lineDatas_;

        public GeneralDrawViewModelCollection() : base() { }

        public void SetImageData(ImageDrawViewModel imageData) { SetImageDatas(new ObservableCollection<IImageDrawViewModel>() { imageData }); }

        public void SetTrimLineDatas(
            ObservableCollection<LineDrawDoubleViewModel> lineDatas)
        {
            RemoveItems(lineDatas_);
            lineDatas_ = lineDatas;
            AddItems(lineDatas);
        }

        public void SetTrimRectDatas(
            ObservableCollection<RectDrawDoubleViewModel> rectDatas)
        { SetAuxiliaryDatas(rectDatas); }
    }
}
