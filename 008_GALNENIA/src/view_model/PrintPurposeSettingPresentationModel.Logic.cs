/*
 * Holds the print purpose's display name and hands each new value to Set together with the
 * name-changed slot.
 */
namespace galnenia.view_model
{
    public partial class PrintPurposeSettingPresentationModel
    {
        private string name_;

        public string Name
        {
            get { return name_; }
            set { Set(ref name_, value, nameChangedCallback_); }
        }
    }
}
