/*
 * Exposes one print-history entry as read-only values. The image file name, name and result code
 * come straight from the model, and the print time is returned as a link wrapping the model's
 * date-time object.
 */
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrintHistoryInfoPresentationModel"/>).</summary>
    public partial class PrintHistoryInfoPresentationModelLink
    {
        private PrintHistoryInfoPresentationModel PrintHistoryInfoModel
        {
            get { return ModelAs<PrintHistoryInfoPresentationModel>(); }
        }

        public string ImageFileName
        {
            get { return PrintHistoryInfoModel.ImageFileName; }
        }

        public string Name
        {
            get { return PrintHistoryInfoModel.Name; }
        }

        public DateTimePresentationModelLink PrintTime
        {
            get { return LinkOf<DateTimePresentationModelLink>(PrintHistoryInfoModel.PrintTime); }
        }

        public int Result
        {
            get { return PrintHistoryInfoModel.Result; }
        }
    }
}
