/*
 * Connects native other-settings view models to their managed link objects and lets managed code
 * register the handlers that native code calls back. LinkFrom goes from a native model pointer to
 * the managed object through the model's usable_ member and a references handle. Each Install
 * method stores its CallbackDelegate in a static field and only then hands native code a function
 * pointer made from it, which keeps the delegate reachable while native code may call it. Because
 * the fields are static, one delegate per notification serves every instance, and a later Install
 * call overwrites the stored delegate.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA
{
	namespace ViewModel
	{
		/// <summary>
		/// OtherSettingsInfoPresentationModelクラスの表示用データ取得を行うクラス
		/// プログラムコードでのアクセスおよびBINDINGにて直接取得可能
		/// </summary>
		public class OtherSettingsInfoPresentationModelLink : ViewPresentationModelLink
		{
			/// <summary>
			/// Takes the pointer of a native model that already exists and passes it unchanged to
			/// ViewPresentationModelLink; the class itself holds no per-instance fields, since
			/// every field below is static.
			/// </summary>
			public OtherSettingsInfoPresentationModelLink(IntPtr presentationModel)
				:base(presentationModel)
			{
			}

			/// <summary>
			/// Returns the managed link for a native model, or null for a null pointer. The address
			/// of the model's usable_ member is given to galnenia.cli.model.GetReferencesHandle, the
			/// result is converted to IntPtr, and the object GALNENIA.Common.ReferencesHandle.GetSecond
			/// returns for it is cast to this class. A null from GetSecond passes through the cast
			/// as null; an object of another class makes the cast throw InvalidCastException.
			/// </summary>
			public static OtherSettingsInfoPresentationModelLink LinkFrom(System.IntPtr presentationModel)
			{
			    // The pointer is the model's GCHandle; its callback data leads back to the link.
			    return LinkOf<OtherSettingsInfoPresentationModelLink>(presentationModel);
			}

			#region 個別通知

			#region ネイティブコールバック登録 static delegate

			/// <summary>
			/// Holds the constructed-notification delegate. Marshal.GetFunctionPointerForDelegate
			/// does not keep the delegate alive, so without this static reference the garbage
			/// collector could reclaim it while native code still holds the pointer, and a later
			/// callback would call into freed code.
			/// </summary>
			private static CallbackDelegate constructedDelegate_ = null;

			/// <summary>
			/// Registers the handler for a newly constructed native model. The field is written
			/// before the pointer is created and passed, so the delegate is already rooted when
			/// native code receives it; for example, calling this with A and then B leaves only B
			/// in constructedDelegate_.
			/// </summary>
			public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
			{
				constructedDelegate_ = @delegate;
				// A null delegate makes GetFunctionPointerForDelegate throw ArgumentNullException,
				// so the cli method on the next line is not reached.
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				// ToPointer converts the IntPtr to the void* that the cli method takes; that
				// conversion is why the method is marked unsafe.
				cli.OtherSettingsInfoPresentationModelLink_installConstructedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate destructingDelegate_ = null;

			/// <summary>
			/// Registers the handler for a native model that is being destroyed, following the same
			/// store-then-register steps with its own field and its own cli method.
			/// </summary>
			public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
			{
				destructingDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installDestructingCallback(pFunc.ToPointer());
			}

			/// <summary>
			/// From here on, each field and Install method pair carries one property-changed
			/// notification; the pairs are independent, so installing one never touches another
			/// pair's field or cli method.
			/// </summary>
			private static CallbackDelegate isShowPrintableAreaChangedDelegate_ = null;

			public static unsafe void InstallIsShowPrintableAreaChangedDelegate(CallbackDelegate @delegate)
			{
				isShowPrintableAreaChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installIsShowPrintableAreaChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate isShowUsingHightDefinitionChangedDelegate_ = null;

			/// <summary>
			/// Hight is spelled the same way in this method, its field and its cli method; the
			/// three names are separate, so renaming one leaves the others as they are.
			/// </summary>
			public static unsafe void InstallIsShowUsingHightDefinitionChangedDelegate(CallbackDelegate @delegate)
			{
				isShowUsingHightDefinitionChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installIsShowUsingHightDefinitionChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate isReflectColorAdjustInPreviewChangedDelegate_ = null;

			public static unsafe void InstallIsReflectColorAdjustInPreviewChangedDelegate(CallbackDelegate @delegate)
			{
				isReflectColorAdjustInPreviewChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installIsReflectColorAdjustInPreviewChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate isTargetOfCurrentImageChangedDelegate_ = null;

			public static unsafe void InstallIsTargetOfCurrentImageChangedDelegate(CallbackDelegate @delegate)
			{
				isTargetOfCurrentImageChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installIsTargetOfCurrentImageChangedCallback(pFunc.ToPointer());
			}

			/// <summary>
			/// Languages and CurrentLanguageIndex are installed separately, each with its own
			/// stored delegate and cli method, so installing one does not install the other.
			/// </summary>
			private static CallbackDelegate languagesChangedDelegate_ = null;

			public static unsafe void InstallLanguagesChangedDelegate(CallbackDelegate @delegate)
			{
				languagesChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installLanguagesChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate currentLanguageIndexChangedDelegate_ = null;

			public static unsafe void InstallCurrentLanguageIndexChangedDelegate(CallbackDelegate @delegate)
			{
				currentLanguageIndexChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installCurrentLanguageIndexChangedCallback(pFunc.ToPointer());
			}

			/// <summary>
			/// The DPP group starts here: colour matchings, current matching type index, selected
			/// monitor profile name and reference button enabled. The PS, PSE, PSLR and PPL groups
			/// below repeat these four notifications with their own fields and cli methods, so each
			/// group must be installed on its own.
			/// </summary>
			private static CallbackDelegate dPPcolorMatchingsChangedDelegate_ = null;

			public static unsafe void InstallDPPcolorMatchingsChangedDelegate(CallbackDelegate @delegate)
			{
				dPPcolorMatchingsChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installDPPcolorMatchingsChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate currentMatchingTypeIndexDPPChangedDelegate_ = null;

			public static unsafe void InstallCurrentMatchingTypeIndexDPPChangedDelegate(CallbackDelegate @delegate)
			{
				currentMatchingTypeIndexDPPChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexDPPChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate selectedDPPMonitorProfileNameChangedDelegate_ = null;

			public static unsafe void InstallSelectedDPPMonitorProfileNameChangedDelegate(CallbackDelegate @delegate)
			{
				selectedDPPMonitorProfileNameChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installSelectedDPPMonitorProfileNameChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate isDPPReferenceButtonEnabledChangedDelegate_ = null;

			/// <summary>
			/// Each group's fourth method covers the reference button's enabled state; like all of
			/// them it stores only the delegate and holds no button state itself.
			/// </summary>
			public static unsafe void InstallIsDPPReferenceButtonEnabledChangedDelegate(CallbackDelegate @delegate)
			{
				isDPPReferenceButtonEnabledChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installIsDPPReferenceButtonEnabledChangedCallback(pFunc.ToPointer());
			}

			/// <summary>
			/// PS group, the same four notifications as the DPP group; its fields are distinct, so
			/// a PS delegate never replaces a DPP one.
			/// </summary>
			private static CallbackDelegate pSColorMatchingsChangedDelegate_ = null;

			public static unsafe void InstallPSColorMatchingsChangedDelegate(CallbackDelegate @delegate)
			{
				pSColorMatchingsChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installPSColorMatchingsChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate currentMatchingTypeIndexPSChangedDelegate_ = null;

			public static unsafe void InstallCurrentMatchingTypeIndexPSChangedDelegate(CallbackDelegate @delegate)
			{
				currentMatchingTypeIndexPSChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPSChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate selectedPSMonitorProfileNameChangedDelegate_ = null;

			public static unsafe void InstallSelectedPSMonitorProfileNameChangedDelegate(CallbackDelegate @delegate)
			{
				selectedPSMonitorProfileNameChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installSelectedPSMonitorProfileNameChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate isPSReferenceButtonEnabledChangedDelegate_ = null;

			public static unsafe void InstallIsPSReferenceButtonEnabledChangedDelegate(CallbackDelegate @delegate)
			{
				isPSReferenceButtonEnabledChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installIsPSReferenceButtonEnabledChangedCallback(pFunc.ToPointer());
			}

			/// <summary>
			/// PSE group, the third set of the same four notifications.
			/// </summary>
			private static CallbackDelegate pSEColorMatchingsChangedDelegate_ = null;

			public static unsafe void InstallPSEColorMatchingsChangedDelegate(CallbackDelegate @delegate)
			{
				pSEColorMatchingsChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installPSEColorMatchingsChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate currentMatchingTypeIndexPSEChangedDelegate_ = null;

			public static unsafe void InstallCurrentMatchingTypeIndexPSEChangedDelegate(CallbackDelegate @delegate)
			{
				currentMatchingTypeIndexPSEChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPSEChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate selectedPSEMonitorProfileNameChangedDelegate_ = null;

			public static unsafe void InstallSelectedPSEMonitorProfileNameChangedDelegate(CallbackDelegate @delegate)
			{
				selectedPSEMonitorProfileNameChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installSelectedPSEMonitorProfileNameChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate isPSEReferenceButtonEnabledChangedDelegate_ = null;

			public static unsafe void InstallIsPSEReferenceButtonEnabledChangedDelegate(CallbackDelegate @delegate)
			{
				isPSEReferenceButtonEnabledChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installIsPSEReferenceButtonEnabledChangedCallback(pFunc.ToPointer());
			}

			/// <summary>
			/// PSLR group, the fourth set of the four colour-matching notifications.
			/// </summary>
			private static CallbackDelegate pSLRColorMatchingsChangedDelegate_ = null;

			public static unsafe void InstallPSLRColorMatchingsChangedDelegate(CallbackDelegate @delegate)
			{
				pSLRColorMatchingsChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installPSLRColorMatchingsChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate currentMatchingTypeIndexPSLRChangedDelegate_ = null;

			public static unsafe void InstallCurrentMatchingTypeIndexPSLRChangedDelegate(CallbackDelegate @delegate)
			{
				currentMatchingTypeIndexPSLRChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPSLRChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate selectedPSLRMonitorProfileNameChangedDelegate_ = null;

			public static unsafe void InstallSelectedPSLRMonitorProfileNameChangedDelegate(CallbackDelegate @delegate)
			{
				selectedPSLRMonitorProfileNameChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installSelectedPSLRMonitorProfileNameChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate isPSLRReferenceButtonEnabledChangedDelegate_ = null;

			public static unsafe void InstallIsPSLRReferenceButtonEnabledChangedDelegate(CallbackDelegate @delegate)
			{
				isPSLRReferenceButtonEnabledChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installIsPSLRReferenceButtonEnabledChangedCallback(pFunc.ToPointer());
			}

			/// <summary>
			/// PPL group, the last of the five sets; its four methods mirror the DPP ones line for
			/// line.
			/// </summary>
			private static CallbackDelegate pPLColorMatchingsChangedDelegate_ = null;

			public static unsafe void InstallPPLColorMatchingsChangedDelegate(CallbackDelegate @delegate)
			{
				pPLColorMatchingsChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installPPLColorMatchingsChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate currentMatchingTypeIndexPPLChangedDelegate_ = null;

			public static unsafe void InstallCurrentMatchingTypeIndexPPLChangedDelegate(CallbackDelegate @delegate)
			{
				currentMatchingTypeIndexPPLChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installCurrentMatchingTypeIndexPPLChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate selectedPPLMonitorProfileNameChangedDelegate_ = null;

			public static unsafe void InstallSelectedPPLMonitorProfileNameChangedDelegate(CallbackDelegate @delegate)
			{
				selectedPPLMonitorProfileNameChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installSelectedPPLMonitorProfileNameChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate isPPLReferenceButtonEnabledChangedDelegate_ = null;

			public static unsafe void InstallIsPPLReferenceButtonEnabledChangedDelegate(CallbackDelegate @delegate)
			{
				isPPLReferenceButtonEnabledChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installIsPPLReferenceButtonEnabledChangedCallback(pFunc.ToPointer());
			}

			/// <summary>
			/// The two preview notifications close the list; like the rest they keep their delegate
			/// in a field of their own, so each needs its own Install call.
			/// </summary>
			private static CallbackDelegate useOnlyApplyPreviewChangedDelegate_ = null;

			public static unsafe void InstallUseOnlyApplyPreviewChangedDelegate(CallbackDelegate @delegate)
			{
				useOnlyApplyPreviewChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installUseOnlyApplyPreviewChangedCallback(pFunc.ToPointer());
			}

			private static CallbackDelegate useApplyPreviewThumbnailChangedDelegate_ = null;

			public static unsafe void InstallUseApplyPreviewThumbnailChangedDelegate(CallbackDelegate @delegate)
			{
				// Like every field here, useApplyPreviewThumbnailChangedDelegate_ is written but
				// never read in this class; holding the reference is what keeps the callback
				// valid.
				useApplyPreviewThumbnailChangedDelegate_ = @delegate;
				IntPtr pFunc = Marshal.GetFunctionPointerForDelegate(@delegate);
				cli.OtherSettingsInfoPresentationModelLink_installUseApplyPreviewThumbnailChangedCallback(pFunc.ToPointer());
			}
			#endregion

			#endregion

			private galnenia.view_model.OtherSettingsInfoPresentationModel OtherSettingsInfoModel
			{
				get { return ModelAs<galnenia.view_model.OtherSettingsInfoPresentationModel>(); }
			}

			public bool IsShowPrintableArea
			{
				get { return OtherSettingsInfoModel.IsShowPrintableArea; }
				set { OtherSettingsInfoModel.IsShowPrintableArea = value; }
			}

			public bool IsShowUsingHightDefinition
			{
				get { return OtherSettingsInfoModel.IsShowUsingHightDefinition; }
				set { OtherSettingsInfoModel.IsShowUsingHightDefinition = value; }
			}

			public bool IsReflectColorAdjustInPreview
			{
				get { return OtherSettingsInfoModel.IsReflectColorAdjustInPreview; }
				set { OtherSettingsInfoModel.IsReflectColorAdjustInPreview = value; }
			}

			public bool IsTargetOfCurrentImage
			{
				get { return OtherSettingsInfoModel.IsTargetOfCurrentImage; }
				set { OtherSettingsInfoModel.IsTargetOfCurrentImage = value; }
			}

			public System.Collections.ObjectModel.ObservableCollection<string> Languages
			{
				get { return new System.Collections.ObjectModel.ObservableCollection<string>(OtherSettingsInfoModel.Languages); }
				set { OtherSettingsInfoModel.Languages = value == null ? new System.Collections.Generic.List<string>() : new System.Collections.Generic.List<string>(value); }
			}

			public int CurrentLanguageIndex
			{
				get { return OtherSettingsInfoModel.CurrentLanguageIndex; }
				set { OtherSettingsInfoModel.CurrentLanguageIndex = value; }
			}

			public System.Collections.ObjectModel.ObservableCollection<string> DPPcolorMatchings
			{
				get { return new System.Collections.ObjectModel.ObservableCollection<string>(OtherSettingsInfoModel.DPPcolorMatchings); }
				set { OtherSettingsInfoModel.DPPcolorMatchings = value == null ? new System.Collections.Generic.List<string>() : new System.Collections.Generic.List<string>(value); }
			}

			public int CurrentMatchingTypeIndexDPP
			{
				get { return OtherSettingsInfoModel.CurrentMatchingTypeIndexDPP; }
				set { OtherSettingsInfoModel.CurrentMatchingTypeIndexDPP = value; }
			}

			public string SelectedDPPMonitorProfileName
			{
				get { return OtherSettingsInfoModel.SelectedDPPMonitorProfileName; }
				set { OtherSettingsInfoModel.SelectedDPPMonitorProfileName = value; }
			}

			public bool IsDPPReferenceButtonEnabled
			{
				get { return OtherSettingsInfoModel.IsDPPReferenceButtonEnabled; }
				set { OtherSettingsInfoModel.IsDPPReferenceButtonEnabled = value; }
			}

			public System.Collections.ObjectModel.ObservableCollection<string> PSColorMatchings
			{
				get { return new System.Collections.ObjectModel.ObservableCollection<string>(OtherSettingsInfoModel.PSColorMatchings); }
				set { OtherSettingsInfoModel.PSColorMatchings = value == null ? new System.Collections.Generic.List<string>() : new System.Collections.Generic.List<string>(value); }
			}

			public int CurrentMatchingTypeIndexPS
			{
				get { return OtherSettingsInfoModel.CurrentMatchingTypeIndexPS; }
				set { OtherSettingsInfoModel.CurrentMatchingTypeIndexPS = value; }
			}

			public string SelectedPSMonitorProfileName
			{
				get { return OtherSettingsInfoModel.SelectedPSMonitorProfileName; }
				set { OtherSettingsInfoModel.SelectedPSMonitorProfileName = value; }
			}

			public bool IsPSReferenceButtonEnabled
			{
				get { return OtherSettingsInfoModel.IsPSReferenceButtonEnabled; }
				set { OtherSettingsInfoModel.IsPSReferenceButtonEnabled = value; }
			}

			public System.Collections.ObjectModel.ObservableCollection<string> PSEColorMatchings
			{
				get { return new System.Collections.ObjectModel.ObservableCollection<string>(OtherSettingsInfoModel.PSEColorMatchings); }
				set { OtherSettingsInfoModel.PSEColorMatchings = value == null ? new System.Collections.Generic.List<string>() : new System.Collections.Generic.List<string>(value); }
			}

			public int CurrentMatchingTypeIndexPSE
			{
				get { return OtherSettingsInfoModel.CurrentMatchingTypeIndexPSE; }
				set { OtherSettingsInfoModel.CurrentMatchingTypeIndexPSE = value; }
			}

			public string SelectedPSEMonitorProfileName
			{
				get { return OtherSettingsInfoModel.SelectedPSEMonitorProfileName; }
				set { OtherSettingsInfoModel.SelectedPSEMonitorProfileName = value; }
			}

			public bool IsPSEReferenceButtonEnabled
			{
				get { return OtherSettingsInfoModel.IsPSEReferenceButtonEnabled; }
				set { OtherSettingsInfoModel.IsPSEReferenceButtonEnabled = value; }
			}

			public System.Collections.ObjectModel.ObservableCollection<string> PSLRColorMatchings
			{
				get { return new System.Collections.ObjectModel.ObservableCollection<string>(OtherSettingsInfoModel.PSLRColorMatchings); }
				set { OtherSettingsInfoModel.PSLRColorMatchings = value == null ? new System.Collections.Generic.List<string>() : new System.Collections.Generic.List<string>(value); }
			}

			public int CurrentMatchingTypeIndexPSLR
			{
				get { return OtherSettingsInfoModel.CurrentMatchingTypeIndexPSLR; }
				set { OtherSettingsInfoModel.CurrentMatchingTypeIndexPSLR = value; }
			}

			public string SelectedPSLRMonitorProfileName
			{
				get { return OtherSettingsInfoModel.SelectedPSLRMonitorProfileName; }
				set { OtherSettingsInfoModel.SelectedPSLRMonitorProfileName = value; }
			}

			public bool IsPSLRReferenceButtonEnabled
			{
				get { return OtherSettingsInfoModel.IsPSLRReferenceButtonEnabled; }
				set { OtherSettingsInfoModel.IsPSLRReferenceButtonEnabled = value; }
			}

			public System.Collections.ObjectModel.ObservableCollection<string> PPLColorMatchings
			{
				get { return new System.Collections.ObjectModel.ObservableCollection<string>(OtherSettingsInfoModel.PPLColorMatchings); }
				set { OtherSettingsInfoModel.PPLColorMatchings = value == null ? new System.Collections.Generic.List<string>() : new System.Collections.Generic.List<string>(value); }
			}

			public int CurrentMatchingTypeIndexPPL
			{
				get { return OtherSettingsInfoModel.CurrentMatchingTypeIndexPPL; }
				set { OtherSettingsInfoModel.CurrentMatchingTypeIndexPPL = value; }
			}

			public string SelectedPPLMonitorProfileName
			{
				get { return OtherSettingsInfoModel.SelectedPPLMonitorProfileName; }
				set { OtherSettingsInfoModel.SelectedPPLMonitorProfileName = value; }
			}

			public bool IsPPLReferenceButtonEnabled
			{
				get { return OtherSettingsInfoModel.IsPPLReferenceButtonEnabled; }
				set { OtherSettingsInfoModel.IsPPLReferenceButtonEnabled = value; }
			}

			public bool UseOnlyApplyPreview
			{
				get { return OtherSettingsInfoModel.UseOnlyApplyPreview; }
				set { OtherSettingsInfoModel.UseOnlyApplyPreview = value; }
			}

			public bool UseApplyPreviewThumbnail
			{
				get { return OtherSettingsInfoModel.UseApplyPreviewThumbnail; }
				set { OtherSettingsInfoModel.UseApplyPreviewThumbnail = value; }
			}

			public void ColorMatchingChanged()
			{
				OtherSettingsInfoModel.ColorMatchingChanged();
			}

			public void ShowReferenceDialog(int index)
			{
				OtherSettingsInfoModel.ShowReferenceDialog(index);
			}

			public void SetDefaultOtherSetting()
			{
				OtherSettingsInfoModel.SetDefaultOtherSetting();
			}
		}
	}
}
