/*
 * Bridges a roll-paper option window between the view and its presentation model. Static Install
 * methods register callbacks for the model's lifecycle and change notifications: each keeps its
 * delegate in a static field and passes the delegate's function pointer to a matching entry point.
 * Instance members read and write the model reached through RollPaperOptionWindowModel, and the
 * two string lists are copied into fresh ObservableCollections. The three commands forward
 * straight to the model.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALNENIA.ViewModel.Windows
{
    public partial class RollPaperOptionWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// The static fields root the callbacks: native code holds only their function pointers.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        /// <summary>
        /// There is one field per Install method below, and calling the same Install method again
        /// replaces the delegate held here.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate autoCuttingsChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentAutoCuttingIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate currentRollPaperIndexChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate installedRollPaperNameChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate isNoSpacesTopButtonChangedDelegate_;
        private static ObjectPresentationModelLink.CallbackDelegate rollPaperOptionsChangedDelegate_;

        /// <summary>
        /// The model pointer goes unchanged to the base link, and this class keeps no per-instance
        /// state of its own.
        /// </summary>
        public RollPaperOptionWindowPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            // The delegate is stored before its pointer is taken, so it is already rooted by the
            // time native code can call it.
            constructedDelegate_ = @delegate;
            // A pointer from GetFunctionPointerForDelegate stays valid only while the delegate is
            // alive, which is why the assignment above must come first.
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RollPaperOptionWindowPresentationModelLink_InstallConstructedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RollPaperOptionWindowPresentationModelLink_InstallDestructingDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// This follows the same order as the Constructed install: root the delegate, take its
        /// pointer, then register it.
        /// </summary>
        public static unsafe void InstallAutoCuttingsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            autoCuttingsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RollPaperOptionWindowPresentationModelLink_InstallAutoCuttingsChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallCurrentAutoCuttingIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentAutoCuttingIndexChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RollPaperOptionWindowPresentationModelLink_InstallCurrentAutoCuttingIndexChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallCurrentRollPaperIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentRollPaperIndexChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RollPaperOptionWindowPresentationModelLink_InstallCurrentRollPaperIndexChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallInstalledRollPaperNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            installedRollPaperNameChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RollPaperOptionWindowPresentationModelLink_InstallInstalledRollPaperNameChangedDelegate(pointer.ToPointer());
        }

        public static unsafe void InstallIsNoSpacesTopButtonChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isNoSpacesTopButtonChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RollPaperOptionWindowPresentationModelLink_InstallIsNoSpacesTopButtonChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// Change callbacks are installed statically for the class as a whole, not per window
        /// instance.
        /// </summary>
        public static unsafe void InstallRollPaperOptionsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            rollPaperOptionsChangedDelegate_ = @delegate;
            IntPtr pointer = Marshal.GetFunctionPointerForDelegate(@delegate);
            RollPaperOptionWindowPresentationModelLink_InstallRollPaperOptionsChangedDelegate(pointer.ToPointer());
        }

        /// <summary>
        /// The model is looked up anew on every member access rather than cached, so each read
        /// reflects the model's current state.
        /// </summary>
        private RollPaperOptionWindowPresentationModel RollPaperOptionWindowModel
        {
            get { return ModelAs<RollPaperOptionWindowPresentationModel>(); }
        }

        public string InstalledRollPaperName
        {
            get { return RollPaperOptionWindowModel.InstalledRollPaperName; }
        }

        public ObservableCollection<string> RollPaperOptions
        {
            // Each read builds a new collection from the model's list, so edits to the returned
            // collection never reach the model. There is no setter.
            get { return new ObservableCollection<string>(RollPaperOptionWindowModel.RollPaperOptions); }
        }

        public int CurrentRollPaperIndex
        {
            // This is an index into RollPaperOptions. It is written straight through, with no
            // range check at this layer.
            get { return RollPaperOptionWindowModel.CurrentRollPaperIndex; }
            set { RollPaperOptionWindowModel.CurrentRollPaperIndex = value; }
        }

        public ObservableCollection<string> AutoCuttings
        {
            // This is copied on each read, just like RollPaperOptions, so the view cannot change
            // the model's list through it.
            get { return new ObservableCollection<string>(RollPaperOptionWindowModel.AutoCuttings); }
        }

        public int CurrentAutoCuttingIndex
        {
            // This is an index into AutoCuttings, passed through in both directions without
            // checks.
            get { return RollPaperOptionWindowModel.CurrentAutoCuttingIndex; }
            set { RollPaperOptionWindowModel.CurrentAutoCuttingIndex = value; }
        }

        public bool IsNoSpacesTopButton
        {
            get { return RollPaperOptionWindowModel.IsNoSpacesTopButton; }
            set { RollPaperOptionWindowModel.IsNoSpacesTopButton = value; }
        }

        /// <summary>
        /// The commands forward with no checks of their own, and the model decides what is
        /// committed, discarded or reset.
        /// </summary>
        public void SetRollPaperOption()
        {
            RollPaperOptionWindowModel.SetRollPaperOption();
        }

        public void CancelRollPaperOption()
        {
            RollPaperOptionWindowModel.CancelRollPaperOption();
        }

        public void SetDefaultSetting()
        {
            RollPaperOptionWindowModel.SetDefaultSetting();
        }
    }
}
