using System.Windows;
using System.Windows.Media.Imaging;
using TORVOVIK.ViewModel;

namespace TORVOVIK.Utility
{
    /// <summary>
    /// EditImage utility
    /// </summary>
    public static class EditImageUtility
    {
        /// <summary>
        /// Create a cropped image
        /// </summary>
        /// <param name="imageData">Original image data</param>
        /// <param name="srcRect">Crop frame information</param>
        /// <param name="isSrcRectChanged">Whether layout information is being resized and moved (true: during operation.)</param>
        /// <returns>Cropped image(Original image when image being operated/crop frame information is invalid)</returns>
        public static BitmapSource CreateCropImage(BitmapSource imageData, RectViewModel srcRect, bool isSrcRectChanged)
        {
            //(1)Start with the original image
            var image = imageData;
            //(2) (When layout information is being resized/moved)
            if (isSrcRectChanged)
            {
                //Set image to null to invalidate clipping information
                image = null;
            }

            //(3)Nothing to do with no cropping frame information or original image
            if (srcRect == null || imageData == null)
            {
                // Returns null while the frame is being resized or moved, and the original image
                // otherwise.
                return image;
            }

            // Create a rectangle to crop
            var srcOriginalRect = new Rect(srcRect.Left, srcRect.Top, srcRect.Width, srcRect.Height);
            // Exclude sections that overflow the image
            srcOriginalRect.Intersect(new Rect(0, 0, imageData.PixelWidth, imageData.PixelHeight));
            // Nothing to do if it disappears
            if (srcOriginalRect.IsEmpty)
            {
                // A frame lying wholly outside the image gives the same result as having no frame.
                return image;
            }

            // Set information to clipping target area
            var cropInfo = new Int32Rect((int)srcOriginalRect.Left, (int)srcOriginalRect.Top, (int)srcOriginalRect.Width, (int)srcOriginalRect.Height);
            // The (int) casts truncate toward zero. For example, Left 10.7 and Width 5.9 give X 10
            // and Width 5.
            var croppedBitmap = new CroppedBitmap(imageData, cropInfo);
            if (croppedBitmap.CanFreeze)
            {
                // A frozen bitmap is read-only and can be used from threads other than the one
                // that created it.
                croppedBitmap.Freeze();
            }
            // A valid crop is returned even while the frame is being operated on. The null from
            // step (2) only comes out of the early returns.
            image = croppedBitmap;

            return image;
        }
    }
}
