/*
 * Connects a managed clip-area link to its native presentation model. LinkFrom turns a native
 * model pointer back into its managed link through AnyObject and ReferencesHandle.GetSecond, and
 * it returns null for a null pointer. Each of the three Install methods stores a delegate in a
 * static field so the garbage collector keeps it alive, then passes an unmanaged function pointer
 * for it to the matching native install function. The Install methods may be called in any order.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using GALNENIA.Common;

namespace GALNENIA.ViewModel
{
    public class ClipAreaInfoPresentationModelLink : ObjectPresentationModelLink
    {
        public ClipAreaInfoPresentationModelLink( IntPtr presentationModel )
            : base( presentationModel )
        {
        }

        public static ClipAreaInfoPresentationModelLink LinkFrom(System.IntPtr presentationModel)
        {
            // The pointer is the model's GCHandle; its callback data leads back to the link.
            return LinkOf<ClipAreaInfoPresentationModelLink>(presentationModel);
        }

        public unsafe static void InstallConstructedDelegate( CallbackDelegate @delegate )
        {
            constructedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ClipAreaInfoPresentationModelLink.InstallConstructedDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallDestructingDelegate( CallbackDelegate @delegate )
        {
            destructingDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ClipAreaInfoPresentationModelLink.InstallDestructingDelegate( tmp0.ToPointer() );
        }

        public unsafe static void InstallClipRectChangedDelegate( CallbackDelegate @delegate )
        {
            // The field is set before the pointer is made, so the clip rectangle delegate is
            // rooted before native code can call it. A null argument clears the field, and the
            // next line then throws.
            clipRectChangedDelegate_ = @delegate;
            IntPtr tmp0 = Marshal.GetFunctionPointerForDelegate( @delegate );
            galnenia.view_model.ClipAreaInfoPresentationModelLink.InstallClipRectChangedDelegate( tmp0.ToPointer() );
        }

        #region instances
            private static CallbackDelegate constructedDelegate_;
            private static CallbackDelegate destructingDelegate_;
            private static CallbackDelegate clipRectChangedDelegate_;
        #endregion

        private galnenia.view_model.ClipAreaInfoPresentationModel ClipAreaInfoModel
        {
            get { return ModelAs<galnenia.view_model.ClipAreaInfoPresentationModel>(); }
        }

        public RectDoublePresentationModelLink ClipRect
        {
            get { return LinkOf<RectDoublePresentationModelLink>(ClipAreaInfoModel.ClipRect); }
        }
    }
}
