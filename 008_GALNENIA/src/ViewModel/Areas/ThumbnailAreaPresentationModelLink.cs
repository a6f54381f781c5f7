/*
 * Exposes a thumbnail-area model to the view layer. Static Install methods root each callback in a
 * static field and hand out its function pointer, while instance members forward to the model from
 * ModelAs. Thumbnail items cross over as link objects: LinkOf maps each model item to its link
 * type on the way out, and ModelOf maps each link back to its model on the way in. The three drag
 * methods map their argument the same way and pass it on to the model.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALNENIA.ViewModel.Areas
{
    public partial class ThumbnailAreaPresentationModelLink : ViewPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        /// <summary>
        /// Each field is shared by every instance, with one callback per event for the whole type,
        /// set only through the matching static Install method.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate arrangedThumbnailItemsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate canSortChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isDeployedChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isSingleSelectChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate maxCountPerImageChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate thumbnailAddingModeChangedDelegate_;

        public ThumbnailAreaPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        /// <summary>
        /// Storing the delegate in the static field before handing out its pointer keeps it from
        /// being garbage-collected while the pointer is still held. A repeat call replaces the
        /// rooted delegate, and a null argument makes GetFunctionPointerForDelegate throw after the
        /// field is cleared.
        /// </summary>
        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ThumbnailAreaPresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ThumbnailAreaPresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Follows the same root, convert and hand-over steps as InstallConstructedDelegate.
        /// </summary>
        public static unsafe void InstallArrangedThumbnailItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            arrangedThumbnailItemsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ThumbnailAreaPresentationModelLink_InstallArrangedThumbnailItemsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallCanSortChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            canSortChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ThumbnailAreaPresentationModelLink_InstallCanSortChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsDeployedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isDeployedChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ThumbnailAreaPresentationModelLink_InstallIsDeployedChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsSingleSelectChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isSingleSelectChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ThumbnailAreaPresentationModelLink_InstallIsSingleSelectChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallMaxCountPerImageChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            maxCountPerImageChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ThumbnailAreaPresentationModelLink_InstallMaxCountPerImageChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallThumbnailAddingModeChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            thumbnailAddingModeChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            ThumbnailAreaPresentationModelLink_InstallThumbnailAddingModeChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Calls ModelAs on every access rather than caching, so each member below reaches the
        /// current model object.
        /// </summary>
        private ThumbnailAreaPresentationModel ThumbnailAreaModel
        {
            get { return ModelAs<ThumbnailAreaPresentationModel>(); }
        }

        public ObservableCollection<ThumbnailItemPresentationModelLink> ArrangedThumbnailItems
        {
            // Each get builds a new collection by mapping every model item through LinkOf, in the
            // model's order. An empty model list gives an empty collection, and edits to the
            // returned collection reach the model only when it is assigned back through the
            // setter.
            get { return new ObservableCollection<ThumbnailItemPresentationModelLink>(ThumbnailAreaModel.ArrangedThumbnailItems.Select(LinkOf<ThumbnailItemPresentationModelLink>)); }
            // A null value becomes an empty list. Otherwise each link is mapped back through
            // ModelOf into a new list in the same order, so the order set by the view is the order
            // the model receives.
            set { ThumbnailAreaModel.ArrangedThumbnailItems = value == null ? new List<ThumbnailItemPresentationModel>() : value.Select(ModelOf<ThumbnailItemPresentationModel>).ToList(); }
        }

        /// <summary>
        /// The uint goes straight through to the model with no range check.
        /// </summary>
        public uint MaxCountPerImage
        {
            get { return ThumbnailAreaModel.MaxCountPerImage; }
            set { ThumbnailAreaModel.MaxCountPerImage = value; }
        }

        public bool IsDeployed
        {
            get { return ThumbnailAreaModel.IsDeployed; }
            set { ThumbnailAreaModel.IsDeployed = value; }
        }

        /// <summary>
        /// This property is read-only here, because the value comes from the model and no setter is
        /// offered.
        /// </summary>
        public bool IsSingleSelect
        {
            get { return ThumbnailAreaModel.IsSingleSelect; }
        }

        public bool CanSort
        {
            get { return ThumbnailAreaModel.CanSort; }
        }

        /// <summary>
        /// The raw int goes through unchanged, and this class attaches no meaning to the number.
        /// </summary>
        public int ThumbnailAddingMode
        {
            get { return ThumbnailAreaModel.ThumbnailAddingMode; }
            set { ThumbnailAreaModel.ThumbnailAddingMode = value; }
        }

        /// <summary>
        /// Each drag method unwraps its argument with ModelOf and forwards it to the model method
        /// of the same name, adding no logic of its own.
        /// </summary>
        public void DraggingPrepare(DragEventDataPresentationModelLink dragEventData)
        {
            ThumbnailAreaModel.DraggingPrepare(ModelOf<DragEventDataPresentationModel>(dragEventData));
        }

        public void DraggingOver(DragEventDataPresentationModelLink dragEventData)
        {
            ThumbnailAreaModel.DraggingOver(ModelOf<DragEventDataPresentationModel>(dragEventData));
        }

        public void AcceptDrop(DragEventDataPresentationModelLink dragEventData)
        {
            ThumbnailAreaModel.AcceptDrop(ModelOf<DragEventDataPresentationModel>(dragEventData));
        }
    }
}
