/*
 * Binds native paper-size view models to managed link objects. LinkFrom resolves a native pointer
 * to its registered link through ReferencesHandle. Every Install method stores a CallbackDelegate
 * in a static field and then gives its function pointer to the matching native install routine.
 * The routines cover construction, destruction and changes to id, name, display name, separator
 * flag, item type, custom flag and fixedFormPaperSize_100mm. Each event holds a single delegate
 * shared by every instance.
 */
using galnenia.model;
using galnenia.view_model;
using GALNENIA.Common;
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    public partial class PaperSizeDataPresentationModelLink : ObjectPresentationModelLink
    {
        #region static

        /// <summary>
        /// The body is empty, so each delegate field starts as null and stays null until its
        /// Install method is called.
        /// </summary>
        unsafe static PaperSizeDataPresentationModelLink()
        {   
        }

        /// <summary>
        /// A null pointer short-circuits to null without touching ReferencesHandle. A non-null
        /// pointer goes through the offset-and-lookup steps below, and any type mismatch in the
        /// result surfaces as InvalidCastException at the cast.
        /// </summary>
        unsafe public static PaperSizeDataPresentationModelLink LinkFrom(System.IntPtr presentationModel)
 {
     // The pointer is the model's GCHandle; its callback data leads back to the link.
     return LinkOf<PaperSizeDataPresentationModelLink>(presentationModel);
 }

        private static CallbackDelegate constructedDelegate_;
        unsafe public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // Assigning the field first is what keeps the delegate reachable.
            // GetFunctionPointerForDelegate gives native code a raw pointer that holds no GC
            // reference.
            constructedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            // Calling an Install method again overwrites the field, so this field no longer holds
            // the earlier delegate.
            install_constructionhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate destructingDelegate_;
        unsafe public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_destructionhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate idChangedDelegate_;
        unsafe public static void InstallIdChangedDelegate(CallbackDelegate @delegate)
        {
            idChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_idchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate nameChangedDelegate_;
        unsafe public static void InstallNameChangedDelegate(CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_namechangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate displayNameChangedDelegate_;
        unsafe public static void InstallDisplayNameChangedDelegate(CallbackDelegate @delegate)
        {
            displayNameChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_displaynamechangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate isSeparatorChangedDelegate_;
        unsafe public static void InstallIsSeparatorChangedDelegate(CallbackDelegate @delegate)
        {
            isSeparatorChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_isseparatorchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate itemTypeChangedDelegate_;
        unsafe public static void InstallItemTypeChangedDelegate(CallbackDelegate @delegate)
        {
            itemTypeChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_itemtypechangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate isCustomChangedDelegate_;
        unsafe public static void InstallIsCustomChangedDelegate(CallbackDelegate @delegate)
        {
            isCustomChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_iscustomchangedhandler_(funcPtr.ToPointer());
        }

        private static CallbackDelegate fixedFormPaperSize_100mmChangedDelegate_;
        unsafe public static void InstallFixedFormPaperSize_100mmChangedDelegate(CallbackDelegate @delegate)
        {
            fixedFormPaperSize_100mmChangedDelegate_ = @delegate;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(@delegate);
            install_fixedformpapersize_100mmchangedhandler_(funcPtr.ToPointer());
        }

        #endregion // static

        #region method

        public PaperSizeDataPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {

        }

        #endregion // method

        private PaperSizeDataPresentationModel PaperSizeDataModel
        {
            get { return ModelAs<PaperSizeDataPresentationModel>(); }
        }

        public string Id
        {
            get { return PaperSizeDataModel.Id; }
            set { PaperSizeDataModel.Id = value; }
        }

        public string Name
        {
            get { return PaperSizeDataModel.Name; }
            set { PaperSizeDataModel.Name = value; }
        }

        public string DisplayName
        {
            get { return PaperSizeDataModel.DisplayName; }
        }

        public bool IsSeparator
        {
            get { return PaperSizeDataModel.IsSeparator; }
            set { PaperSizeDataModel.IsSeparator = value; }
        }

        public int ItemType
        {
            get { return PaperSizeDataModel.ItemType; }
            set { PaperSizeDataModel.ItemType = value; }
        }

        public bool IsCustom
        {
            get { return PaperSizeDataModel.IsCustom; }
            set { PaperSizeDataModel.IsCustom = value; }
        }

        public Size100mmPresentationModelLink FixedFormPaperSize_100mm
        {
            get { return LinkOf<Size100mmPresentationModelLink>(PaperSizeDataModel.FixedFormPaperSize_100mm); }
            set { PaperSizeDataModel.FixedFormPaperSize_100mm = ModelOf<Size100mmPresentationModel>(value); }
        }
    }
}
