using System.Runtime.InteropServices;

namespace dp.print
{
    /// <summary>
    /// プリント設定を管理するクラス
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
    internal partial struct PrintSettingManager
    {
    }
}
