/*
 * Wraps a native frame-size info model for the UI, exposing a read-only Name and DisplayName and a
 * writable IsSeparator flag. Static Install methods cache each callback delegate in a static field
 * before handing its function pointer to native registration. This keeps each delegate alive for
 * as long as native code may call it. Instances of this link are also produced by LinkOf in the
 * frame-settings area and the size-setting window collections.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public partial class GWFrameSizeInfoPresentationModelLink : ObjectPresentationModelLink
    {
        //コールバックデリゲートのキャッシュ
        private static CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Shared static delegate cache, one per notification; overwriting one drops this field's
        /// reference to the earlier delegate.
        /// </summary>
        private static CallbackDelegate destructingDelegate_;
        private static CallbackDelegate nameChangedDelegate_;
        private static CallbackDelegate isSeparatorChangedDelegate_;
        private static CallbackDelegate displayNameChangedDelegate_;

        public GWFrameSizeInfoPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        { }

		public unsafe static void InstallConstructedDelegate(CallbackDelegate  @delegate)
		{
			constructedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallConstructedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallDestructingDelegate(CallbackDelegate  @delegate)
		{
			destructingDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallDestructingDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallNameChangedDelegate(CallbackDelegate  @delegate)
		{
			nameChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallNameChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallIsSeparatorChangedDelegate(CallbackDelegate  @delegate)
		{
			isSeparatorChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallIsSeparatorChangedDelegate(fpointer.ToPointer());
		}

		public unsafe static void InstallDisplayNameChangedDelegate(CallbackDelegate  @delegate)
		{
			displayNameChangedDelegate_ = @delegate;
			IntPtr fpointer = Marshal.GetFunctionPointerForDelegate(@delegate);
			ManagedPModelInstallDisplayNameChangedDelegate(fpointer.ToPointer());
		}

		private GWFrameSizeInfoPresentationModel GWFrameSizeInfoModel
		{
			get { return ModelAs<GWFrameSizeInfoPresentationModel>(); }
		}

		/// <summary>
		/// DisplayName and Name are read separately from the model; this link derives neither from
		/// the other.
		/// </summary>
		public string DisplayName
		{
			get { return GWFrameSizeInfoModel.DisplayName; }
		}

		public bool IsSeparator
		{
			get { return GWFrameSizeInfoModel.IsSeparator; }
			// IsSeparator is the only writable property here, and its setter writes the model
			// directly.
			set { GWFrameSizeInfoModel.IsSeparator = value; }
		}

		public string Name
		{
			get { return GWFrameSizeInfoModel.Name; }
		}
	}
}
