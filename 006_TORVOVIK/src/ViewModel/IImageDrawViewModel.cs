namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// 画像描画ビューモデル
    /// </summary>
    public interface IImageDrawViewModel : IDrawViewModel
    {
    }
}
