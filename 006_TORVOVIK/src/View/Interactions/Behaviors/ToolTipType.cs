namespace TORVOVIK.View.Interactions.Behaviors
{
    /// <summary>
    /// ツールチップの種類
    /// </summary>
    public enum ToolTipType
    {
        /// <summary>
        /// 情報ディスプレイ
        /// </summary>
        InformationDisplay
    }
}
