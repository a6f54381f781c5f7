using System;

using galnenia.view_model;
using GALNENIA.ViewModel.Windows;
using NativeLayouts;

namespace GALNENIA.ViewModel
{
    /// <summary>
    /// The root link: the only one made without a model pointer. It makes the application's
    /// presentation model and keeps it in a shared 16-byte block whose first 8 bytes hold the
    /// model's pointer, as the native link did.
    /// </summary>
    public partial class ApplicationPresentationModelLink
    {
        public unsafe ApplicationPresentationModelLink()
        {
            var model = new ApplicationPresentationModel();
            presentationModel_ = model.Pointer;
            sharedPresentationModel_ = Block16_008.Alloc(model.Pointer);
        }

        private ApplicationPresentationModel ApplicationModel
        {
            get { return ModelAs<ApplicationPresentationModel>(); }
        }

        /// <summary>The environment's link (null until its view model has made it).</summary>
        public EnvironmentPresentationModelLink Environment
        {
            get { return LinkOf<EnvironmentPresentationModelLink>(ApplicationModel.Environment); }
            set { ApplicationModel.Environment = ModelOf<EnvironmentPresentationModel>(value); }
        }

        /// <summary>The main window's link; null while no main window is open.</summary>
        public MainWindowPresentationModelLink MainWindow
        {
            get { return LinkOf<MainWindowPresentationModelLink>(ApplicationModel.MainWindow); }
            set { ApplicationModel.MainWindow = ModelOf<MainWindowPresentationModel>(value); }
        }

        public ConfirmWindowHandlerPresentationModelLink ConfirmWindowHandler
        {
            get { return LinkOf<ConfirmWindowHandlerPresentationModelLink>(ApplicationModel.ConfirmWindowHandler); }
            set { ApplicationModel.ConfirmWindowHandler = ModelOf<ConfirmWindowHandlerPresentationModel>(value); }
        }

        /// <summary>Dispose: ends the application's model (and with it every model it made).</summary>
        private unsafe void ReleaseModel()
        {
            Release(notify: true);
        }

        /// <summary>
        /// Finalization: the view models may already be gone, so the models end without their
        /// callbacks.
        /// </summary>
        private unsafe void ReleaseModelWithoutCallbacks()
        {
            Release(notify: false);
        }

        private unsafe void Release(bool notify)
        {
            if (sharedPresentationModel_ == null)
            {
                return;
            }
            var presentationModel = sharedPresentationModel_->model;
            Block16_008.Free(sharedPresentationModel_);
            sharedPresentationModel_ = null;
            EndOwnedModel(presentationModel, notify);
        }
    }

    public partial class EnvironmentPresentationModelLink
    {
        private EnvironmentPresentationModel EnvironmentModel
        {
            get { return ModelAs<EnvironmentPresentationModel>(); }
        }

        public int CurrentLanguageType
        {
            get { return EnvironmentModel.CurrentLanguageType; }
            set { EnvironmentModel.CurrentLanguageType = value; }
        }

        public string CurrentLanguageID
        {
            get { return EnvironmentModel.CurrentLanguageID; }
            set { EnvironmentModel.CurrentLanguageID = value; }
        }

        public int CurrentUnitType
        {
            get { return EnvironmentModel.CurrentUnitType; }
            set { EnvironmentModel.CurrentUnitType = value; }
        }
    }

    public partial class ConfirmWindowHandlerPresentationModelLink
    {
        private ConfirmWindowHandlerPresentationModel HandlerModel
        {
            get { return ModelAs<ConfirmWindowHandlerPresentationModel>(); }
        }

        public ConfirmWindowPresentationModelLink ConfirmWindow
        {
            get { return LinkOf<ConfirmWindowPresentationModelLink>(HandlerModel.ConfirmWindow); }
            set { HandlerModel.ConfirmWindow = ModelOf<ConfirmWindowPresentationModel>(value); }
        }

        public void OpenConfirmWindow()
        {
            HandlerModel.OpenConfirmWindow();
        }
    }
}
