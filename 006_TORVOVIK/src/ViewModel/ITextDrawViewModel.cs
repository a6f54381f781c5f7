namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// テキスト描画ビューモデル
    /// </summary>
    public interface ITextDrawViewModel : IDrawViewModel
    {
    }
}
