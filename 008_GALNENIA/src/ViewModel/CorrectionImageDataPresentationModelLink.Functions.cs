/*
 * Links view code to a galnenia.view_model.CorrectionImageDataPresentationModel, exposing its
 * image as a WPF BitmapSource and its IsHRP flag for reading and writing. Four static Install
 * methods keep each CallbackDelegate in a static field and pass its function pointer to Module1,
 * in the same pattern as the other link classes here.
 */
using System;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    /// <summary>
    /// The only state here is the static delegate fields; Image and IsHRP are fetched from the
    /// model through ModelAs on each access.
    /// </summary>
    public class CorrectionImageDataPresentationModelLink : ObjectPresentationModelLink
    {
        private static CallbackDelegate constructedDelegate_ = null;
		private static CallbackDelegate destructingDelegate_ = null;
		private static CallbackDelegate imageChangedDelegate_ = null;
		private static CallbackDelegate isHRPChangedDelegate_ = null;

        public CorrectionImageDataPresentationModelLink(System.IntPtr presentationModel)
            : base(presentationModel)
        {
        }
 
        /// <summary>
        /// Storing the delegate in the static field keeps it alive after its pointer goes to native
        /// code, since GetFunctionPointerForDelegate does not root it; the other three Install
        /// methods follow the same steps.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            Module1.CorrectionImageDataPresentationModelLink_InstallConstructedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            Module1.CorrectionImageDataPresentationModelLink_InstallDestructingDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallImageChangedDelegate(CallbackDelegate @delegate)
        {
            imageChangedDelegate_ = @delegate;
            Module1.CorrectionImageDataPresentationModelLink_InstallImageChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }
        public static unsafe void InstallIsHRPChangedDelegate(CallbackDelegate @delegate)
        {
            isHRPChangedDelegate_ = @delegate;
            Module1.CorrectionImageDataPresentationModelLink_InstallIsHRPChangedDelegate(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        private galnenia.view_model.CorrectionImageDataPresentationModel CorrectionImageDataModel
        {
            get { return ModelAs<galnenia.view_model.CorrectionImageDataPresentationModel>(); }
        }

        /// <summary>
        /// Read-only and converted through the inherited BitmapSourceOf on every read; nothing is
        /// cached here, so the conversion runs again each time.
        /// </summary>
        public BitmapSource Image
        {
            get { return BitmapSourceOf(CorrectionImageDataModel.Image); }
        }

        public bool IsHRP
        {
            get { return CorrectionImageDataModel.IsHRP; }
            set { CorrectionImageDataModel.IsHRP = value; }
        }
    }
}
