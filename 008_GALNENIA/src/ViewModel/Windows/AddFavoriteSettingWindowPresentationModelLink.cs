/*
 * Bridges a native add-favorite-setting window model to a managed view. Static Install methods
 * store a managed callback in a static field and then give its raw function pointer to
 * NativeModule, so the callbacks are not tied to any one window. Instance members keep no state of
 * their own: each one reaches the model through AddFavoriteSettingWindowModel on every access and
 * forwards a read, a write, or the OK and Cancel actions. Because nothing is cached, each read
 * shows the model's value at that moment.
 */
using System;
using System.Runtime.InteropServices;
using NativePresentationModel = System.IntPtr;
using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// Links the native add-favorite-setting window model to managed code. The callbacks are
    /// class-wide, not per instance.
    /// </summary>
    public class AddFavoriteSettingWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// The native handle goes straight to the base constructor, and this class adds no
        /// per-instance fields, so all window state sits behind that handle.
        /// </summary>
        public AddFavoriteSettingWindowPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Each field is the only managed root for its callback. The native side holds only a raw
        /// pointer, which does not stop garbage collection.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        /// <summary>
        /// There are seven Changed slots, one for each of the seven view properties below, from
        /// Name through MaxLengthOfComment.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate commentChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate imageFileNameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isOkEnabledChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate maxLengthOfCommentChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate maxLengthOfNameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate printTimeChangedDelegate_;

        /// <summary>
        /// The assignment must come first: once the pointer is published, native code may call it
        /// at any time, so the delegate has to be rooted already.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            // GetFunctionPointerForDelegate throws ArgumentNullException for a null delegate, so a
            // null argument stops here before the native setter is called.
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            // ToPointer turns the IntPtr into the raw pointer the native setter takes, which is
            // why each install method is marked unsafe.
            NativeModule.AddFavoriteSettingWindowPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        /// <summary>
        /// Every install method below repeats the same three steps for its own slot, and calling
        /// one again replaces the delegate stored for that slot.
        /// </summary>
        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.AddFavoriteSettingWindowPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCommentChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            commentChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.AddFavoriteSettingWindowPresentationModelLink__set_CommentChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallImageFileNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            imageFileNameChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.AddFavoriteSettingWindowPresentationModelLink__set_ImageFileNameChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallIsOkEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isOkEnabledChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.AddFavoriteSettingWindowPresentationModelLink__set_IsOkEnabledChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMaxLengthOfCommentChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxLengthOfCommentChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.AddFavoriteSettingWindowPresentationModelLink__set_MaxLengthOfCommentChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallMaxLengthOfNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxLengthOfNameChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.AddFavoriteSettingWindowPresentationModelLink__set_MaxLengthOfNameChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.AddFavoriteSettingWindowPresentationModelLink__set_NameChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallPrintTimeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            printTimeChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.AddFavoriteSettingWindowPresentationModelLink__set_PrintTimeChangedDelegate(delegatePointer.ToPointer());
        }

        private AddFavoriteSettingWindowPresentationModel AddFavoriteSettingWindowModel
        {
            // ModelAs runs on each access, so this link never holds its own reference to the
            // model.
            get { return ModelAs<AddFavoriteSettingWindowPresentationModel>(); }
        }

        /// <summary>
        /// The setter passes the value to the model unchanged, and this link applies no
        /// MaxLengthOfName limit of its own.
        /// </summary>
        public string Name
        {
            get { return AddFavoriteSettingWindowModel.Name; }
            set { AddFavoriteSettingWindowModel.Name = value; }
        }

        /// <summary>
        /// ImageFileName, PrintTime, IsOkEnabled and both maximum lengths have only getters, so the
        /// view cannot change them through this link, and each of them has its own Changed slot
        /// above.
        /// </summary>
        public string ImageFileName
        {
            get { return AddFavoriteSettingWindowModel.ImageFileName; }
        }

        public DateTimePresentationModelLink PrintTime
        {
            // PrintTime comes from the model as a model object, so LinkOf wraps it in a
            // DateTimePresentationModelLink before the view receives it.
            get { return LinkOf<DateTimePresentationModelLink>(AddFavoriteSettingWindowModel.PrintTime); }
        }

        public string Comment
        {
            get { return AddFavoriteSettingWindowModel.Comment; }
            set { AddFavoriteSettingWindowModel.Comment = value; }
        }

        public bool IsOkEnabled
        {
            get { return AddFavoriteSettingWindowModel.IsOkEnabled; }
        }

        /// <summary>
        /// These limits are bytes, so any value the model reports lies between 0 and 255.
        /// </summary>
        public byte MaxLengthOfName
        {
            get { return AddFavoriteSettingWindowModel.MaxLengthOfName; }
        }

        public byte MaxLengthOfComment
        {
            get { return AddFavoriteSettingWindowModel.MaxLengthOfComment; }
        }

        /// <summary>
        /// Neither OK nor Cancel checks IsOkEnabled here; both only call the model method of the
        /// same name.
        /// </summary>
        public void OK()
        {
            AddFavoriteSettingWindowModel.OK();
        }

        public void Cancel()
        {
            AddFavoriteSettingWindowModel.Cancel();
        }
    }
}
