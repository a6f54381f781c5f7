/*
 * Wraps a thumbnail item presentation model. Static Install methods register per-event callbacks
 * with ClrAccessLinker, and instance properties read and write the underlying
 * ThumbnailItemPresentationModel. Each Install method stores its delegate in a static field before
 * taking a function pointer, which keeps the delegate alive while the pointer may be used.
 * Properties go through ThumbnailItemModel on every access and convert where WPF types are needed:
 * ImageID through LinkOf and ModelOf, visibility values by cast, and the thumbnail through
 * BitmapSourceOf.
 */
using NativeLayouts;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using galnenia.view_model;
using System.Windows.Media.Imaging;

namespace GALNENIA.ViewModel
{
    public class ThumbnailItemPresentationModelLink : ObjectPresentationModelLink
    {
		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ThumbnailItemPresentationModelLink(IntPtr presentationModel)
			: base(presentationModel)
        {
        }
		#endregion

		#region メンバ

		/// <summary>
		/// The field assignment comes before pointer conversion, so the delegate is already rooted
		/// when the linker receives its address.
		/// </summary>
		public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.constructedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallConstructedDelegate(method);
		}

		public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.destructingDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallDestructingDelegate(method);
		}

		/// <summary>
		/// Count change callback. Like every Install method here, calling it again replaces the
		/// stored delegate.
		/// </summary>
		public static void InstallCountChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.countChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallCountChangedDelegate(method);
		}

		public static void InstallImageIDChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.imageIDChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallImageIDChangedDelegate(method);
		}

		public static void InstallIsInvalidChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.isInvalidChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallIsInvalidChangedDelegate(method);
		}

		/// <summary>
		/// Display thumbnail callback, kept alive by displayThumbnailChangedDelegate_.
		/// </summary>
		public static void InstallDisplayThumbnailChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.displayThumbnailChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallDisplayThumbnailChangedDelegate(method);
		}

		public static void InstallWidthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.widthChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallWidthChangedDelegate(method);
		}

		public static void InstallIsSelectedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.isSelectedChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallIsSelectedChangedDelegate(method);
		}

		public static void InstallIsShownChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.isShownChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallIsShownChangedDelegate(method);
		}

		public static void InstallDisplayLabelContentChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.displayLabelContentChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallDisplayLabelContentChangedDelegate(method);
		}

		/// <summary>
		/// IsPrint and IsPrintVisibility are separate events with separate slots and linker
		/// entries.
		/// </summary>
		public static void InstallIsPrintChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.isPrintChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallIsPrintChangedDelegate(method);
		}

		public static void InstallIsPrintVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.isPrintVisibilityChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallIsPrintVisibilityChangedDelegate(method);
		}

		public static void InstallCountOperationVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.countOperationVisibilityChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallCountOperationVisibilityChangedDelegate(method);
		}

		/// <summary>
		/// Split index callback, the last of the fourteen installed by this class.
		/// </summary>
		public static void InstallSplitIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
		{
			ThumbnailItemPresentationModelLink.splitIndexChangedDelegate_ = @delegate;
			IntPtr method = Marshal.GetFunctionPointerForDelegate(@delegate);
			GALNENIA.Linker.ClrAccessLinker.ThumbnailItemPresentationModelLink_InstallSplitIndexChangedDelegate(method);
		}

		/// <summary>
		/// Static slots shared by all instances, one per Install method. They are never read here
		/// and exist only to keep each delegate reachable.
		/// </summary>
		private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate countChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate imageIDChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isInvalidChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate displayThumbnailChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate widthChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isSelectedChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isShownChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate displayLabelContentChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isPrintChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate isPrintVisibilityChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate countOperationVisibilityChangedDelegate_;

		private static ObjectPresentationModelLink.CallbackDelegate splitIndexChangedDelegate_;
		#endregion

        /// <summary>
        /// Fetched with ModelAs on every access rather than cached, so each property below reads
        /// the current model typed as ThumbnailItemPresentationModel.
        /// </summary>
        private ThumbnailItemPresentationModel ThumbnailItemModel
        {
            get { return ModelAs<ThumbnailItemPresentationModel>(); }
        }

        /// <summary>
        /// Crosses between the model's ImageIDPresentationModel and its link wrapper: the getter
        /// wraps the model's value with LinkOf, and the setter unwraps the given link with ModelOf
        /// before assigning it.
        /// </summary>
        public ImageIDPresentationModelLink ImageID
        {
            get { return LinkOf<ImageIDPresentationModelLink>(ThumbnailItemModel.ImageID); }
            set { ThumbnailItemModel.ImageID = ModelOf<ImageIDPresentationModel>(value); }
        }

        /// <summary>
        /// Read-only through this link; it forwards the model's value unchanged.
        /// </summary>
        public int SplitIndex
        {
            get { return ThumbnailItemModel.SplitIndex; }
        }

        /// <summary>
        /// Read and written straight through to the model. This class does no checking, so any int
        /// is passed on as is.
        /// </summary>
        public int Count
        {
            get { return ThumbnailItemModel.Count; }
            set { ThumbnailItemModel.Count = value; }
        }

        /// <summary>
        /// Converted to System.Windows.Visibility by explicit cast, which maps by underlying
        /// numeric value: 0 is Visible, 1 Hidden, 2 Collapsed.
        /// </summary>
        public Visibility CountOperationVisibility
        {
            get { return (Visibility)ThumbnailItemModel.CountOperationVisibility; }
        }

        public bool IsInvalid
        {
            get { return ThumbnailItemModel.IsInvalid; }
        }

        /// <summary>
        /// Passed through BitmapSourceOf on each read, so callers get a BitmapSource rather than
        /// the model's value directly.
        /// </summary>
        public BitmapSource DisplayThumbnail
        {
            get { return BitmapSourceOf(ThumbnailItemModel.DisplayThumbnail); }
        }

        public string DisplayLabelContent
        {
            get { return ThumbnailItemModel.DisplayLabelContent; }
        }

        /// <summary>
        /// IsSelected, IsShown and IsPrint are read-write pass-throughs to the model and keep no
        /// local state.
        /// </summary>
        public bool IsSelected
        {
            get { return ThumbnailItemModel.IsSelected; }
            set { ThumbnailItemModel.IsSelected = value; }
        }

        public bool IsShown
        {
            get { return ThumbnailItemModel.IsShown; }
            set { ThumbnailItemModel.IsShown = value; }
        }

        public bool IsPrint
        {
            get { return ThumbnailItemModel.IsPrint; }
            set { ThumbnailItemModel.IsPrint = value; }
        }

        /// <summary>
        /// Uses the same numeric cast to Visibility as CountOperationVisibility.
        /// </summary>
        public Visibility IsPrintVisibility
        {
            get { return (Visibility)ThumbnailItemModel.IsPrintVisibility; }
        }

        /// <summary>
        /// Unsigned, so a negative width cannot be set from here. Values pass through to the model
        /// unchanged.
        /// </summary>
        public uint Width
        {
            get { return ThumbnailItemModel.Width; }
            set { ThumbnailItemModel.Width = value; }
        }
    }
}
