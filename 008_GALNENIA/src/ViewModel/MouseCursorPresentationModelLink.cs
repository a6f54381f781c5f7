/*
 * Wraps a native-backed mouse-cursor model, adding nothing beyond the base constructor.
 */
namespace GALNENIA.ViewModel
{
    public class MouseCursorPresentationModelLink : ObjectPresentationModelLink
    {
        public MouseCursorPresentationModelLink(nint presentationModel) : base(presentationModel) { }
    }
}
