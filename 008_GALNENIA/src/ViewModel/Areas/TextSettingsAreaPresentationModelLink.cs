/*
 * Exposes a text-settings model object to WPF data binding, starting from a model pointer passed
 * to the base class. Each static Install method takes one callback, keeps it in a static field,
 * turns it into a function pointer and hands that pointer to the matching install entry point of
 * this partial class. There is one such callback for construction, one for destruction and one for
 * each change listed in the field names. Instance properties read and write straight through to
 * the typed model from ModelAs. On the way they convert the model's integer visibility codes to
 * and from WPF Visibility, and copy the position list into and out of fresh collections. The
 * properties keep no copy of their own, so each get asks the model again.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace GALNENIA.ViewModel.Areas
{
    public partial class TextSettingsAreaPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Each field is shared by every instance of the class: there is one callback per event for
        /// the whole type, set through the matching static Install method and kept until that
        /// method is called again.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate alignPhotoInfoWithHFPositionSettingsVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentHeaderFooterPositionIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate footerSettingsVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate footerTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate footerTextMaxLengthChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate headerFooterPositionItemsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate headerFooterPositionSettingsVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate headerPrintSettingsVisibilityChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate headerTextChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate headerTextMaxLengthChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isAlignPhotoInfoWithHFPositionChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isEnabledAlignPhotoInfoWithHFPositionChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isEnabledHeaderFooterPositionSettingsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isEnabledPrintFooterSettingsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isEnabledPrintHeaderSettingsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isEnabledPrintPhotoInfoChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isEnabledPrintPrintSettingsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isExpandedChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isPrintFooterSettingsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isPrintHeaderSettingsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isPrintPhotoInfoChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isPrintPrintSettingsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate textSettingsAreaVisibilityChangedDelegate_;

        /// <summary>
        /// Hands the raw model pointer to the base constructor unchanged and adds no checks of its
        /// own, so a zero pointer is passed on as it is.
        /// </summary>
        public TextSettingsAreaPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// Assigning the field first keeps the delegate reachable after this method returns.
        /// GetFunctionPointerForDelegate does not keep the delegate alive by itself, and once the
        /// delegate is collected, a call through the pointer would jump into freed code. A second
        /// call overwrites the field, so only the latest delegate stays rooted here.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            // ToPointer turns the IntPtr into a void pointer, which is why each Install method is
            // marked unsafe.
            TextSettingsAreaPresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Follows the same three steps as InstallConstructedDelegate: root, convert, hand over.
        /// With a null argument the field is set to null, and then GetFunctionPointerForDelegate
        /// throws ArgumentNullException before any pointer is handed over.
        /// </summary>
        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Follows the same pattern. The stored field, not the caller's reference, is what keeps
        /// this callback alive for as long as its pointer stays registered.
        /// </summary>
        public static unsafe void InstallAlignPhotoInfoWithHFPositionSettingsVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            alignPhotoInfoWithHFPositionSettingsVisibilityChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallAlignPhotoInfoWithHFPositionSettingsVisibilityChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Registers the callback for the index that CurrentHeaderFooterPositionIndex reads and
        /// writes. The pattern is the same as the other Install methods.
        /// </summary>
        public static unsafe void InstallCurrentHeaderFooterPositionIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentHeaderFooterPositionIndexChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallCurrentHeaderFooterPositionIndexChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallFooterSettingsVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            footerSettingsVisibilityChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallFooterSettingsVisibilityChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallFooterTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            footerTextChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallFooterTextChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallFooterTextMaxLengthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            footerTextMaxLengthChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallFooterTextMaxLengthChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Registers the callback for the list behind HeaderFooterPositionItems. That property
        /// hands out a fresh copy on every get, so a view only sees new items when it reads the
        /// property again.
        /// </summary>
        public static unsafe void InstallHeaderFooterPositionItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            headerFooterPositionItemsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallHeaderFooterPositionItemsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallHeaderFooterPositionSettingsVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            headerFooterPositionSettingsVisibilityChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallHeaderFooterPositionSettingsVisibilityChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallHeaderPrintSettingsVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            headerPrintSettingsVisibilityChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallHeaderPrintSettingsVisibilityChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallHeaderTextChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            headerTextChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallHeaderTextChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Registers the callback for HeaderTextMaxLength. That property has no setter, so a change
        /// to it can only come from the model side.
        /// </summary>
        public static unsafe void InstallHeaderTextMaxLengthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            headerTextMaxLengthChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallHeaderTextMaxLengthChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsAlignPhotoInfoWithHFPositionChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isAlignPhotoInfoWithHFPositionChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsAlignPhotoInfoWithHFPositionChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsEnabledAlignPhotoInfoWithHFPositionChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isEnabledAlignPhotoInfoWithHFPositionChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsEnabledAlignPhotoInfoWithHFPositionChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsEnabledHeaderFooterPositionSettingsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isEnabledHeaderFooterPositionSettingsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsEnabledHeaderFooterPositionSettingsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsEnabledPrintFooterSettingsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isEnabledPrintFooterSettingsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsEnabledPrintFooterSettingsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsEnabledPrintHeaderSettingsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isEnabledPrintHeaderSettingsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsEnabledPrintHeaderSettingsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsEnabledPrintPhotoInfoChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isEnabledPrintPhotoInfoChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsEnabledPrintPhotoInfoChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Follows the same pattern as the Install methods above. Calling it again replaces both
        /// the rooted delegate and the pointer passed on.
        /// </summary>
        public static unsafe void InstallIsEnabledPrintPrintSettingsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isEnabledPrintPrintSettingsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsEnabledPrintPrintSettingsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsExpandedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isExpandedChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsExpandedChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsPrintFooterSettingsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isPrintFooterSettingsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsPrintFooterSettingsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsPrintHeaderSettingsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isPrintHeaderSettingsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsPrintHeaderSettingsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsPrintPhotoInfoChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isPrintPhotoInfoChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsPrintPhotoInfoChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsPrintPrintSettingsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isPrintPrintSettingsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallIsPrintPrintSettingsChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// This is the last Install method and follows the same pattern. Every field in this class
        /// is set only through its own Install method.
        /// </summary>
        public static unsafe void InstallTextSettingsAreaVisibilityChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            textSettingsAreaVisibilityChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            TextSettingsAreaPresentationModelLink_InstallTextSettingsAreaVisibilityChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Calls ModelAs on every access instead of caching the result. Every property below goes
        /// through this accessor, so each read or write reaches the current model object.
        /// </summary>
        private TextSettingsAreaPresentationModel TextSettingsAreaModel
        {
            get { return ModelAs<TextSettingsAreaPresentationModel>(); }
        }

        /// <summary>
        /// Reads and writes go straight through to the model, with no conversion or check.
        /// </summary>
        public bool IsExpanded
        {
            get { return TextSettingsAreaModel.IsExpanded; }
            set { TextSettingsAreaModel.IsExpanded = value; }
        }

        /// <summary>
        /// The model keeps visibility as an int, and the casts map it to and from the WPF
        /// Visibility enum (Visible = 0, Hidden = 1, Collapsed = 2). For example, setting Collapsed
        /// stores 2, and a stored 1 reads back as Hidden. The cast checks no range, so a stored 7
        /// would read back as an unnamed Visibility value.
        /// </summary>
        public Visibility TextSettingsAreaVisibility
        {
            get { return (Visibility)TextSettingsAreaModel.TextSettingsAreaVisibility; }
            set { TextSettingsAreaModel.TextSettingsAreaVisibility = (int)value; }
        }

        public bool IsPrintPhotoInfo
        {
            get { return TextSettingsAreaModel.IsPrintPhotoInfo; }
            set { TextSettingsAreaModel.IsPrintPhotoInfo = value; }
        }

        /// <summary>
        /// This property is read-only here: its value comes from the model, and this class offers
        /// no way to set it.
        /// </summary>
        public bool IsEnabledPrintPhotoInfo
        {
            get { return TextSettingsAreaModel.IsEnabledPrintPhotoInfo; }
        }

        /// <summary>
        /// Reads and writes go straight through to the model as a bool.
        /// </summary>
        public bool IsPrintPrintSettings
        {
            get { return TextSettingsAreaModel.IsPrintPrintSettings; }
            set { TextSettingsAreaModel.IsPrintPrintSettings = value; }
        }

        /// <summary>
        /// This is a read-only mirror of the model's flag, and nothing in this class changes it.
        /// </summary>
        public bool IsEnabledPrintPrintSettings
        {
            get { return TextSettingsAreaModel.IsEnabledPrintPrintSettings; }
        }

        /// <summary>
        /// Reads and writes go straight through to the model as a bool.
        /// </summary>
        public bool IsPrintHeaderSettings
        {
            get { return TextSettingsAreaModel.IsPrintHeaderSettings; }
            set { TextSettingsAreaModel.IsPrintHeaderSettings = value; }
        }

        public bool IsEnabledPrintHeaderSettings
        {
            get { return TextSettingsAreaModel.IsEnabledPrintHeaderSettings; }
        }

        /// <summary>
        /// Uses the same int-to-Visibility mapping as TextSettingsAreaVisibility, so setting Hidden
        /// stores 1.
        /// </summary>
        public Visibility HeaderPrintSettingsVisibility
        {
            get { return (Visibility)TextSettingsAreaModel.HeaderPrintSettingsVisibility; }
            set { TextSettingsAreaModel.HeaderPrintSettingsVisibility = (int)value; }
        }

        /// <summary>
        /// The string goes through as given. No length check against HeaderTextMaxLength happens
        /// here, and a null value is also passed on unchanged.
        /// </summary>
        public string HeaderText
        {
            get { return TextSettingsAreaModel.HeaderText; }
            set { TextSettingsAreaModel.HeaderText = value; }
        }

        /// <summary>
        /// This is a read-only uint from the model, so it can never be negative. Reaching 0 would
        /// still be passed on without any check.
        /// </summary>
        public uint HeaderTextMaxLength
        {
            get { return TextSettingsAreaModel.HeaderTextMaxLength; }
        }

        /// <summary>
        /// Reads and writes go straight through to the model as a bool.
        /// </summary>
        public bool IsPrintFooterSettings
        {
            get { return TextSettingsAreaModel.IsPrintFooterSettings; }
            set { TextSettingsAreaModel.IsPrintFooterSettings = value; }
        }

        /// <summary>
        /// This is a read-only mirror of the model's flag, and nothing in this class changes it.
        /// </summary>
        public bool IsEnabledPrintFooterSettings
        {
            get { return TextSettingsAreaModel.IsEnabledPrintFooterSettings; }
        }

        /// <summary>
        /// Uses the same int-to-Visibility mapping as the other visibility properties, so setting
        /// Collapsed stores 2.
        /// </summary>
        public Visibility FooterSettingsVisibility
        {
            get { return (Visibility)TextSettingsAreaModel.FooterSettingsVisibility; }
            set { TextSettingsAreaModel.FooterSettingsVisibility = (int)value; }
        }

        /// <summary>
        /// The string goes through as given. This setter does not compare it with
        /// FooterTextMaxLength or replace a null value.
        /// </summary>
        public string FooterText
        {
            get { return TextSettingsAreaModel.FooterText; }
            set { TextSettingsAreaModel.FooterText = value; }
        }

        /// <summary>
        /// This is a read-only uint from the model, matching HeaderTextMaxLength on the footer
        /// side.
        /// </summary>
        public uint FooterTextMaxLength
        {
            get { return TextSettingsAreaModel.FooterTextMaxLength; }
        }

        /// <summary>
        /// Uses the same int-to-Visibility mapping, so a stored 0 reads back as Visible.
        /// </summary>
        public Visibility HeaderFooterPositionSettingsVisibility
        {
            get { return (Visibility)TextSettingsAreaModel.HeaderFooterPositionSettingsVisibility; }
            set { TextSettingsAreaModel.HeaderFooterPositionSettingsVisibility = (int)value; }
        }

        /// <summary>
        /// This is a read-only mirror of the model's flag, and nothing in this class changes it.
        /// </summary>
        public bool IsEnabledHeaderFooterPositionSettings
        {
            get { return TextSettingsAreaModel.IsEnabledHeaderFooterPositionSettings; }
        }

        public ObservableCollection<string> HeaderFooterPositionItems
        {
            // Each get copies the model's items into a new ObservableCollection. Adding to or
            // removing from the returned collection therefore leaves the model untouched. For
            // example, a view that adds a fourth item to a three-item copy still leaves the model
            // with three items until the collection is assigned back.
            get { return new ObservableCollection<string>(TextSettingsAreaModel.HeaderFooterPositionItems); }
            // A null value is replaced by an empty list, and any other value is copied into a new
            // List<string>. Either way the model never receives a reference to the caller's
            // collection.
            set { TextSettingsAreaModel.HeaderFooterPositionItems = value == null ? new List<string>() : new List<string>(value); }
        }

        /// <summary>
        /// The index is passed through with no bounds check against HeaderFooterPositionItems. For
        /// example, with three items, a value of -1 or 3 still reaches the model unchanged.
        /// </summary>
        public int CurrentHeaderFooterPositionIndex
        {
            get { return TextSettingsAreaModel.CurrentHeaderFooterPositionIndex; }
            set { TextSettingsAreaModel.CurrentHeaderFooterPositionIndex = value; }
        }

        /// <summary>
        /// Uses the same int-to-Visibility mapping as the other visibility properties.
        /// </summary>
        public Visibility AlignPhotoInfoWithHFPositionSettingsVisibility
        {
            get { return (Visibility)TextSettingsAreaModel.AlignPhotoInfoWithHFPositionSettingsVisibility; }
            set { TextSettingsAreaModel.AlignPhotoInfoWithHFPositionSettingsVisibility = (int)value; }
        }

        /// <summary>
        /// Reads and writes go straight through to the model as a bool.
        /// </summary>
        public bool IsAlignPhotoInfoWithHFPosition
        {
            get { return TextSettingsAreaModel.IsAlignPhotoInfoWithHFPosition; }
            set { TextSettingsAreaModel.IsAlignPhotoInfoWithHFPosition = value; }
        }

        /// <summary>
        /// This is a read-only mirror of the model's flag, and nothing in this class changes it.
        /// </summary>
        public bool IsEnabledAlignPhotoInfoWithHFPosition
        {
            get { return TextSettingsAreaModel.IsEnabledAlignPhotoInfoWithHFPosition; }
        }
    }
}
