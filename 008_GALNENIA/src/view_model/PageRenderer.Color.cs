using System.Drawing;

namespace galnenia.view_model
{
    /// <summary>The colour settings of each slot's image, applied when it is drawn.</summary>
    public static partial class PageRenderer
    {
        static partial void ApplyColor(LayoutDocument document, DocumentImage image, ref Bitmap bitmap)
        {
            if (image != null)
            {
                image.ColorSettings.Apply(bitmap);
            }
        }
    }
}
