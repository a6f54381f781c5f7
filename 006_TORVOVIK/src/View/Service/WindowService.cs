/*
 * Holds the application-wide IWindowService, which is a DefaultWindowService until it is
 * reassigned.
 */
using TORVOVIK.View.Service.Interface;

namespace TORVOVIK.View.Service
{
    /// <summary>
    /// ウィンドウサービス
    /// </summary>
    public sealed class WindowService
    {
        public static IWindowService Current { get; set; } = new DefaultWindowService();
    }
}
