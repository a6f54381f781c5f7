namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// 矩形描画ビューモデル
    /// </summary>
    public interface IRectDrawViewModel : IDrawViewModel
    {
    }
}
