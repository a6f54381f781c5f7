/*
 * Backs one print history entry's name, image file name, result code and print time with fields
 * whose setters pass the matching static callback slot to the inherited Set.
 */
namespace galnenia.view_model
{
    public partial class PrintHistoryInfoPresentationModel
    {
        private string imageFileName_;
        private string name_;
        private DateTimePresentationModel printTime_;
        private int result_;

        public PrintHistoryInfoPresentationModel()
        {
            // PrintTime is built here so it is not null on a new model.
            // PrintHistoryInfoPresentationModel.Of writes PrintTime.DateTime right after creating
            // the model and relies on this.
            PrintTime = Construct(new DateTimePresentationModel());
        }

        public string ImageFileName
        {
            get { return imageFileName_; }
            set { Set(ref imageFileName_, value, imageFileNameChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }

        public DateTimePresentationModel PrintTime
        {
            get { return printTime_; }
            set { Set(ref printTime_, value, printTimeChangedCallback_); }
        }

        public int Result
        {
            get { return result_; }
            set { Set(ref result_, value, resultChangedCallback_); }
        }
    }
}
