/*
 * Exposes the privacy policy window's model to the view: a title and text it can read and write,
 * plus OK and cancel commands, each forwarding straight to the model from ModelAs.
 */
using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>The properties and commands of the link: each reads, writes or calls its model (<see cref="PrivacyPolicyWindowPresentationModel"/>).</summary>
    public partial class PrivacyPolicyWindowPresentationModelLink
    {
        private PrivacyPolicyWindowPresentationModel PrivacyPolicyWindowModel
        {
            get { return ModelAs<PrivacyPolicyWindowPresentationModel>(); }
        }

        public string Text
        {
            get { return PrivacyPolicyWindowModel.Text; }
            // Writes go to the model unchanged, null included.
            set { PrivacyPolicyWindowModel.Text = value; }
        }

        public string Title
        {
            get { return PrivacyPolicyWindowModel.Title; }
            set { PrivacyPolicyWindowModel.Title = value; }
        }

        public void Cancel()
        {
            PrivacyPolicyWindowModel.Cancel();
        }

        public void Ok()
        {
            PrivacyPolicyWindowModel.Ok();
        }
    }
}
