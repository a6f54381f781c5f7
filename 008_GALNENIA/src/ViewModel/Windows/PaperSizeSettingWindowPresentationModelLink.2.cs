/*
 * Links a managed window view model to a native presentation model through an IntPtr given to the
 * WindowPresentationModelLink base. It registers managed callbacks for construction, destruction
 * and changes to PaperSizes, SelectedIndex, PaperSizeEditWindow and HasEdited. Each Install method
 * stores its delegate in a static field of this class and then passes the delegate's native
 * function pointer to the matching PSSWType registration function. All instances share these six
 * handlers. Installing the same event again replaces the delegate this class keeps alive.
 */
namespace GALNENIA.ViewModel.Windows
{
    using System;
    using System.Runtime.InteropServices;
    using GALNENIA.MVVM.Windows;
    using GALNENIA.ViewModel;

    public partial class PaperSizeSettingWindowPresentationModelLink : WindowPresentationModelLink
    {
        //------------------------------------------------------------------------//
        //! @brief       Дополнительный конструктор класса.
        //!
        //! @param[in]   presentationModel - указатель на модель для модели отображения.
        //------------------------------------------------------------------------//
        public PaperSizeSettingWindowPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при создании модели
        //!              отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // Storing the delegate keeps it reachable for as long as native code may call it.
            // GetFunctionPointerForDelegate does not keep it alive on its own.
            constructedDelegate_ = @delegate;
            // ToPointer converts the IntPtr to the void* the native function takes, which requires
            // the unsafe context.
            PSSWType_GetDelegate_CallConstructed(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при уничтожении
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            PSSWType_GetDelegate_CallDestructing(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при изменении
        //!              PaperSizes.
        //------------------------------------------------------------------------//
        public static unsafe void InstallPaperSizesChangedDelegate(CallbackDelegate @delegate)
        {
            paperSizesChangedDelegate_ = @delegate;
            // The handler is the managed CallbackDelegate type, so whatever native code reports
            // about the change arrives through that delegate's parameters.
            PSSWType_GetDelegate_CallPaperSizesChanged(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при изменении
        //!              SelectedIndex.
        //------------------------------------------------------------------------//
        public static unsafe void InstallSelectedIndexChangedDelegate(CallbackDelegate @delegate)
        {
            selectedIndexChangedDelegate_ = @delegate;
            PSSWType_GetDelegate_CallSelectedIndexChanged(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при изменении
        //!              PaperSizeEditWindow.
        //------------------------------------------------------------------------//
        public static unsafe void InstallPaperSizeEditWindowChangedDelegate(CallbackDelegate @delegate)
        {
            paperSizeEditWindowChangedDelegate_ = @delegate;
            // Same store-then-register order as the methods above. Only the field and the native
            // registration function change.
            PSSWType_GetDelegate_CallPaperSizeEditWindowChanged(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при изменении
        //!              свойства HasEdited.
        //------------------------------------------------------------------------//
        public static unsafe void InstallHasEditedChangedDelegate(CallbackDelegate @delegate)
        {
            hasEditedChangedDelegate_ = @delegate;
            // A null delegate would already be stored in the field when
            // GetFunctionPointerForDelegate throws ArgumentNullException here.
            PSSWType_GetDelegate_CallHasEditedChanged(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        /// <summary>
        /// The delegate type is named through ObjectPresentationModelLink explicitly, although this
        /// class derives from WindowPresentationModelLink.
        /// </summary>
        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate paperSizesChangedDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate selectedIndexChangedDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate paperSizeEditWindowChangedDelegate_;

        /// <summary>
        /// Each of the six static fields pairs with exactly one Install method above and is written
        /// nowhere else in this file.
        /// </summary>
        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate hasEditedChangedDelegate_;
    }
}
