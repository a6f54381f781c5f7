/*
 * Abstract layer over VisualViewModel that adds only a protected constructor.
 */
namespace TORVOVIK.ViewModel
{
    public abstract class ViewViewModel : VisualViewModel
    {
        protected ViewViewModel() : base() { }
    }
}
