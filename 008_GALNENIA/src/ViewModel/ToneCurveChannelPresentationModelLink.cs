/*
 * Links a tone curve channel model to managed code. Six static callbacks (constructed,
 * destructing, and changes of id, name, anchors and selected index) are stored and passed to
 * GlobalMethods entries as function pointers. Constructed uses the unsuffixed entry and _0 to _4
 * follow the field order. Id, Name and SelectedIndex pass through to the model. Anchors converts
 * in both directions between the model's list of point models and an observable collection of
 * point links.
 */
using System;
using System.Runtime.InteropServices;
using galnenia.view_model;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALNENIA.ViewModel
{
    public class ToneCurveChannelPresentationModelLink : ObjectPresentationModelLink
    {
        /// <summary>
        /// Storing the delegates statically keeps them reachable for as long as their pointers may
        /// be called. A later install for the same event replaces the earlier delegate.
        /// </summary>
        static private ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate idChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate nameChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate anchorsChangedDelegate_;
        static private ObjectPresentationModelLink.CallbackDelegate selectedIndexChangedDelegate_;

        public ToneCurveChannelPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        {
        }

        public static void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            constructedDelegate_ = del;
            // A null delegate makes this throw ArgumentNullException after the field is already
            // null.
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(constructedDelegate_);
            unsafe
            {
                // ToPointer produces a void*, so the call must be inside an unsafe block.
                GlobalMethods.ToneCurveChannelPresentationModelLink(funcPtr.ToPointer());
            }
        }
        public static void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            destructingDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(destructingDelegate_);
            unsafe
            {
                GlobalMethods.ToneCurveChannelPresentationModelLink_0(funcPtr.ToPointer());
            }
        }
        public static void InstallIdChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            idChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(idChangedDelegate_);
            unsafe
            {
                GlobalMethods.ToneCurveChannelPresentationModelLink_1(funcPtr.ToPointer());
            }
        }
        public static void InstallNameChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            nameChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(nameChangedDelegate_);
            unsafe
            {
                GlobalMethods.ToneCurveChannelPresentationModelLink_2(funcPtr.ToPointer());
            }
        }
        public static void InstallAnchorsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            anchorsChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(anchorsChangedDelegate_);
            unsafe
            {
                // anchorsChangedDelegate_ is the fifth field, so it maps to _3.
                GlobalMethods.ToneCurveChannelPresentationModelLink_3(funcPtr.ToPointer());
            }
        }
        public static void InstallSelectedIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate del)
        {
            selectedIndexChangedDelegate_ = del;
            IntPtr funcPtr = Marshal.GetFunctionPointerForDelegate(selectedIndexChangedDelegate_);
            unsafe
            {
                GlobalMethods.ToneCurveChannelPresentationModelLink_4(funcPtr.ToPointer());
            }
        }

        /// <summary>
        /// Resolved through the base ModelAs each time; nothing is cached in the link.
        /// </summary>
        private ToneCurveChannelPresentationModel ToneCurveChannelModel
        {
            get { return ModelAs<ToneCurveChannelPresentationModel>(); }
        }

        public int Id
        {
            get { return ToneCurveChannelModel.Id; }
            set { ToneCurveChannelModel.Id = value; }
        }

        public string Name
        {
            get { return ToneCurveChannelModel.Name; }
            set { ToneCurveChannelModel.Name = value; }
        }

        public ObservableCollection<PointPresentationModelLink> Anchors
        {
            // Every read builds a new ObservableCollection from the mapped links. Add or Remove on
            // the returned collection never reaches the model. For example, with 3 anchors in the
            // model the getter returns 3 links, and adding a fourth locally leaves the model at 3
            // until the collection is assigned back.
            get { return new ObservableCollection<PointPresentationModelLink>(ToneCurveChannelModel.Anchors.Select(LinkOf<PointPresentationModelLink>)); }
            // A null assignment becomes an empty list, so the model receives zero anchors rather
            // than null. Otherwise each link is mapped through ModelOf and copied into a new List
            // by ToList, so later edits to the assigned collection are not seen by the model.
            set { ToneCurveChannelModel.Anchors = value == null ? new List<PointPresentationModel>() : value.Select(ModelOf<PointPresentationModel>).ToList(); }
        }

        public int SelectedIndex
        {
            // The int goes through as is. Nothing here checks it against the number of anchors.
            get { return ToneCurveChannelModel.SelectedIndex; }
            set { ToneCurveChannelModel.SelectedIndex = value; }
        }
    }
}
