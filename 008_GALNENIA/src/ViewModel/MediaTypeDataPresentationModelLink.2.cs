/*
 * Registers managed handlers with native code for a presentation model's construction,
 * destruction, name changes and item changes. Each Install method stores its delegate in a static
 * field of this class, then passes the delegate's native function pointer to the matching
 * DPCL_MTDType registration function. There is one field per event, so installing again replaces
 * the handler this class holds. The constructor only passes the model pointer on to the base
 * class.
 */
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using GALNENIA.ViewModel;

    public partial class MediaTypeDataPresentationModelLink : ObjectPresentationModelLink
    {
        //------------------------------------------------------------------------//
        //! @brief       Дополнительный конструктор класса.
        //!
        //! @param[in]   presentationModel - указатель на модель для модели отображения.
        //------------------------------------------------------------------------//
        public MediaTypeDataPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при создании модели
        //!              отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // Assigning the field is what keeps the delegate alive for as long as native code may
            // call it. The pointer alone does not prevent garbage collection.
            constructedDelegate_ = @delegate;
            // ToPointer converts the IntPtr to the raw pointer type the native function expects,
            // which needs the unsafe context.
            DPCL_MTDType_GetDelegate_CallConstructed(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при уничтожении
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            DPCL_MTDType_GetDelegate_CallDestructing(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при изменении имени
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            DPCL_MTDType_GetDelegate_CallNameChanged(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при изменении элемента
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallItemsChangedDelegate(CallbackDelegate @delegate)
        {
            itemsChangedDelegate_ = @delegate;
            // Same store-then-register order as the other Install methods. Only the registration
            // function differs.
            DPCL_MTDType_GetDelegate_CallItemsChanged(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        /// <summary>
        /// If null is passed to an Install method, the field is set to null first, and then
        /// GetFunctionPointerForDelegate throws ArgumentNullException before native registration is
        /// reached.
        /// </summary>
        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate itemsChangedDelegate_;
    }
}
