namespace TORVOVIK.ViewModel
{
    public interface IToolTipContext
    {
        /// <summary>
        /// ツールチップを表示するか判定を行うメソッド
        /// </summary>
        /// <returns>true:　表示可, false: 表示不可</returns>
        bool JudgeIsShowToolTip();

        /// <summary>
        /// ツールチップ用文字列
        /// ここを実装することで、呼び出し側に任意の文字列を受け渡すことが出来る。
        /// </summary>
        object ToolTipContent { get; }
    }
}
