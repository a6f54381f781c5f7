/*
 * Registers native callbacks for a print-history window and keeps each one alive in managed
 * memory. Each of the fifteen static Install methods stores its delegate in a dedicated static
 * field. It then converts the delegate with Marshal.GetFunctionPointerForDelegate and passes the
 * raw pointer to its own Module1 entry point, iot through iph. Unlike the paper-size link, this
 * class has no properties or commands; an instance only hands the native model handle to its base
 * constructor. The static fields are shared by all instances, so installing a callback again
 * replaces the delegate this class holds for every window of this type.
 */
namespace GALNENIA.ViewModel.Windows
{
    public class PrintHistoryWindowPresentationModelLink : WindowPresentationModelLink
    {
        /// <summary>
        /// Static roots for delegates whose pointers native code holds. Without them the delegates
        /// could be collected while their pointers are still registered. Each stays null until its
        /// installer runs.
        /// </summary>
        private static ObjectPresentationModelLink.CallbackDelegate constructedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate destructingDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate favoritesChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate printHistoriesChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate currentFavoriteIndexChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate currentPrintHistoryIndexChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate currentBasicSettingsItemsChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate currentColorSettingsItemsChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate isPrintHistoryFocusedChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate isFavoriteFocusedChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate isPrintHistoryDeleteEnabledChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate isApplyEnabledChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate isAddFavoriteSettingsEnabledChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate isFavoriteDeleteEnabledChangedDelegate_ = null;
        private static ObjectPresentationModelLink.CallbackDelegate addFavoriteSettingWindowChangedDelegate_ = null;

        /// <summary>
        /// Only forwards the native handle to the base; none of the static callback slots are
        /// touched.
        /// </summary>
        public PrintHistoryWindowPresentationModelLink(System.IntPtr presentationModel) :
            base(presentationModel)
        {
        }

        public static unsafe void InstallConstructedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            // ToPointer yields the void* form that Module1.iot takes; this conversion is why the
            // method needs an unsafe context.
            Module1.iot(ptr.ToPointer());
        }

        public static unsafe void InstallDestructingDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.iou(ptr.ToPointer());
        }

        public static unsafe void InstallFavoritesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            favoritesChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.iov(ptr.ToPointer());
        }

        public static unsafe void InstallPrintHistoriesChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            printHistoriesChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.iow(ptr.ToPointer());
        }

        public static unsafe void InstallCurrentFavoriteIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentFavoriteIndexChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.iox(ptr.ToPointer());
        }

        public static unsafe void InstallCurrentPrintHistoryIndexChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentPrintHistoryIndexChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ioy(ptr.ToPointer());
        }

        /// <summary>
        /// Pairs currentBasicSettingsItemsChangedDelegate_ with Module1.ioz. Field and entry point
        /// must stay matched, or one delegate would be rooted while a different one's pointer is
        /// registered.
        /// </summary>
        public static unsafe void InstallCurrentBasicSettingsItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentBasicSettingsItemsChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ioz(ptr.ToPointer());
        }

        public static unsafe void InstallCurrentColorSettingsItemsChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            currentColorSettingsItemsChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipa(ptr.ToPointer());
        }

        public static unsafe void InstallIsPrintHistoryFocusedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isPrintHistoryFocusedChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipb(ptr.ToPointer());
        }

        public static unsafe void InstallIsFavoriteFocusedChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isFavoriteFocusedChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipc(ptr.ToPointer());
        }

        public static unsafe void InstallIsPrintHistoryDeleteEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isPrintHistoryDeleteEnabledChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipd(ptr.ToPointer());
        }

        public static unsafe void InstallIsApplyEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isApplyEnabledChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipe(ptr.ToPointer());
        }

        public static unsafe void InstallIsAddFavoriteSettingsEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isAddFavoriteSettingsEnabledChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipf(ptr.ToPointer());
        }

        public static unsafe void InstallIsFavoriteDeleteEnabledChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            isFavoriteDeleteEnabledChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.ipg(ptr.ToPointer());
        }

        /// <summary>
        /// Last installer, paired with Module1.iph. Each method writes only its own field, so
        /// installing the callbacks in any order leaves these fields in the same final state.
        /// </summary>
        public static unsafe void InstallAddFavoriteSettingWindowChangedDelegate(ObjectPresentationModelLink.CallbackDelegate @delegate)
        {
            addFavoriteSettingWindowChangedDelegate_ = @delegate;
            var ptr = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(@delegate);
            Module1.iph(ptr.ToPointer());
        }
    }
}
