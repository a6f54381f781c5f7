/*
 * Connects native pattern-print parameter size models to their managed link objects, and registers
 * the native callbacks for construction, destruction and name changes. LinkFrom goes from the
 * native pointer through the usable_ member and a references handle to the managed object. Install
 * methods store their delegate statically, so one handler serves every instance and a later call
 * replaces it.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace GALNENIA
{
	namespace ViewModel
	{
		/// <summary>
		/// PatternPrintParameterSizePresentationModelクラスの表示用データ取得を行うクラス
		/// プログラムコードでのアクセスおよびBINDINGにて直接取得可能
		/// </summary>
		public class PatternPrintParameterSizePresentationModelLink : ObjectPresentationModelLink
		{
			public PatternPrintParameterSizePresentationModelLink(IntPtr presentationModel)
				:base(presentationModel)
			{
			}

			/// <summary>
			/// A null model gives null without a handle lookup; otherwise the cast throws
			/// InvalidCastException if GetSecond returns another class.
			/// </summary>
			public static PatternPrintParameterSizePresentationModelLink LinkFrom(System.IntPtr presentationModel)
			{
			    // The pointer is the model's GCHandle; its callback data leads back to the link.
			    return LinkOf<PatternPrintParameterSizePresentationModelLink>(presentationModel);
			}

			#region 個別通知

			#region ネイティブコールバック登録 static delegate

			private static CallbackDelegate constructedDelegate_ = null;

			public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
			{
				constructedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternPrintParameterSizePresentationModelLink_installConstructedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate destructingDelegate_ = null;

			public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
			{
				destructingDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternPrintParameterSizePresentationModelLink_installDestructingCallback(pFunc.ToPointer());
			}

			/// <summary>
			/// Without this static reference the garbage collector could free the delegate while
			/// native code still holds the pointer made from it.
			/// </summary>
			private static CallbackDelegate nameChangedDelegate_ = null;

			public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
			{
				nameChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternPrintParameterSizePresentationModelLink_installNameChangedCallback(pFunc.ToPointer());
			}
			#endregion

			#endregion

			private galnenia.view_model.PatternPrintParameterSizePresentationModel PatternPrintParameterSizeModel
			{
				get { return ModelAs<galnenia.view_model.PatternPrintParameterSizePresentationModel>(); }
			}

			public string Name
			{
				get { return PatternPrintParameterSizeModel.Name; }
				set { PatternPrintParameterSizeModel.Name = value; }
			}
		}
	}
}
