namespace TORVOVIK.ViewModel
{
    /// <summary>
    /// 直線描画ビューモデル
    /// </summary>
    public interface ILineDrawViewModel : IDrawViewModel
    {
    }
}
