/*
 * Strips trailing whitespace from Name through its setter, then runs the base OK handling.
 */
namespace TORVOVIK.ViewModel.Windows
{
    public partial class PaperSizeEditWindowViewModel
    {
        protected override void OkExecute(object param)
        {
            Name = Name.TrimEnd();
            base.OkExecute(param);
        }
    }
}
