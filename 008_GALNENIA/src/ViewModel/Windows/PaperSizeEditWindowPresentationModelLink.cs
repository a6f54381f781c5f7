/*
 * Connects a paper-size edit window to a native presentation model in two ways. Seventeen static
 * Install methods give native code function pointers for lifetime and change callbacks. Each
 * stores its delegate in a matching static field before turning it into a raw pointer, so the
 * delegate is already reachable from managed code when native code gets the pointer. Instance
 * members forward reads, writes and the Ok and Cancel commands to the model. Every forward looks
 * the typed model up again through ModelAs, so an instance keeps no state of its own beyond what
 * its base constructor takes.
 */
namespace GALNENIA.ViewModel.Windows
{
    public class PaperSizeEditWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// Static, so there is one slot per callback kind, shared by every instance. The field
        /// gives the garbage collector a live reference to the delegate whose function pointer
        /// native code holds; the raw pointer alone does not keep the delegate alive. It stays null
        /// until the matching Install method runs.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate widthChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate heightChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate widthRangeChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate heightRangeChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate minWidthChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate maxWidthChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate minHeightChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate maxHeightChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate numberOfDecimalsChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate maxLengthOfNameChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate maxLengthOfLengthChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate isMetricChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate unitChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate incrementConstantChangedDelegate_ = null;

        /// <summary>
        /// Passes the native model handle to the base unchanged and sets up nothing else. The
        /// static callbacks therefore do not depend on whether any instance exists.
        /// </summary>
        public PaperSizeEditWindowPresentationModelLink(System.IntPtr presentationModel) :
            base(presentationModel)
        {
        }

        /// <summary>
        /// Stores the delegate before marshaling it, so the garbage collector cannot reclaim it
        /// while native code may still call the pointer. A second call overwrites the field, so
        /// only the newest delegate is held here. A null argument clears the field, then
        /// GetFunctionPointerForDelegate throws ArgumentNullException and the Module1 call is never
        /// reached.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // ToPointer turns the IntPtr into the void* the native entry point takes; this
            // conversion is why the method is marked unsafe.
            Module1.PaperSizeEditWindowPresentationModelLink_InstallConstructedDelegate(ptr.ToPointer());
        }

        /// <summary>
        /// Same sequence as InstallConstructedDelegate, but it writes destructingDelegate_ and
        /// calls its own Module1 entry. Replacing one callback never disturbs another.
        /// </summary>
        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallDestructingDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallNameChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallWidthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            widthChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallWidthChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallHeightChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            heightChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallHeightChangedDelegate(ptr.ToPointer());
        }

        /// <summary>
        /// The range, limit, format and unit installers that follow differ only in which static
        /// field they fill and which Module1 entry gets the pointer. The field and the entry must
        /// stay paired, or one delegate would be rooted while another one's pointer is registered.
        /// </summary>
        public static unsafe void InstallWidthRangeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            widthRangeChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallWidthRangeChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallHeightRangeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            heightRangeChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallHeightRangeChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallMinWidthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            minWidthChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallMinWidthChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallMaxWidthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxWidthChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallMaxWidthChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallMinHeightChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            minHeightChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallMinHeightChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallMaxHeightChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxHeightChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallMaxHeightChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallNumberOfDecimalsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            numberOfDecimalsChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallNumberOfDecimalsChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallMaxLengthOfNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxLengthOfNameChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallMaxLengthOfNameChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallMaxLengthOfLengthChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxLengthOfLengthChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallMaxLengthOfLengthChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallIsMetricChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isMetricChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallIsMetricChangedDelegate(ptr.ToPointer());
        }

        public static unsafe void InstallUnitChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unitChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallUnitChangedDelegate(ptr.ToPointer());
        }

        /// <summary>
        /// Same pattern: root the delegate, then register its pointer through its Module1 installer.
        /// </summary>
        public static unsafe void InstallIncrementConstantChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // As in every installer here, the field is assigned before marshaling, so the delegate
            // is rooted by the time its pointer reaches native code.
            incrementConstantChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.PaperSizeEditWindowPresentationModelLink_InstallIncrementConstantChangedDelegate(ptr.ToPointer());
        }

        /// <summary>
        /// Resolves the native model as a galnenia.view_model.PaperSizeEditWindowPresentationModel
        /// through the base class's ModelAs on every read. Nothing is cached, so each forwarding
        /// member below repeats this lookup.
        /// </summary>
        private galnenia.view_model.PaperSizeEditWindowPresentationModel PaperSizeEditWindowModel
        {
            get { return ModelAs<galnenia.view_model.PaperSizeEditWindowPresentationModel>(); }
        }

        /// <summary>
        /// Read-write pass-through. The string reaches the model unchanged, and this class does not
        /// enforce MaxLengthOfName on it.
        /// </summary>
        public string Name
        {
            get { return PaperSizeEditWindowModel.Name; }
            set { PaperSizeEditWindowModel.Name = value; }
        }

        /// <summary>
        /// Width travels as text, not as a number. This member does no parsing and no check against
        /// MinWidth or MaxWidth, so input such as "abc" reaches the model as it is.
        /// </summary>
        public string Width
        {
            get { return PaperSizeEditWindowModel.Width; }
            set { PaperSizeEditWindowModel.Width = value; }
        }

        /// <summary>
        /// Same as Width: the text is forwarded unparsed, with no comparison to MinHeight or
        /// MaxHeight here.
        /// </summary>
        public string Height
        {
            get { return PaperSizeEditWindowModel.Height; }
            set { PaperSizeEditWindowModel.Height = value; }
        }

        /// <summary>
        /// Read-only, like every member from here down to IncrementConstant. Through this class
        /// only Name, Width and Height can be written.
        /// </summary>
        public string WidthRange
        {
            get { return PaperSizeEditWindowModel.WidthRange; }
        }

        public string HeightRange
        {
            get { return PaperSizeEditWindowModel.HeightRange; }
        }

        public string MinWidth
        {
            get { return PaperSizeEditWindowModel.MinWidth; }
        }

        public string MaxWidth
        {
            get { return PaperSizeEditWindowModel.MaxWidth; }
        }

        public string MinHeight
        {
            get { return PaperSizeEditWindowModel.MinHeight; }
        }

        public string MaxHeight
        {
            get { return PaperSizeEditWindowModel.MaxHeight; }
        }

        /// <summary>
        /// Declared as byte, so whatever the model reports falls in 0 to 255.
        /// </summary>
        public byte NumberOfDecimals
        {
            get { return PaperSizeEditWindowModel.NumberOfDecimals; }
        }

        public byte MaxLengthOfName
        {
            get { return PaperSizeEditWindowModel.MaxLengthOfName; }
        }

        public byte MaxLengthOfLength
        {
            get { return PaperSizeEditWindowModel.MaxLengthOfLength; }
        }

        /// <summary>
        /// Read-only flag taken straight from the model; nothing in this class switches Unit or the
        /// limits based on it.
        /// </summary>
        public bool IsMetric
        {
            get { return PaperSizeEditWindowModel.IsMetric; }
        }

        public string Unit
        {
            get { return PaperSizeEditWindowModel.Unit; }
        }

        public string IncrementConstant
        {
            get { return PaperSizeEditWindowModel.IncrementConstant; }
        }

        /// <summary>
        /// Forwards to the model's Ok with no checks or state changes of its own before or after.
        /// </summary>
        public void Ok()
        {
            PaperSizeEditWindowModel.Ok();
        }

        /// <summary>
        /// Forwards to the model's Cancel; like Ok, it adds no logic on the managed side.
        /// </summary>
        public void Cancel()
        {
            PaperSizeEditWindowModel.Cancel();
        }
    }
}
