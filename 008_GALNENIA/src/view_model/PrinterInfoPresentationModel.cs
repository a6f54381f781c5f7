/*
 * Holds the native callback pointers for printer entries in static slots shared by all instances.
 * The Logic part passes each changed-slot to Set, and the two overrides give
 * ObjectPresentationModel the construction and destruction pointers.
 */
using System;

namespace galnenia.view_model
{
    /// <summary>
    /// The presentation model behind <see cref="GALNENIA.ViewModel.PrinterInfoPresentationModelLink"/>. Each callback that the link's
    /// installers hand over is kept in a static slot below and fired by the model.
    /// </summary>
    public partial class PrinterInfoPresentationModel : ObjectPresentationModel
    {
        /// <summary>
        /// A slot holds IntPtr.Zero until its installer runs, and each later install overwrites it.
        /// </summary>
        internal static IntPtr connectionNameChangedCallback_;
        internal static IntPtr constructedCallback_;
        internal static IntPtr destructingCallback_;
        internal static IntPtr displayNameChangedCallback_;
        internal static IntPtr isSeparatorChangedCallback_;
        internal static IntPtr isTargetChangedCallback_;
        internal static IntPtr nameChangedCallback_;
        internal static IntPtr notRegisteredChangedCallback_;
        internal static IntPtr portNameChangedCallback_;
        internal static IntPtr portTypeChangedCallback_;
        internal static IntPtr printerInfoTypeChangedCallback_;
        internal static IntPtr serialNoChangedCallback_;

        /// <summary>
        /// This override returns whichever pointer the unsuffixed installer stored last.
        /// </summary>
        protected override IntPtr ConstructedSlot
        {
            get { return constructedCallback_; }
        }

        protected override IntPtr DestructingSlot
        {
            get { return destructingCallback_; }
        }
    }
}

namespace GALNENIA.ViewModel
{
    internal static partial class GlobalMethods
    {
        /// <summary>
        /// Only the bodies show which slot each installer fills. The unsuffixed installer sets
        /// constructed, _0 sets destructing and _1 sets name. Then _2 sets displayName, _3
        /// connectionName, _4 portName, _5 isSeparator, _6 printerInfoType, _7 isTarget, _8
        /// notRegistered, _9 serialNo and _10 portType.
        /// </summary>
        internal static unsafe void PrinterInfoPresentationModelLink(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.constructedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterInfoPresentationModelLink_0(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.destructingCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterInfoPresentationModelLink_1(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.nameChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// Although listed between _1 and _2, this installer fills portType. Swapping two bodies
        /// would fire one property's callback for another.
        /// </summary>
        internal static unsafe void PrinterInfoPresentationModelLink_10(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.portTypeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterInfoPresentationModelLink_2(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.displayNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterInfoPresentationModelLink_3(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.connectionNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterInfoPresentationModelLink_4(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.portNameChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterInfoPresentationModelLink_5(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.isSeparatorChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterInfoPresentationModelLink_6(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.printerInfoTypeChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterInfoPresentationModelLink_7(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.isTargetChangedCallback_ = (IntPtr)callback;
        }

        internal static unsafe void PrinterInfoPresentationModelLink_8(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.notRegisteredChangedCallback_ = (IntPtr)callback;
        }

        /// <summary>
        /// The serialNo slot stays silent for entries built by From, which sets serialNo_ directly.
        /// </summary>
        internal static unsafe void PrinterInfoPresentationModelLink_9(void* callback)
        {
            galnenia.view_model.PrinterInfoPresentationModel.serialNoChangedCallback_ = (IntPtr)callback;
        }
    }
}
