/*
 * Returns -1 as the process exit code; the arguments are never read.
 */
namespace BRIVAVAN_1_3_7_0
{
    /// <summary>
    /// エントリーポイントです
    /// </summary>
    internal class __EntryPoint
    {
        static int Main(string[] args)
        {
            int a = -1;
            return a;
        }
    }
}
