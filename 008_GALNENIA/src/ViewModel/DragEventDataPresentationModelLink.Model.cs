/*
 * Creates and owns the drag data model for a link built without a pointer, and exposes the model's
 * lists and point to views. The constructor stores the model both in presentationModel_, which
 * ModelAs reads, and in a native block, which the Int32 accessors in the other partial read.
 * Dispose(true) ends the model with callbacks through DestroyLink; finalization ends it without
 * them through FinalizeLink. Both paths reach Release, which does its work at most once. The model
 * class keeps four scalar fields, and each setter passes its own changed callback to Set.
 */
using System;

using galnenia.view_model;
using NativeLayouts;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace GALNENIA.ViewModel
{
    /// <summary>
    /// Like the application's, DragEventData's link is made by its view model without a model
    /// pointer (006's DragEventDataViewModelBase does <c>new DragEventDataPresentationModelLink()</c>):
    /// it makes its model and keeps it in a shared block whose first 8 bytes hold the pointer.
    /// </summary>
    public unsafe partial class DragEventDataPresentationModelLink
    {
        public DragEventDataPresentationModelLink()
        {
            var model = new DragEventDataPresentationModel();
            presentationModel_ = model.Pointer;
            // Both fields must be set here, because the Int32 accessors dereference the block
            // without a null check.
            sharedPresentationModel_ = NativeBlock16Slot004.Alloc(model.Pointer);
        }

        /// <summary>Dispose: the link owns its model and ends it.</summary>
        private void DestroyLink()
        {
            Release(notify: true);
        }

        /// <summary>Finalization: the model ends without its callbacks.</summary>
        private void FinalizeLink()
        {
            Release(notify: false);
        }

        private void Release(bool notify)
        {
            // A later call finds the field null and returns, so the block is freed and the model
            // ended at most once.
            if (sharedPresentationModel_ == null)
            {
                return;
            }
            // The pointer is copied out before Free because the block can't be read afterwards.
            // presentationModel_ is cleared later by base.Dispose.
            var presentationModel = sharedPresentationModel_->model;
            NativeBlock16Slot004.Free(sharedPresentationModel_);
            sharedPresentationModel_ = null;
            EndOwnedModel(presentationModel, notify);
        }

        private DragEventDataPresentationModel DragEventDataModel
        {
            get { return ModelAs<DragEventDataPresentationModel>(); }
        }

        public ObservableCollection<string> Files
        {
            // Each get returns a fresh copy, so edits to it reach the model only when the
            // collection is assigned back. A null value makes the List constructor throw.
            get { return new ObservableCollection<string>(DragEventDataModel.Files); }
            set { DragEventDataModel.Files = new List<string>(value); }
        }

        public ObservableCollection<int> ItemImageIds
        {
            get { return new ObservableCollection<int>(DragEventDataModel.ItemImageIds); }
            set { DragEventDataModel.ItemImageIds = new List<int>(value); }
        }

        public ObservableCollection<int> ItemIndexes
        {
            get { return new ObservableCollection<int>(DragEventDataModel.ItemIndexes); }
            set { DragEventDataModel.ItemIndexes = new List<int>(value); }
        }

        public PointDoublePresentationModelLink Position
        {
            // Returns null when the model has no position. Setting null stores a null model, since
            // ModelOf maps a null link to null.
            get { return LinkOf<PointDoublePresentationModelLink>(DragEventDataModel.Position); }
            set { DragEventDataModel.Position = ModelOf<PointDoublePresentationModel>(value); }
        }

        public ObservableCollection<int> ValidItemIndexes
        {
            get { return new ObservableCollection<int>(DragEventDataModel.ValidItemIndexes); }
            set { DragEventDataModel.ValidItemIndexes = new List<int>(value); }
        }
    }
}

namespace galnenia.view_model
{
    /// <summary>The data of a drag in progress, as the views report it and the models answer.</summary>
    public partial class DragEventDataPresentationModel
    {
        private DragSourceType sourceType_;
        /// <summary>
        /// Starts at -1, while the other fields start at their default zero value.
        /// </summary>
        private int dropIndex_ = -1;
        private DragDropEffects allowedEffects_;
        private DragDropEffects effects_;

        public DragSourceType SourceType
        {
            get { return sourceType_; }
            set { Set(ref sourceType_, value, sourceTypeChangedCallback_); }
        }

        public int DropIndex
        {
            get { return dropIndex_; }
            set { Set(ref dropIndex_, value, dropIndexChangedCallback_); }
        }

        public DragDropEffects AllowedEffects
        {
            get { return allowedEffects_; }
            set { Set(ref allowedEffects_, value, allowedEffectsChangedCallback_); }
        }

        public DragDropEffects Effects
        {
            get { return effects_; }
            set { Set(ref effects_, value, effectsChangedCallback_); }
        }
    }
}
