/*
 * Shows message boxes for the presentation model. Initialize stores a window service and registers
 * Show with MessageBoxPresentationModelLink; Terminate unregisters it and drops the service. Show
 * resolves the parent window from callback data and hands the dialog to the service.
 */
using System;
using System.Windows;
using GALNENIA.ViewModel;
using TORVOVIK.Utility;
using TORVOVIK.View.Service.Interface;

namespace TORVOVIK.ViewModel
{
    //! ExtendedMessageBox用のビューモデル
    /*!
      メッセージボックスウィンドウを表示するだけのクラス
    */
    public class MessageBoxViewModel
    {
        #region Constructor
        public MessageBoxViewModel()
        {
        }
        #endregion

        #region Public Method

        /// <summary>
        /// メッセージボックスの表示
        /// </summary>
        /// <param name="parentWindowCallbackData">呼出元ウィンドウのcallback(ViewModel obj)</param>
        /// <param name="text">表示メッセージ</param>
        /// <param name="caption">キャプション</param>
        /// <param name="button">ボタンの種類</param>
        /// <param name="image">イメージの種類</param>
        /// <param name="defaultResult">デフォルトの値</param>
        /// <returns>ダイアログでのボタン押下結果</returns>
        public static MessageBoxResult Show(IntPtr parentWindowCallbackData, string text, string caption, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultResult)
        {
            // When no service is set, before Initialize or after Terminate, Show returns
            // MessageBoxResult.None without showing anything.
            MessageBoxResult result = MessageBoxResult.None;
            if (windowService_ != null)
            {
                // The caller passes callback data rather than a window; it is turned into the
                // owning window here.
                var window = ViewModelUserDataUtility.GetWindowFromCallbackData(parentWindowCallbackData);
                result = windowService_.ShowDialogMessage(window, text, caption, button, image, defaultResult);
            }
            return result;
        }
        #endregion

        #region static members
        //! ウィンドウサービス
        static IWindowService windowService_;

        /// <summary>
        /// ビューモデル初期化
        /// </summary>
        /// <param name="service">ウィンドウサービス</param>
        public static void Initialize(IWindowService service)
        {
            // The service is stored before Show is registered, so a call arriving right after
            // registration already finds a service.
            windowService_ = service;
            MessageBoxPresentationModelLink.Initialize(Show);
        }
        public static void Terminate()
        {
            // The reverse of Initialize: unregister first, then clear the service.
            MessageBoxPresentationModelLink.Terminate();
            windowService_ = null;
        }
        #endregion
    }
}
