/*
 * Binds one native registration marks presentation model to the view. The constructor takes a
 * pointer to the native model, and every property and command forwards to the model that ModelAs
 * returns, copying lists in both directions. Static Install methods register managed callbacks
 * with the native side: one for construction, one for destruction and one for each of the fourteen
 * properties. Each method stores its delegate in a matching static field before passing on the
 * function pointer, and because the fields and methods are static, one registration serves every
 * instance.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALNENIA.ViewModel.Windows
{
    public partial class RegistrationMarksWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        /// <summary>
        /// There is one field for each change notification, and each is set only by the Install
        /// method of the same name.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate cornerMarksItemsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate cornerMarksTypesChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentCornerMarksTypeIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isUsingCenterMarksChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isUsingCornerMarksChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isUsingInnerCornerMarksChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate numberOfDecimalsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionMaximumStrChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionMinimumStrChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionRangeLabelChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionStrChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionUnitChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate offsetPositionUnitStrChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate usingInnerCornerMarksEnableChangedDelegate_;

        /// <summary>
        /// The constructor only hands the native model's pointer to the base link; the class keeps
        /// no per-instance field of its own.
        /// </summary>
        public RegistrationMarksWindowPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// Registers the callback the native side calls when a model is built; every other Install
        /// method follows the same three steps for its own event.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // The delegate is stored before its pointer leaves managed code, so the field keeps it
            // from being collected while the pointer can still be called. A null delegate is
            // stored first and then makes GetFunctionPointerForDelegate throw.
            constructedDelegate_ = @delegate;
            // The pointer stays valid only while the delegate is alive; a second call overwrites
            // the field, so only the latest delegate passed stays reachable through it.
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            // ToPointer turns the IntPtr into the raw void* that the native call takes, which is
            // why the method is marked unsafe.
            RegistrationMarksWindowPresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// The destruction callback takes the same steps as the construction one, with its own
        /// field and native registration.
        /// </summary>
        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// These two callbacks cover the corner marks lists exposed by CornerMarksItems and
        /// CornerMarksTypes below.
        /// </summary>
        public static unsafe void InstallCornerMarksItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            cornerMarksItemsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallCornerMarksItemsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallCornerMarksTypesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            cornerMarksTypesChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallCornerMarksTypesChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// This callback is registered for index changes, and CurrentCornerMarksTypeIndex below is
        /// the matching property.
        /// </summary>
        public static unsafe void InstallCurrentCornerMarksTypeIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentCornerMarksTypeIndexChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallCurrentCornerMarksTypeIndexChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsUsingCenterMarksChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isUsingCenterMarksChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallIsUsingCenterMarksChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsUsingCornerMarksChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isUsingCornerMarksChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallIsUsingCornerMarksChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsUsingInnerCornerMarksChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isUsingInnerCornerMarksChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallIsUsingInnerCornerMarksChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallNumberOfDecimalsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            numberOfDecimalsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallNumberOfDecimalsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOffsetPositionMaximumStrChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionMaximumStrChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionMaximumStrChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOffsetPositionMinimumStrChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionMinimumStrChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionMinimumStrChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOffsetPositionRangeLabelChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionRangeLabelChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionRangeLabelChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOffsetPositionStrChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionStrChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionStrChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Two callbacks cover the unit: this one for the int OffsetPositionUnit, and the next for
        /// its text form OffsetPositionUnitStr.
        /// </summary>
        public static unsafe void InstallOffsetPositionUnitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionUnitChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionUnitChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallOffsetPositionUnitStrChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            offsetPositionUnitStrChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallOffsetPositionUnitStrChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// The last of the change callbacks, for UsingInnerCornerMarksEnable.
        /// </summary>
        public static unsafe void InstallUsingInnerCornerMarksEnableChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            usingInnerCornerMarksEnableChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RegistrationMarksWindowPresentationModelLink_InstallUsingInnerCornerMarksEnableChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Looked up through ModelAs on every access, so each property below reads and writes the
        /// model directly rather than a cached copy.
        /// </summary>
        private RegistrationMarksWindowPresentationModel RegistrationMarksWindowModel
        {
            get { return ModelAs<RegistrationMarksWindowPresentationModel>(); }
        }

        /// <summary>
        /// A plain pass-through; setting it triggers nothing within this class.
        /// </summary>
        public bool IsUsingCornerMarks
        {
            get { return RegistrationMarksWindowModel.IsUsingCornerMarks; }
            set { RegistrationMarksWindowModel.IsUsingCornerMarks = value; }
        }

        /// <summary>
        /// Each read copies the model's strings into a new collection, so the view gets a snapshot
        /// and changes to it stay local.
        /// </summary>
        public ObservableCollection<string> CornerMarksItems
        {
            get { return new ObservableCollection<string>(RegistrationMarksWindowModel.CornerMarksItems); }
            // A null collection becomes an empty list; otherwise its items are copied into a new
            // list, so the model never shares the view's collection.
            set { RegistrationMarksWindowModel.CornerMarksItems = value == null ? new List<string>() : new List<string>(value); }
        }

        public ObservableCollection<int> CornerMarksTypes
        {
            get { return new ObservableCollection<int>(RegistrationMarksWindowModel.CornerMarksTypes); }
            // The same rule as CornerMarksItems holds for the type values: null leaves the model
            // with an empty list, and other input is copied.
            set { RegistrationMarksWindowModel.CornerMarksTypes = value == null ? new List<int>() : new List<int>(value); }
        }

        public int CurrentCornerMarksTypeIndex
        {
            get { return RegistrationMarksWindowModel.CurrentCornerMarksTypeIndex; }
            // The index is forwarded without being compared against the size of CornerMarksTypes.
            set { RegistrationMarksWindowModel.CurrentCornerMarksTypeIndex = value; }
        }

        public bool IsUsingInnerCornerMarks
        {
            get { return RegistrationMarksWindowModel.IsUsingInnerCornerMarks; }
            set { RegistrationMarksWindowModel.IsUsingInnerCornerMarks = value; }
        }

        /// <summary>
        /// This is a separate flag from IsUsingInnerCornerMarks, with its own setter and its own
        /// change callback.
        /// </summary>
        public bool UsingInnerCornerMarksEnable
        {
            get { return RegistrationMarksWindowModel.UsingInnerCornerMarksEnable; }
            set { RegistrationMarksWindowModel.UsingInnerCornerMarksEnable = value; }
        }

        public bool IsUsingCenterMarks
        {
            get { return RegistrationMarksWindowModel.IsUsingCenterMarks; }
            set { RegistrationMarksWindowModel.IsUsingCenterMarks = value; }
        }

        /// <summary>
        /// The offset is held as a string, alongside its unit, unit text, range label and minimum
        /// and maximum strings, and each has its own change callback.
        /// </summary>
        public string OffsetPositionStr
        {
            get { return RegistrationMarksWindowModel.OffsetPositionStr; }
            set { RegistrationMarksWindowModel.OffsetPositionStr = value; }
        }

        public int OffsetPositionUnit
        {
            get { return RegistrationMarksWindowModel.OffsetPositionUnit; }
            set { RegistrationMarksWindowModel.OffsetPositionUnit = value; }
        }

        public string OffsetPositionUnitStr
        {
            get { return RegistrationMarksWindowModel.OffsetPositionUnitStr; }
            set { RegistrationMarksWindowModel.OffsetPositionUnitStr = value; }
        }

        public string OffsetPositionRangeLabel
        {
            get { return RegistrationMarksWindowModel.OffsetPositionRangeLabel; }
            set { RegistrationMarksWindowModel.OffsetPositionRangeLabel = value; }
        }

        /// <summary>
        /// The minimum and maximum strings have no setter here, so the view can only read them.
        /// </summary>
        public string OffsetPositionMinimumStr
        {
            get { return RegistrationMarksWindowModel.OffsetPositionMinimumStr; }
        }

        public string OffsetPositionMaximumStr
        {
            get { return RegistrationMarksWindowModel.OffsetPositionMaximumStr; }
        }

        /// <summary>
        /// The decimal count is a plain int passed both ways without limits.
        /// </summary>
        public int NumberOfDecimals
        {
            get { return RegistrationMarksWindowModel.NumberOfDecimals; }
            set { RegistrationMarksWindowModel.NumberOfDecimals = value; }
        }

        /// <summary>
        /// Confirm and cancel only forward to the model, which decides what happens to the edited
        /// values.
        /// </summary>
        public void Ok()
        {
            RegistrationMarksWindowModel.Ok();
        }

        public void Cancel()
        {
            RegistrationMarksWindowModel.Cancel();
        }
    }
}
