/*
 * Bridges a native presentation model for choosing custom print qualities to managed callers. The
 * static Install methods root a managed callback in a static field before handing its function
 * pointer to NativeModule. Instance members fetch the typed model through
 * CustomPrintQualityWindowModel and forward reads, writes, OK and Cancel to it. List elements are
 * converted between link and model objects with LinkOf and ModelOf.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using NativePresentationModel = System.IntPtr;
using galnenia.view_model;

namespace GALNENIA.ViewModel.Windows
{
    /// <summary>
    /// Links the native custom print-quality window model to managed code. The callbacks are
    /// class-wide, not per instance.
    /// </summary>
    public class CustomPrintQualityWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// The constructor only passes the native model handle to the base class. The typed model
        /// is looked up again on each access through CustomPrintQualityWindowModel.
        /// </summary>
        public CustomPrintQualityWindowPresentationModelLink(NativePresentationModel presentationModel) : base(presentationModel)
        {
        }

        /// <summary>
        /// Each field is the only managed root for its callback. The native side holds only a raw
        /// pointer, which does not stop garbage collection.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentCustomPrintQualityIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate customPrintQualitiesChangedDelegate_;

        /// <summary>
        /// The assignment must come first: once the pointer is published, native code may call it
        /// at any time, so the delegate has to be rooted already.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            // GetFunctionPointerForDelegate throws ArgumentNullException for a null delegate. A
            // null argument therefore clears the rooting field above but never reaches the native
            // setter.
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CustomPrintQualityWindowPresentationModelLink__set_ConstructedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // A repeated call overwrites this field, so the delegate installed earlier is no
            // longer rooted by this class once the new pointer is set.
            destructingDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CustomPrintQualityWindowPresentationModelLink__set_DestructingDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCurrentCustomPrintQualityIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentCustomPrintQualityIndexChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CustomPrintQualityWindowPresentationModelLink__set_CurrentCustomPrintQualityIndexChangedDelegate(delegatePointer.ToPointer());
        }

        public static unsafe void InstallCustomPrintQualitiesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            customPrintQualitiesChangedDelegate_ = @delegate;
            var delegatePointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            NativeModule.CustomPrintQualityWindowPresentationModelLink__set_CustomPrintQualitiesChangedDelegate(delegatePointer.ToPointer());
        }

        private CustomPrintQualityWindowPresentationModel CustomPrintQualityWindowModel
        {
            get { return ModelAs<CustomPrintQualityWindowPresentationModel>(); }
        }

        public ObservableCollection<PrintQualityInfoPresentationModelLink> CustomPrintQualities
        {
            // Every read builds a new collection by passing each model element through LinkOf.
            // Adding to or removing from the returned collection never changes the model, so
            // callers must assign a whole collection instead.
            get { return new ObservableCollection<PrintQualityInfoPresentationModelLink>(CustomPrintQualityWindowModel.CustomPrintQualities.Select(LinkOf<PrintQualityInfoPresentationModelLink>)); }
            // A null value becomes an empty list, so assigning null clears the model's list.
            // Otherwise each link is mapped back through ModelOf in order; for example, three
            // links produce a three-element list.
            set { CustomPrintQualityWindowModel.CustomPrintQualities = value == null ? new List<PrintQualityInfoPresentationModel>() : value.Select(ModelOf<PrintQualityInfoPresentationModel>).ToList(); }
        }

        public int CurrentCustomPrintQualityIndex
        {
            get { return CustomPrintQualityWindowModel.CurrentCustomPrintQualityIndex; }
            // The value is forwarded as given, and nothing here checks it against the size of
            // CustomPrintQualities.
            set { CustomPrintQualityWindowModel.CurrentCustomPrintQualityIndex = value; }
        }

        public void OK()
        {
            CustomPrintQualityWindowModel.OK();
        }

        public void Cancel()
        {
            CustomPrintQualityWindowModel.Cancel();
        }
    }
}
