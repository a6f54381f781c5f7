/*
 * Connects a managed link object to a native presentation model and registers managed callbacks
 * for the model's construction, destruction and name changes. Each Install method first stores the
 * delegate in a static field, which keeps it reachable. It then passes a function pointer for it
 * to the matching PPSType registration function. The handlers are static, so all instances of this
 * class share them.
 */
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using GALNENIA.ViewModel;

    public partial class PrintPurposeSettingPresentationModelLink : ObjectPresentationModelLink
    {
        //------------------------------------------------------------------------//
        //! @brief       Дополнительный конструктор класса.
        //!
        //! @param[in]   presentationModel - указатель на модель для модели отображения.
        //------------------------------------------------------------------------//
        public PrintPurposeSettingPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при создании модели
        //!              отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // Without this reference the delegate could be collected while native code still holds
            // its pointer.
            constructedDelegate_ = @delegate;
            PPSType_GetDelegate_CallConstructed(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при уничтожении
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            PPSType_GetDelegate_CallDestructing(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при изменении имени
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            // Installing a second handler overwrites the field, so this class stops holding the
            // earlier delegate.
            PPSType_GetDelegate_CallNameChanged(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        /// <summary>
        /// One static slot per event, distinct from the same-named fields in the other link
        /// classes.
        /// </summary>
        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
    }
}
