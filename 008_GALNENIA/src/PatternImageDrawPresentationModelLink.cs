/*
 * Links native pattern image drawing models to their managed objects and lets managed code install
 * the callbacks native code invokes for them. LinkFrom resolves a native model pointer to its
 * managed link through the model's usable_ member and a references handle, returning null for a
 * null pointer. Each Install method roots its delegate in a static field before passing a function
 * pointer to native code, so every instance shares one delegate per notification: construction,
 * destruction, and changes to image data, destination and source rectangles, alpha, rotation and
 * z-index.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace GALNENIA
{
	namespace ViewModel
	{
		/// <summary>
		/// PatternImageDrawPresentationModelクラスの表示用データ取得を行うクラス
		/// プログラムコードでのアクセスおよびBINDINGにて直接取得可能
		/// </summary>
		public class PatternImageDrawPresentationModelLink : ObjectPresentationModelLink
		{
			/// <summary>
			/// Derives from ObjectPresentationModelLink rather than ViewPresentationModelLink; the
			/// native pointer goes to that base unchanged.
			/// </summary>
			public PatternImageDrawPresentationModelLink(IntPtr presentationModel)
				:base(presentationModel)
			{
			}

			/// <summary>
			/// Resolves the managed link through the model's usable_ member and its references
			/// handle; a null pointer gives null, and an object of another class from GetSecond
			/// makes the cast throw InvalidCastException.
			/// </summary>
			public static PatternImageDrawPresentationModelLink LinkFrom(System.IntPtr presentationModel)
			{
			    // The pointer is the model's GCHandle; its callback data leads back to the link.
			    return LinkOf<PatternImageDrawPresentationModelLink>(presentationModel);
			}

			#region 個別通知

			#region ネイティブコールバック登録 static delegate

			/// <summary>
			/// The static field roots the delegate; Marshal.GetFunctionPointerForDelegate does not,
			/// so dropping it would let the garbage collector free the target while native code
			/// still holds its pointer.
			/// </summary>
			private static CallbackDelegate constructedDelegate_ = null;

			public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
			{
				constructedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternImageDrawPresentationModelLink_installConstructedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate destructingDelegate_ = null;

			public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
			{
				destructingDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternImageDrawPresentationModelLink_installDestructingCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate imageDataChangedDelegate_ = null;

			public static unsafe void InstallImageDataChangedDelegate(CallbackDelegate @delegate)
			{
				imageDataChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternImageDrawPresentationModelLink_installImageDataChangedCallback(pFunc.ToPointer());
			}

			/// <summary>
			/// DstRect and SrcRect are separate notifications with separate stored delegates.
			/// </summary>
			private static CallbackDelegate dstRectChangedDelegate_ = null;

			public static unsafe void InstallDstRectChangedDelegate(CallbackDelegate @delegate)
			{
				dstRectChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternImageDrawPresentationModelLink_installDstRectChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate srcRectChangedDelegate_ = null;

			public static unsafe void InstallSrcRectChangedDelegate(CallbackDelegate @delegate)
			{
				srcRectChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternImageDrawPresentationModelLink_installSrcRectChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate alphaChangedDelegate_ = null;

			public static unsafe void InstallAlphaChangedDelegate(CallbackDelegate @delegate)
			{
				alphaChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternImageDrawPresentationModelLink_installAlphaChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate rotateChangedDelegate_ = null;

			public static unsafe void InstallRotateChangedDelegate(CallbackDelegate @delegate)
			{
				rotateChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternImageDrawPresentationModelLink_installRotateChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate zIndexChangedDelegate_ = null;

			public static unsafe void InstallZIndexChangedDelegate(CallbackDelegate @delegate)
			{
				zIndexChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternImageDrawPresentationModelLink_installZIndexChangedCallback(pFunc.ToPointer());
			}
			#endregion

			#endregion

			private galnenia.view_model.PatternImageDrawPresentationModel PatternImageDrawModel
			{
				get { return ModelAs<galnenia.view_model.PatternImageDrawPresentationModel>(); }
			}

			/// <summary>The model's image file bytes decoded for the view; null while the model has no image.</summary>
			public System.Windows.Media.Imaging.BitmapSource ImageData
			{
				get
				{
					var data = PatternImageDrawModel.ImageData;
					if (data == null)
					{
						return null;
					}
					return System.Windows.Media.Imaging.BitmapFrame.Create(new System.IO.MemoryStream(data), System.Windows.Media.Imaging.BitmapCreateOptions.None, System.Windows.Media.Imaging.BitmapCacheOption.OnLoad);
				}
			}

			public RectDoublePresentationModelLink DstRect
			{
				get { return LinkOf<RectDoublePresentationModelLink>(PatternImageDrawModel.DstRect); }
			}

			public RectPresentationModelLink SrcRect
			{
				get { return LinkOf<RectPresentationModelLink>(PatternImageDrawModel.SrcRect); }
			}

			public int Alpha
			{
				get { return PatternImageDrawModel.Alpha; }
			}

			public int Rotate
			{
				get { return PatternImageDrawModel.Rotate; }
			}

			public int ZIndex
			{
				get { return PatternImageDrawModel.ZIndex; }
			}
		}
	}
}
