/*
 * Connects a managed link object to a native presentation model and registers managed callbacks
 * for the model's construction, destruction, name changes and enabled-state changes. Each Install
 * method stores its delegate in a static field, then passes the delegate's function pointer to the
 * matching PQIType registration function. Because the fields are static, one handler per event is
 * shared across every instance, and a later install replaces the one this class holds.
 */
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using GALNENIA.ViewModel;

    public partial class PrintQualityInfoPresentationModelLink : ObjectPresentationModelLink
    {
        //------------------------------------------------------------------------//
        //! @brief       Дополнительный конструктор класса.
        //!
        //! @param[in]   presentationModel - указатель на модель для модели отображения.
        //------------------------------------------------------------------------//
        public PrintQualityInfoPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при создании модели
        //!              отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // The static reference keeps the delegate from being garbage-collected while native
            // code may still call through its pointer.
            constructedDelegate_ = @delegate;
            // ToPointer yields the void* the registration function takes, which is why the method
            // is unsafe.
            PQIType_GetDelegate_CallConstructed(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при уничтожении
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            PQIType_GetDelegate_CallDestructing(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при изменении имени
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            PQIType_GetDelegate_CallNameChanged(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при изменении состояния
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallIsEnabledChangedDelegate(CallbackDelegate @delegate)
        {
            isEnabledChangedDelegate_ = @delegate;
            // Same store-then-register pattern as the other Install methods, here for changes of
            // the enabled state.
            PQIType_GetDelegate_CallIsEnabledChanged(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        /// <summary>
        /// Null passed in is stored here before GetFunctionPointerForDelegate throws
        /// ArgumentNullException, so the field can end up null with nothing registered natively.
        /// </summary>
        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate isEnabledChangedDelegate_;
    }
}
