using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace galnenia.view_model
{
    /// <summary>The CRP setting window: an item for each image of the document, printed with CRP or with DRP.</summary>
    public partial class CRPSettingWindowPresentationModel
    {
        private List<int> imageIds_ = new List<int>();

        /// <summary>Lists the document's images once the window is loaded, each with its thumbnail and setting.</summary>
        public override void WindowLoaded()
        {
            base.WindowLoaded();
            var area = Parent as PrintSettingsAreaPresentationModel;
            var main = MainWindowPresentationModel.Of(this);
            if (area == null || main == null)
            {
                return;
            }
            var images = main.Document.Images;
            imageIds_ = images.ConvertAll(image => image.Id);
            var old = crpSrttingDatas_;
            var datas = images.ConvertAll(image =>
            {
                var data = Construct(new CRPSettingDataPresentationModel());
                data.IsCRP = !area.IsDRPImage(image.Id);
                data.IsDRP = area.IsDRPImage(image.Id);
                data.CanDRP = area.UsingDRPState == 1 ? 0 : 1;
                data.DrpTitle = image.FileName;
                return data;
            });
            DrawThumbnails(datas);
            CrpSrttingDatas = datas;
            old.ForEach(data => data.Destruct());
        }

        /// <summary>Hands each item a fresh copy of its image's thumbnail, so that the view draws it again.</summary>
        private void DrawThumbnails(List<CRPSettingDataPresentationModel> datas)
        {
            var main = MainWindowPresentationModel.Of(this);
            for (int i = 0; main != null && i < datas.Count; i++)
            {
                var image = main.Document.Images.FirstOrDefault(m => m.Id == imageIds_[i]);
                if (image != null && image.Thumbnail != null)
                {
                    var shown = datas[i].Thumbnail as Bitmap;
                    lock (image.Thumbnail)
                    {
                        datas[i].Thumbnail = new Bitmap(image.Thumbnail);
                    }
                    if (shown != null)
                    {
                        shown.Dispose();
                    }
                }
            }
        }
    }
}
