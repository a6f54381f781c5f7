/*
 * Checks that every IDS_ key named literally in GetString calls under 006_TORVOVIK and
 * 008_GALNENIA, or in res:Resources references in the XAML of 006_TORVOVIK and CNPPLAPP, has
 * non-empty text in SYBELIX's resource table. The source root is two directories above this file's
 * compile-time path.
 */
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests.SYBELIX
{
    public class ResourceKeyTests
    {
        /// <summary>
        /// Every key that the code reads by name, and every key that a view names, resolves to
        /// text in the SYBELIX table.
        /// </summary>
        [Fact]
        public void EveryKeyReadByNameResolves()
        {
            // CallerFilePath records where the file was compiled, so the sources must still be at
            // that location.
            var root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SourceFile()), "../.."));
            var sources = new[] { "006_TORVOVIK", "008_GALNENIA" }
                .SelectMany(d => Directory.GetFiles(Path.Combine(root, d), "*.cs", SearchOption.AllDirectories))
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "GetString\\(\\s*\"(IDS_[A-Z0-9_]+)\"").Cast<Match>());
            var views = new[] { "006_TORVOVIK", "CNPPLAPP" }
                .SelectMany(d => Directory.GetFiles(Path.Combine(root, d), "*.xaml", SearchOption.AllDirectories))
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "res:Resources\\.(IDS_[A-Z0-9_]+)").Cast<Match>());
            var keys = sources.Concat(views).Select(m => m.Groups[1].Value).Distinct().ToList();

            // This guards against paths or patterns that match nothing, which would let the test
            // pass with no keys checked.
            Assert.NotEmpty(keys);
            // IsNullOrEmpty treats both an unknown key (null) and an empty entry as missing.
            var missing = keys.Where(k => string.IsNullOrEmpty(global::SYBELIX.Properties.Resources.ResourceManager.GetString(k))).ToList();
            Assert.Empty(missing);
        }

        private static string SourceFile([CallerFilePath] string path = null) => path;
    }
}
