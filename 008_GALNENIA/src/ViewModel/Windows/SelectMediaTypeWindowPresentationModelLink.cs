/*
 * Bridges a media-type selection window between the view and its presentation model. Static
 * Install methods root each callback delegate in a static field and register its function pointer
 * with a matching entry point. Items and SelectedItem convert in both directions between item
 * models and their links through LinkOf and ModelOf. Ok and Cancel forward to the model.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALNENIA.ViewModel.Windows
{
    public partial class SelectMediaTypeWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate itemsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate selectedItemChangedDelegate_;

        /// <summary>
        /// The model pointer passes straight to the base link, and no per-instance state is kept
        /// here.
        /// </summary>
        public SelectMediaTypeWindowPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // The delegate is rooted before its pointer is taken, so it outlives the native side's
            // use of it. A repeat call replaces the stored delegate.
            constructedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            SelectMediaTypeWindowPresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            SelectMediaTypeWindowPresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            itemsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            SelectMediaTypeWindowPresentationModelLink_InstallItemsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallSelectedItemChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            selectedItemChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            SelectMediaTypeWindowPresentationModelLink_InstallSelectedItemChangedDelegate(pointer.ToPointer());
        }

        private SelectMediaTypeWindowPresentationModel SelectMediaTypeWindowModel
        {
            get { return ModelAs<SelectMediaTypeWindowPresentationModel>(); }
        }

        public ObservableCollection<SelectMediaTypeWindowItemPresentationModelLink> Items
        {
            // Each read maps every item model to its link and wraps them in a new collection.
            // Adding to or removing from that collection does not change the model's list.
            get { return new ObservableCollection<SelectMediaTypeWindowItemPresentationModelLink>(SelectMediaTypeWindowModel.Items.Select(LinkOf<SelectMediaTypeWindowItemPresentationModelLink>)); }
            // A null collection is stored as an empty list rather than null. Otherwise each link
            // is mapped back to its model in the same order.
            set { SelectMediaTypeWindowModel.Items = value == null ? new List<SelectMediaTypeWindowItemPresentationModel>() : value.Select(ModelOf<SelectMediaTypeWindowItemPresentationModel>).ToList(); }
        }

        public SelectMediaTypeWindowItemPresentationModelLink SelectedItem
        {
            // The model's selected item is mapped to its link on each read, and a set converts the
            // link back with ModelOf before storing it.
            get { return LinkOf<SelectMediaTypeWindowItemPresentationModelLink>(SelectMediaTypeWindowModel.SelectedItem); }
            set { SelectMediaTypeWindowModel.SelectedItem = ModelOf<SelectMediaTypeWindowItemPresentationModel>(value); }
        }

        /// <summary>
        /// Ok and Cancel forward unchanged, and what each does to the selection is up to the model.
        /// </summary>
        public void Ok()
        {
            SelectMediaTypeWindowModel.Ok();
        }

        public void Cancel()
        {
            SelectMediaTypeWindowModel.Cancel();
        }
    }
}
