using System;
using System.ComponentModel;

namespace TORVOVIK.View.Service.Interface
{
    /// <summary>
    /// 画面サービスインターフェース
    /// </summary>
    public interface ICalledWindowService : IDisposable
    {
        /// <summary>
        /// 画面が閉じられる時に実行されるアクション
        /// </summary>
        Action CloseAction { get; set; }

        /// <summary>
        /// 画面終了要求処理
        /// </summary>
        /// <param name="args">イベント引数</param>
        void RequestClose(CancelEventArgs args);
    }
}
