/*
 * Links native notifications of a margin model measured per 100 mm to managed callbacks. It covers
 * construction, destruction, and a change on each of the four sides. Every install method first
 * stores its delegate in a static field, so the delegate cannot be collected while native code
 * holds its address. It then registers the converted function pointer with the corresponding
 * native setter.
 */
using System;
using System.Runtime.InteropServices;

namespace GALNENIA.ViewModel
{
    /// <summary>長さ(用紙＋切れ足 100mm換算)での余白プレゼンテーションモデル</summary>
    public partial class MarginLength100mmPresentationModelLink :
        ObjectPresentationModelLink
    {
        /// <summary>
        /// Only passes the presentation model pointer to the base class. All callback state in this
        /// file is static and shared across instances.
        /// </summary>
        public MarginLength100mmPresentationModelLink(IntPtr presentationModel) : base(presentationModel) { }

        private static CallbackDelegate constructedDelegate_ = null;

        /// <summary>オブジェクトが構築されたことを知らせる</summary>
        public static void InstallConstructedDelegate(CallbackDelegate @delegate)
        {
            constructedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginLength100mmPresentationModel_SetConstructedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate destructingDelegate_ = null;

        /// <summary>オブジェクトが破棄されたことを知らせる</summary>
        public static void InstallDestructingDelegate(CallbackDelegate @delegate)
        {
            destructingDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginLength100mmPresentationModel_SetDestructingCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// Left, top, right and bottom each get their own field and install method, so a handler
        /// for one side is registered independently of the others.
        /// </summary>
        private static CallbackDelegate leftChangedDelegate_ = null;

        /// <summary> プロパティ値が変わったことを知らせる</summary>
        public static void InstallLeftChangedDelegate(CallbackDelegate @delegate)
        {
            leftChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginLength100mmPresentationModel_SetLeftChangedCallback(func.ToPointer());
            }
        }

        /// <summary>
        /// Assigning the field before converting means a null argument leaves the field null and
        /// the native setter untouched, because the conversion throws ArgumentNullException.
        /// </summary>
        private static CallbackDelegate topChangedDelegate_ = null;

        /// <summary> プロパティ値が変わったことを知らせる</summary>
        public static void InstallTopChangedDelegate(CallbackDelegate @delegate)
        {
            topChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginLength100mmPresentationModel_SetTopChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate rightChangedDelegate_ = null;

        /// <summary> プロパティ値が変わったことを知らせる</summary>
        public static void InstallRightChangedDelegate(CallbackDelegate @delegate)
        {
            rightChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                MarginLength100mmPresentationModel_SetRightChangedCallback(func.ToPointer());
            }
        }

        private static CallbackDelegate bottomChangedDelegate_ = null;

        /// <summary> プロパティ値が変わったことを知らせる</summary>
        public static void InstallBottomChangedDelegate(CallbackDelegate @delegate)
        {
            bottomChangedDelegate_ = @delegate;
            unsafe
            {
                var func = Marshal.GetFunctionPointerForDelegate(@delegate);
                // After registration, the delegate is reachable only through the static field
                // above. Clearing or replacing that field is what ends this class's hold on the
                // earlier handler.
                MarginLength100mmPresentationModel_SetBottomChangedCallback(func.ToPointer());
            }
        }
    }
}
