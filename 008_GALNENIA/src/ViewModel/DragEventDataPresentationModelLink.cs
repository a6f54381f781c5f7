/*
 * Gives the WPF side typed access to a drag-event view model: four Int32 properties read and write
 * the model, and nine Install methods register change callbacks shared by the whole process. Each
 * property accessor pins this instance and reads a 64-bit handle from the start of the block that
 * sharedPresentationModel_ points to. It then passes that handle to a private static helper, which
 * resolves the model with ObjectPresentationModel.From and reads or writes one property. Each
 * Install method keeps its delegate in a static field, turns it into a raw function pointer and
 * stores that pointer in a static IntPtr field on DragEventDataPresentationModel. Dispose chooses
 * DestroyLink or FinalizeLink by its flag, and either way it ends in the base Dispose.
 */
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Windows;
    using galnenia.view_model;

    public unsafe partial class DragEventDataPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Every read and write goes to the model at the moment of the call, and nothing is cached
        /// in this class. The getter widens the DragSourceType result to Int32, and the setter
        /// casts the Int32 back. C# enum casts do no range check, so an Int32 that matches no
        /// DragSourceType member still reaches the model unchanged.
        /// </summary>
        public Int32 SourceType
        {
            // The fixed statement takes the address of the instance field, which pins this object
            // so the address stays valid for the call. *Ptr is the stored block pointer, and
            // *(long*)*Ptr reads the first eight bytes of that block as the handle that the helper
            // passes to ObjectPresentationModel.From.
            get { unsafe { fixed (NativeLayouts.NativeBlock16Slot004** Ptr = &sharedPresentationModel_) { return (Int32)galnenia_view_model_DragEventDataPresentationModel_get_sourceType_(*(long*)*Ptr); } } }
            // Same pinning and handle read as the getter, but the value is cast to DragSourceType
            // before the helper hands it to the model's setter.
            set { unsafe { fixed (NativeLayouts.NativeBlock16Slot004** Ptr = &sharedPresentationModel_) { galnenia_view_model_DragEventDataPresentationModel_set_sourceType_(*(long*)*Ptr,(DragSourceType)value); } } }
        }
        /// <summary>
        /// DropIndex needs no cast because the model's property is already an int. Values pass
        /// through both ways with no conversion or range check in this class, so any int, negative
        /// ones included, reaches the model as given.
        /// </summary>
        public Int32 DropIndex
        {
            get { unsafe { fixed (NativeLayouts.NativeBlock16Slot004** Ptr = &sharedPresentationModel_) { return galnenia_view_model_DragEventDataPresentationModel_get_dropIndex_(*(long*)*Ptr); } } }
            set { unsafe { fixed (NativeLayouts.NativeBlock16Slot004** Ptr = &sharedPresentationModel_) { galnenia_view_model_DragEventDataPresentationModel_set_dropIndex_(*(long*)*Ptr,value); } } }
        }
        /// <summary>
        /// The enum is written as galnenia.view_model.DragDropEffects because the using directives
        /// also bring System.Windows.DragDropEffects into scope. An unqualified name would be
        /// ambiguous and would not compile, and the same qualification is needed anywhere this file
        /// names that enum.
        /// </summary>
        public Int32 AllowedEffects
        {
            get { unsafe { fixed (NativeLayouts.NativeBlock16Slot004** Ptr = &sharedPresentationModel_) { return (Int32)galnenia_view_model_DragEventDataPresentationModel_get_allowedEffects_(*(long*)*Ptr); } } }
            set { unsafe { fixed (NativeLayouts.NativeBlock16Slot004** Ptr = &sharedPresentationModel_) { galnenia_view_model_DragEventDataPresentationModel_set_allowedEffects_(*(long*)*Ptr,(galnenia.view_model.DragDropEffects)value); } } }
        }
        /// <summary>
        /// Maps the model's Effects property the same way AllowedEffects maps its property. The
        /// helper names use a capital E here, and the matching model callback field for changes to
        /// this property is effectsChangedCallback_ with a lower-case e.
        /// </summary>
        public Int32 Effects
        {
            get { unsafe { fixed (NativeLayouts.NativeBlock16Slot004** Ptr = &sharedPresentationModel_) { return (Int32)galnenia_view_model_DragEventDataPresentationModel_get_Effects_(*(long*)*Ptr); } } }
            set { unsafe { fixed (NativeLayouts.NativeBlock16Slot004** Ptr = &sharedPresentationModel_) { galnenia_view_model_DragEventDataPresentationModel_set_Effects_(*(long*)*Ptr,(galnenia.view_model.DragDropEffects)value); } } }
        }
        /// <summary>
        /// Assigning the static field first keeps the delegate reachable.
        /// Marshal.GetFunctionPointerForDelegate does not root the delegate, so without this
        /// reference the garbage collector could reclaim it while the model still holds its
        /// pointer. A second call replaces both the kept delegate and the pointer stored on the
        /// model.
        /// </summary>
        public static void InstallPositionChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                positionChangedDelegate_ = @delegate;
                // The IntPtr from the marshaler is turned into void* because every install helper
                // takes a raw pointer. The helper casts it back to IntPtr for storage, so the
                // value is unchanged on the way through.
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_DragEventDataPresentationModel_install_positionChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Same three steps as InstallPositionChangedDelegate, applied to the sourceType callback.
        /// If the static field and the model field are paired wrongly, one event's delegate could
        /// be collected while its pointer is still live.
        /// </summary>
        public static void InstallSourceTypeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                sourceTypeChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_DragEventDataPresentationModel_install_sourceTypeChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// Registers the files callback. This class has no property for files, so the callback is
        /// the only path in this file tied to that value.
        /// </summary>
        public static void InstallFilesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                filesChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_DragEventDataPresentationModel_install_filesChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// The item indexes, item image ids and valid item indexes callbacks are each installed on
        /// their own. Registering one of them leaves the pointers for the others as they were.
        /// </summary>
        public static void InstallItemIndexesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                itemIndexesChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_DragEventDataPresentationModel_install_itemIndexesChanged_delegate_(Ptr);
            }
        }
        public static void InstallItemImageIdsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                itemImageIdsChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_DragEventDataPresentationModel_install_itemImageIdsChanged_delegate_(Ptr);
            }
        }
        public static void InstallValidItemIndexesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                validItemIndexesChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_DragEventDataPresentationModel_install_validItemIndexesChanged_delegate_(Ptr);
            }
        }
        public static void InstallDropIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                dropIndexChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_DragEventDataPresentationModel_install_dropIndexChanged_delegate_(Ptr);
            }
        }
        public static void InstallAllowedEffectsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                allowedEffectsChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_DragEventDataPresentationModel_install_allowedEffectsChanged_delegate_(Ptr);
            }
        }
        /// <summary>
        /// This method pairs the Effects name with effectsChangedDelegate_ here and
        /// effectsChangedCallback_ on the model. Renaming either side means updating this pairing
        /// by hand, because nothing checks it.
        /// </summary>
        public static void InstallEffectsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            unsafe
            {
                effectsChangedDelegate_ = @delegate;
                void* Ptr = Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer();
                galnenia_view_model_DragEventDataPresentationModel_install_EffectsChanged_delegate_(Ptr);
            }
        }

        /// <summary>
        /// Each private helper takes the handle as a long and resolves the typed model again
        /// through ObjectPresentationModel.From on every call. No model reference lives between two
        /// property accesses, so a handle that resolves to a different object changes what later
        /// reads return.
        /// </summary>
        private static DragSourceType galnenia_view_model_DragEventDataPresentationModel_get_sourceType_(long A)
        {
            return ObjectPresentationModel.From<DragEventDataPresentationModel>(A).SourceType;
        }

        /// <summary>
        /// Writes only through the model's own SourceType setter. This class keeps no copy of the
        /// value that would also need updating.
        /// </summary>
        private static void galnenia_view_model_DragEventDataPresentationModel_set_sourceType_(long A_0, DragSourceType A_1)
        {
            ObjectPresentationModel.From<DragEventDataPresentationModel>(A_0).SourceType = A_1;
        }

        private static int galnenia_view_model_DragEventDataPresentationModel_get_dropIndex_(long A)
        {
            return ObjectPresentationModel.From<DragEventDataPresentationModel>(A).DropIndex;
        }

        private static void galnenia_view_model_DragEventDataPresentationModel_set_dropIndex_(long A_0, int A_1)
        {
            ObjectPresentationModel.From<DragEventDataPresentationModel>(A_0).DropIndex = A_1;
        }

        /// <summary>
        /// The helper returns the model's enum unchanged, and the widening to Int32 happens in the
        /// public AllowedEffects getter.
        /// </summary>
        private static galnenia.view_model.DragDropEffects galnenia_view_model_DragEventDataPresentationModel_get_allowedEffects_(long A)
        {
            return ObjectPresentationModel.From<DragEventDataPresentationModel>(A).AllowedEffects;
        }

        private static void galnenia_view_model_DragEventDataPresentationModel_set_allowedEffects_(long A_0, galnenia.view_model.DragDropEffects A_1)
        {
            ObjectPresentationModel.From<DragEventDataPresentationModel>(A_0).AllowedEffects = A_1;
        }

        private static galnenia.view_model.DragDropEffects galnenia_view_model_DragEventDataPresentationModel_get_Effects_(long A)
        {
            return ObjectPresentationModel.From<DragEventDataPresentationModel>(A).Effects;
        }

        private static void galnenia_view_model_DragEventDataPresentationModel_set_Effects_(long A_0, galnenia.view_model.DragDropEffects A_1)
        {
            ObjectPresentationModel.From<DragEventDataPresentationModel>(A_0).Effects = A_1;
        }

        /// <summary>
        /// Stores the raw function pointer in a static field of DragEventDataPresentationModel. One
        /// callback therefore serves every model instance, and each install overwrites the previous
        /// pointer.
        /// </summary>
        private static unsafe void galnenia_view_model_DragEventDataPresentationModel_install_positionChanged_delegate_(void* A_0)
        {
            galnenia.view_model.DragEventDataPresentationModel.positionChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_DragEventDataPresentationModel_install_sourceTypeChanged_delegate_(void* A_0)
        {
            galnenia.view_model.DragEventDataPresentationModel.sourceTypeChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_DragEventDataPresentationModel_install_filesChanged_delegate_(void* A_0)
        {
            galnenia.view_model.DragEventDataPresentationModel.filesChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_DragEventDataPresentationModel_install_itemIndexesChanged_delegate_(void* A_0)
        {
            galnenia.view_model.DragEventDataPresentationModel.itemIndexesChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_DragEventDataPresentationModel_install_itemImageIdsChanged_delegate_(void* A_0)
        {
            galnenia.view_model.DragEventDataPresentationModel.itemImageIdsChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_DragEventDataPresentationModel_install_validItemIndexesChanged_delegate_(void* A_0)
        {
            galnenia.view_model.DragEventDataPresentationModel.validItemIndexesChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_DragEventDataPresentationModel_install_dropIndexChanged_delegate_(void* A_0)
        {
            galnenia.view_model.DragEventDataPresentationModel.dropIndexChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_DragEventDataPresentationModel_install_allowedEffectsChanged_delegate_(void* A_0)
        {
            galnenia.view_model.DragEventDataPresentationModel.allowedEffectsChangedCallback_ = (IntPtr)A_0;
        }

        private static unsafe void galnenia_view_model_DragEventDataPresentationModel_install_EffectsChanged_delegate_(void* A_0)
        {
            galnenia.view_model.DragEventDataPresentationModel.effectsChangedCallback_ = (IntPtr)A_0;
        }

        /// <summary>
        /// Pointer to a native block whose first eight bytes hold the model handle that all four
        /// property accessors read. It is an instance field, so each link reads its own handle even
        /// though the installed callbacks are shared by all instances.
        /// </summary>
        private unsafe NativeLayouts.NativeBlock16Slot004* sharedPresentationModel_;
        /// <summary>
        /// One static field per Install method. Each exists only to keep its marshaled delegate
        /// alive for as long as the matching function pointer may be called.
        /// </summary>
        private static CallbackDelegate positionChangedDelegate_;
        private static CallbackDelegate sourceTypeChangedDelegate_;
        private static CallbackDelegate filesChangedDelegate_;
        private static CallbackDelegate itemIndexesChangedDelegate_;
        private static CallbackDelegate itemImageIdsChangedDelegate_;
        private static CallbackDelegate validItemIndexesChangedDelegate_;
        private static CallbackDelegate dropIndexChangedDelegate_;
        private static CallbackDelegate allowedEffectsChangedDelegate_;
        private static CallbackDelegate effectsChangedDelegate_;

        /// <summary>
        /// When A_0 is true, the link is released through DestroyLink and the method returns, so
        /// FinalizeLink runs only when A_0 is false. Both paths call the base Dispose with the same
        /// flag from a finally block, so the base cleanup still runs if DestroyLink or FinalizeLink
        /// throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]protected override void Dispose([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    DestroyLink();
                    // The return inside try still runs the finally block, so base.Dispose(true)
                    // follows DestroyLink before the method exits and the later FinalizeLink block
                    // is skipped.
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            // Reached only when A_0 is false, the path a finalizer takes in the standard dispose
            // pattern. Managed members should not be relied on here.
            try
            {
                FinalizeLink();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
