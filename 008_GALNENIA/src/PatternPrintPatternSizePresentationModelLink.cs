/*
 * Links native pattern-print pattern size models to their managed objects and registers native
 * callbacks for construction, destruction and name changes. LinkFrom follows the model's usable_
 * member to a references handle and casts the object found for it to this class. Each Install
 * method roots its delegate in a static field first, then passes native code a function pointer
 * made from it.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace GALNENIA
{
	namespace ViewModel
	{
		/// <summary>
		/// PatternPrintPatternSizePresentationModelクラスの表示用データ取得を行うクラス
		/// プログラムコードでのアクセスおよびBINDINGにて直接取得可能
		/// </summary>
		public class PatternPrintPatternSizePresentationModelLink : ObjectPresentationModelLink
		{
			public PatternPrintPatternSizePresentationModelLink(IntPtr presentationModel)
				:base(presentationModel)
			{
			}

			/// <summary>
			/// Returns null for a null pointer; otherwise GetSecond must return null or an object
			/// of this class, or the cast throws InvalidCastException.
			/// </summary>
			public static PatternPrintPatternSizePresentationModelLink LinkFrom(System.IntPtr presentationModel)
			{
			    // The pointer is the model's GCHandle; its callback data leads back to the link.
			    return LinkOf<PatternPrintPatternSizePresentationModelLink>(presentationModel);
			}

			#region 個別通知

			#region ネイティブコールバック登録 static delegate

			private static CallbackDelegate constructedDelegate_ = null;

			public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
			{
				constructedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternPrintPatternSizePresentationModelLink_installConstructedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate destructingDelegate_ = null;

			public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
			{
				destructingDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternPrintPatternSizePresentationModelLink_installDestructingCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate nameChangedDelegate_ = null;

			/// <summary>
			/// ToPointer gives the void* the cli method takes; that conversion is the only unsafe
			/// step in the method.
			/// </summary>
			public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
			{
				nameChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternPrintPatternSizePresentationModelLink_installNameChangedCallback(pFunc.ToPointer());
			}
			#endregion

			#endregion

			private galnenia.view_model.PatternPrintPatternSizePresentationModel PatternPrintPatternSizeModel
			{
				get { return ModelAs<galnenia.view_model.PatternPrintPatternSizePresentationModel>(); }
			}

			public string Name
			{
				get { return PatternPrintPatternSizeModel.Name; }
				set { PatternPrintPatternSizeModel.Name = value; }
			}
		}
	}
}
