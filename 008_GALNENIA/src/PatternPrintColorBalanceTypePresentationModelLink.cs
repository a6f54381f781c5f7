/*
 * Links native pattern-print colour balance type models to their managed objects and registers
 * three native callbacks for them: construction, destruction and name change. LinkFrom finds the
 * managed object from the model's usable_ member via a references handle. Each Install method
 * keeps its delegate in a static field before giving native code a function pointer to it.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace GALNENIA
{
	namespace ViewModel
	{
		/// <summary>
		/// PatternPrintColorBalanceTypePresentationModelクラスの表示用データ取得を行うクラス
		/// プログラムコードでのアクセスおよびBINDINGにて直接取得可能
		/// </summary>
		public class PatternPrintColorBalanceTypePresentationModelLink : ObjectPresentationModelLink
		{
			public PatternPrintColorBalanceTypePresentationModelLink(IntPtr presentationModel)
				:base(presentationModel)
			{
			}

			/// <summary>
			/// Takes the concrete PatternPrintColorBalanceTypePresentationModel, not a Base type;
			/// null returns null, and a mismatched object makes the cast throw
			/// InvalidCastException.
			/// </summary>
			public static PatternPrintColorBalanceTypePresentationModelLink LinkFrom(System.IntPtr presentationModel)
			{
			    // The pointer is the model's GCHandle; its callback data leads back to the link.
			    return LinkOf<PatternPrintColorBalanceTypePresentationModelLink>(presentationModel);
			}

			#region 個別通知

			#region ネイティブコールバック登録 static delegate

			private static CallbackDelegate constructedDelegate_ = null;

			/// <summary>
			/// Storing comes first so the delegate is rooted before native code can call through
			/// the pointer; a null delegate throws ArgumentNullException.
			/// </summary>
			public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
			{
				constructedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternPrintColorBalanceTypePresentationModelLink_installConstructedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate destructingDelegate_ = null;

			public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
			{
				destructingDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternPrintColorBalanceTypePresentationModelLink_installDestructingCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate nameChangedDelegate_ = null;

			public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
			{
				nameChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.PatternPrintColorBalanceTypePresentationModelLink_installNameChangedCallback(pFunc.ToPointer());
			}
			#endregion

			#endregion

			private galnenia.view_model.PatternPrintColorBalanceTypePresentationModel PatternPrintColorBalanceTypeModel
			{
				get { return ModelAs<galnenia.view_model.PatternPrintColorBalanceTypePresentationModel>(); }
			}

			public string Name
			{
				get { return PatternPrintColorBalanceTypeModel.Name; }
				set { PatternPrintColorBalanceTypeModel.Name = value; }
			}
		}
	}
}
