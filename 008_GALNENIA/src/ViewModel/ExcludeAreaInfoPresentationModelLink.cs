/*
 * Lets the view read a native exclude-area model's list of rectangles, each wrapped in a
 * RectDoublePresentationModelLink. It also registers three managed callbacks with native code
 * through static Install methods that keep their delegates in static fields.
 */
using System;
using System.Runtime.InteropServices;
using NativeLayouts;
using System.Collections.ObjectModel;
using System.Linq;
using galnenia.view_model;

namespace GALNENIA.ViewModel
{
    public class ExcludeAreaInfoPresentationModelLink : ObjectPresentationModelLink
    {
        public ExcludeAreaInfoPresentationModelLink(IntPtr presentationModel)
            : base(presentationModel)
        { }

        /// <summary>
        /// The static field keeps the delegate reachable, which the pointer from
        /// Marshal.GetFunctionPointerForDelegate needs for as long as native code may call it.
        /// </summary>
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_voi_std_poi_polygon___install_constructed_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_voi_std_poi_polygon___install_destructing_callback(actualDelegate.ToPointer());
            }
        }

        public static void InstallExcludeRectsChangedDelegate(CallbackDelegate @delegate)
        {
            excludeRectsChangedDelegate_ = @delegate;

            IntPtr actualDelegate = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            unsafe
            {
                NativeMethods.uint_uint_LinkPrimitive_voi_std_poi_polygon___install_exclude_rects_changed_callback(actualDelegate.ToPointer());
            }
        }

        static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_;
        static ObjectPresentationModelLink.CallbackDelegate excludeRectsChangedDelegate_;

        private ExcludeAreaInfoPresentationModel ExcludeAreaInfoModel
        {
            get { return ModelAs<ExcludeAreaInfoPresentationModel>(); }
        }

        /// <summary>
        /// Every read builds a new ObservableCollection from the model's list, mapping each entry
        /// through LinkOf. Edits to the returned collection therefore never reach the model, and an
        /// empty list gives an empty collection. A view that needs fresh data must read the
        /// property again, and it gets a new instance each time.
        /// </summary>
        public ObservableCollection<RectDoublePresentationModelLink> ExcludeRects
        {
            get { return new ObservableCollection<RectDoublePresentationModelLink>(ExcludeAreaInfoModel.ExcludeRects.Select(LinkOf<RectDoublePresentationModelLink>)); }
        }
    }
}
