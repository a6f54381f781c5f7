/*
 * Links a managed view-model object to a native presentation model reached through an IntPtr. It
 * also lets the program register managed callbacks for the model's construction, destruction, type
 * changes and name changes. Each Install method keeps its delegate in a static field and then
 * hands a native function pointer for it to a registration function, so every instance of this
 * class shares one handler per event. Name and Type read and write straight through to the model
 * returned by the base class's ModelAs and keep no copy of their own.
 */
using galnenia.view_model;
namespace GALNENIA.ViewModel
{
    using System;
    using System.Runtime.InteropServices;
    using GALNENIA.ViewModel;

    public partial class DisplayPrintQualityInfoPresentationModelLink : ObjectPresentationModelLink
    {
        //------------------------------------------------------------------------//
        //! @brief       Дополнительный конструктор класса.
        //!
        //! @param[in]   presentationModel - указатель на модель для модели отображения.
        //------------------------------------------------------------------------//
        public DisplayPrintQualityInfoPresentationModelLink(IntPtr presentationModel) : base(presentationModel)
        {
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при создании модели
        //!              отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            // The static field keeps the delegate reachable after this method returns. The pointer
            // from GetFunctionPointerForDelegate does not by itself stop the garbage collector
            // from reclaiming the delegate, and a native call through the pointer after that would
            // fail.
            constructedDelegate_ = @delegate;
            // ToPointer turns the IntPtr into the void* the registration function takes, which is
            // why the method is marked unsafe.
            DPCLType_GetDelegate_CallConstructed(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при уничтожении
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            // Calling an Install method again overwrites its field, so this class no longer holds
            // the earlier delegate.
            DPCLType_GetDelegate_CallDestructing(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при изменении типа
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallTypeChangedDelegate(CallbackDelegate @delegate)
        {
            typeChangedDelegate_ = @delegate;
            DPCLType_GetDelegate_CallTypeChanged(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        //------------------------------------------------------------------------//
        //! @brief       Функция установки обработчика событий вызываемого при изменении имени
        //!              модели отображения.
        //------------------------------------------------------------------------//
        public static unsafe void InstallNameChangedDelegate(CallbackDelegate @delegate)
        {
            nameChangedDelegate_ = @delegate;
            DPCLType_GetDelegate_CallNameChanged(Marshal.GetFunctionPointerForDelegate(@delegate).ToPointer());
        }

        /// <summary>
        /// Static, so the slot is shared by all instances of this class and is separate from the
        /// same-named fields of the other link classes.
        /// </summary>
        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate typeChangedDelegate_;

        private static GALNENIA.ViewModel.ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;

        private DisplayPrintQualityInfoPresentationModel DisplayPrintQualityInfoModel
        {
            // ModelAs is called on every access rather than cached, so each property read or write
            // below goes through whatever model the base returns at that moment.
            get { return ModelAs<DisplayPrintQualityInfoPresentationModel>(); }
        }

        public string Name
        {
            // Get and set forward to the model with no check or conversion in this class.
            get { return DisplayPrintQualityInfoModel.Name; }
            set { DisplayPrintQualityInfoModel.Name = value; }
        }

        public int Type
        {
            get { return DisplayPrintQualityInfoModel.Type; }
            set { DisplayPrintQualityInfoModel.Type = value; }
        }
    }
}
