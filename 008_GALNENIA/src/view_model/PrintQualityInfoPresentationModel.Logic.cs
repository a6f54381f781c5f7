/*
 * Holds a print quality's name and whether it can be chosen. Each setter hands its new value to
 * Set along with the matching changed slot from the other part of this class.
 */
namespace galnenia.view_model
{
    public partial class PrintQualityInfoPresentationModel
    {
        private bool isEnabled_;
        private string name_;

        public bool IsEnabled
        {
            get { return isEnabled_; }
            set { Set(ref isEnabled_, value, isEnabledChangedCallback_); }
        }

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }
    }
}
