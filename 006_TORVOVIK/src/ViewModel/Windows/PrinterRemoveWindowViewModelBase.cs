/*
 * Mirrors a native presentation model for the printer-remove window as a bindable object. The
 * constructor wraps the IntPtr in a PrinterRemoveWindowPresentationModelLink, registers callback
 * data for it and copies Printers and CanDelete from the link. Setters send edits made on the view
 * side to the link. The static callbacks installed by InstallDelegates bring changes from the
 * model side back through the ...Changed methods, which store the value and raise PropertyChanged
 * but never write to the link. Commands forward to link methods and do nothing once Dispose has
 * cleared Link.
 */
using System;
using System.Collections.ObjectModel;
using TORVOVIK;
using TORVOVIK.ViewModel;
using TORVOVIK.View.Interactions.Commands;
using GALNENIA.ViewModel.Windows;

namespace TORVOVIK.ViewModel.Windows
{
    #region Presentation model base.
    public abstract class PrinterRemoveWindowViewModelBase : WindowViewModel
    {
        #region Properties.
        // Printers property.
        private ObservableCollection<PrinterInfoViewModel> printers_;

        /// <summary>
        /// Object.Equals on two ObservableCollection instances compares references, so assigning
        /// the same collection again does nothing even if its items changed. A different instance,
        /// or null, is stored and announced first, then converted to links and sent to the model.
        /// </summary>
        public ObservableCollection<PrinterInfoViewModel> Printers
        {
            get { return printers_; }
            set
            {
                if (!Object.Equals(printers_, value))
                {
                    PrintersChanged(value); // Call partial.
                    PrinterRemoveWindowPresentationModelLink link =
                        (PrinterRemoveWindowPresentationModelLink)Link;
                    if (link != null) {
                        link.Printers = PrinterInfoViewModelBase.LinksFrom(value);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the setter and PrintersChangedCallback. Because it only stores and notifies, a
        /// change that came from the model is not sent back to it.
        /// </summary>
        public void PrintersChanged(ObservableCollection<PrinterInfoViewModel> printers)
        {
            printers_ = printers;
            RaisePropertyChanged("Printers");
        }

        // CanDelete property.
        private bool canDelete_;

        /// <summary>
        /// Same flow as Printers, but for a bool Equals compares values, so setting true twice in a
        /// row sends the model one update.
        /// </summary>
        public bool CanDelete
        {
            get { return canDelete_; }
            set
            {
                if (!Object.Equals(canDelete_, value))
                {
                    CanDeleteChanged(value); // Call partial.
                    PrinterRemoveWindowPresentationModelLink link =
                        (PrinterRemoveWindowPresentationModelLink)Link;
                    if (link != null) {
                        link.CanDelete = value;
                    }
                }
            }
        }

        public void CanDeleteChanged(bool canDelete)
        {
            canDelete_ = canDelete;
            RaisePropertyChanged("CanDelete");
        }

        #endregion

        #region RemoveItemsCommand.

        private RelayCommand removeItemsCommand_;

        /// <summary>
        /// Created on first read and cached, so every binding gets the same instance until Dispose
        /// disposes and clears it.
        /// </summary>
        public RelayCommand RemoveItemsCommand
        {
            get {
                return removeItemsCommand_ ?? (removeItemsCommand_ =
                    new RelayCommand(RemoveItemsExecute));
            }
        }

        /// <summary>
        /// The binding's param is ignored. When Link is null, which is the state after Dispose,
        /// nothing happens.
        /// </summary>
        protected void RemoveItemsExecute(object param)
        {
            PrinterRemoveWindowPresentationModelLink link =
                (PrinterRemoveWindowPresentationModelLink)Link;
            if (link != null) {
                link.RemoveItems();
            }
        }

        #endregion // RemoveItemsCommand.

        #region CancelCommand.

        private RelayCommand cancelCommand_;

        public RelayCommand CancelCommand
        {
            get {
                return cancelCommand_ ?? (cancelCommand_ =
                    new RelayCommand(CancelExecute));
            }
        }

        protected void CancelExecute(object param)
        {
            PrinterRemoveWindowPresentationModelLink link =
                (PrinterRemoveWindowPresentationModelLink)Link;
            if (link != null) {
                link.Cancel();
            }
        }

        #endregion // CancelCommand.

        #region OkCommand.

        private RelayCommand okCommand_;

        public RelayCommand OkCommand
        {
            get {
                return okCommand_ ?? (okCommand_ =
                    new RelayCommand(OkExecute));
            }
        }

        protected void OkExecute(object param)
        {
            PrinterRemoveWindowPresentationModelLink link =
                (PrinterRemoveWindowPresentationModelLink)Link;
            if (link != null) {
                link.Ok();
            }
        }

        #endregion // OkCommand.

        #region UpdateCanDeleteCommand.

        private RelayCommand updateCanDeleteCommand_;

        public RelayCommand UpdateCanDeleteCommand
        {
            get {
                return updateCanDeleteCommand_ ?? (updateCanDeleteCommand_ =
                    new RelayCommand(UpdateCanDeleteExecute));
            }
        }

        /// <summary>
        /// Does not set CanDelete itself; a value decided by the model reaches this object through
        /// CanDeleteChangedCallback.
        /// </summary>
        protected void UpdateCanDeleteExecute(object param)
        {
            PrinterRemoveWindowPresentationModelLink link =
                (PrinterRemoveWindowPresentationModelLink)Link;
            if (link != null) {
                link.UpdateCanDelete();
            }
        }

        #endregion // UpdateCanDeleteCommand.

        #region Constructor.

        /// <summary>
        /// The handle is wrapped first because Initialize needs the link both to register callback
        /// data and to read the starting property values.
        /// </summary>
        public PrinterRemoveWindowViewModelBase(IntPtr presentationModel)
        {
            var modelLink = new PrinterRemoveWindowPresentationModelLink(presentationModel);
            Initialize(modelLink); // Init base..
        }

        private void Initialize(PrinterRemoveWindowPresentationModelLink link)
        {
            Link = link;
            // The callback data pairs this object with the link and is stored on the link.
            // ViewModelFrom resolves link.CallbackData back to this object, and the static
            // callbacks resolve their data argument the same way.
            link.CallbackData = AllocCallbackData(this, link);

            // Init properties.
            printers_ = PrinterInfoViewModelBase.ViewModelsFrom(link.Printers);
            // Fields are filled directly rather than through the setters, so construction raises
            // no PropertyChanged and writes nothing back to the model.
            canDelete_ = link.CanDelete;
        }

        #endregion // Constructor.

        #region Destructor / Dispose.

        /// <summary>
        /// Guards the body so that a second Dispose call only reaches base.Dispose.
        /// </summary>
        private bool isDisposed_;

        /// <summary>
        /// Managed references and commands are released only when disposing is true.
        /// FreeCallbackData runs on both paths, and when disposing it runs after Link has been
        /// cleared.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!isDisposed_) {
                if (disposing) {
                    // Clear properties.
                    printers_ = null;

                    // Remove commands.
                    if (removeItemsCommand_ != null) {
                        removeItemsCommand_.Dispose();
                        removeItemsCommand_ = null;
                    }
                    if (cancelCommand_ != null) {
                        cancelCommand_.Dispose();
                        cancelCommand_ = null;
                    }
                    if (okCommand_ != null) {
                        okCommand_.Dispose();
                        okCommand_ = null;
                    }
                    if (updateCanDeleteCommand_ != null) {
                        updateCanDeleteCommand_.Dispose();
                        updateCanDeleteCommand_ = null;
                    }

                    selfPointer_ = null;
                    // From here on every setter and command skips the model, because each one
                    // checks Link for null.
                    Link = null;
                }
                // Release unmanaged resources.
                FreeCallbackData();
                isDisposed_ = true;
            }
            base.Dispose(disposing);
        }
        #endregion // Destructor/Dispose.

        #region ViewModel related.

        /// <summary>
        /// Returns null for a null link. Otherwise it resolves the object registered for the link's
        /// callback data and casts it to PrinterRemoveWindowViewModel, the type that
        /// ConstructedCallback creates.
        /// </summary>
        public static PrinterRemoveWindowViewModel ViewModelFrom(PrinterRemoveWindowPresentationModelLink link)
        {
            if (link == null) {
                return null;
            }
            return (PrinterRemoveWindowViewModel)
                ObjectViewModel.ViewModelFrom(link.CallbackData);
        }

        /// <summary>
        /// Links that resolve to no view model are skipped, so three links with one unresolved give
        /// two view models. Null or empty input gives a new empty collection, never null.
        /// </summary>
        public static ObservableCollection<PrinterRemoveWindowViewModel>
            ViewModelsFrom(ObservableCollection<PrinterRemoveWindowPresentationModelLink> links)
        {
            if (links == null || links.Count == 0) {
                return new ObservableCollection<PrinterRemoveWindowViewModel>();
            }
            ObservableCollection<PrinterRemoveWindowViewModel> viewModels =
                new ObservableCollection<PrinterRemoveWindowViewModel>();
            foreach (PrinterRemoveWindowPresentationModelLink link in links) {
                PrinterRemoveWindowViewModel viewModel = ViewModelFrom(link);
                if (viewModel != null) {
                    viewModels.Add(viewModel);
                }
            }
            return viewModels;
        }

        /// <summary>
        /// Unlike ViewModelsFrom, null or empty input gives null rather than an empty collection.
        /// Otherwise there is one link per view model, in the same order.
        /// </summary>
        public static ObservableCollection<PrinterRemoveWindowPresentationModelLink>
            LinksFrom(ObservableCollection<PrinterRemoveWindowViewModel> viewModels)
        {
            if (viewModels == null || viewModels.Count == 0) {
                return null;
            }
            ObservableCollection<PrinterRemoveWindowPresentationModelLink> links =
                new ObservableCollection<PrinterRemoveWindowPresentationModelLink>();
            foreach (PrinterRemoveWindowViewModel viewModel in viewModels) {
                links.Add((PrinterRemoveWindowPresentationModelLink)viewModel.Link);
            }
            return links;
        }

        #endregion // ViewModel related.

        #region PresentationModel callbacks.

        // Install delegates such as constructed, destructing and property changed from a presentation model.
        public static void InstallDelegates()
        {
            // Constructed, destructing, property changed delegates.
            PrinterRemoveWindowPresentationModelLink.InstallConstructedDelegate(
                ConstructedCallback);
            // Delegates are registered on the link type, not on an instance. Each callback
            // receives only the data pointer and looks up its view model from it.
            PrinterRemoveWindowPresentationModelLink.InstallDestructingDelegate(
                DestructingCallback);
            PrinterRemoveWindowPresentationModelLink.InstallPrintersChangedDelegate(
                PrintersChangedCallback);
            PrinterRemoveWindowPresentationModelLink.InstallCanDeleteChangedDelegate(
                CanDeleteChangedCallback);
        }

        // Delegate methods for constructed, destructed, propertychanged callback from presentation model or host side.
        private static void ConstructedCallback(IntPtr data)
        {
            // The new object is not stored here; it is reached later only by resolving its
            // callback data. AcceptsGarbageCollection stays false until DestructingCallback sets
            // it to true and disposes it.
            PrinterRemoveWindowViewModel viewModel = new PrinterRemoveWindowViewModel(data);
            viewModel.AcceptsGarbageCollection = false;
        }

        private static void DestructingCallback(IntPtr data)
        {
            // A lookup that returns null is ignored, so data with no registered view model does
            // nothing.
            PrinterRemoveWindowViewModelBase viewModel =
                (PrinterRemoveWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                viewModel.AcceptsGarbageCollection = true;
                viewModel.Dispose();
            }
        }

        private static void PrintersChangedCallback(IntPtr data)
        {
            PrinterRemoveWindowViewModelBase viewModel =
                (PrinterRemoveWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // The new value is read from the link rather than passed in. It goes through
                // PrintersChanged, so it is not written back to the model.
                viewModel.PrintersChanged(PrinterInfoViewModelBase.ViewModelsFrom(
                    ((PrinterRemoveWindowPresentationModelLink)viewModel.Link).Printers));
            }
        }

        private static void CanDeleteChangedCallback(IntPtr data)
        {
            PrinterRemoveWindowViewModelBase viewModel =
                (PrinterRemoveWindowViewModelBase)ObjectViewModel.ViewModelFrom(data);
            if (viewModel != null) {
                // Same path as PrintersChangedCallback: read from the link, store and notify, with
                // no write back to the model.
                viewModel.CanDeleteChanged(
                    ((PrinterRemoveWindowPresentationModelLink)viewModel.Link).CanDelete);
            }
        }

        #endregion // PresentationModel callbacks.
    }
    #endregion // Presentation model base.
}
