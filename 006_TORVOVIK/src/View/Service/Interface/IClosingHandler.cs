using System.ComponentModel;

namespace TORVOVIK.View.Service.Interface
{
    /// <summary>
    /// 画面閉じデリゲート
    /// </summary>
    public interface IClosingHandler
    {
        /// <summary>
        /// 画面閉じデリゲート
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        void onClosing(object sender, CancelEventArgs e);
    }
}
