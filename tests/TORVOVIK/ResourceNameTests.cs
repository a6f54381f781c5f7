using System.Collections;
using System.Linq;
using System.Resources;

using TORVOVIK.ViewModel;
using Xunit;

namespace Tests.TORVOVIK
{
    public class ResourceNameTests
    {
        /// <summary>
        /// The styles and cursors that the views load by pack URI, and the custom controls' theme
        /// that WPF looks up by its fixed name, stand in TORVOVIK's resources under those names.
        /// </summary>
        [Fact]
        public void ResourcesLoadedByNameAreBuiltUnderThatName()
        {
            var assembly = typeof(MediaTypeDataViewModel).Assembly;
            string[] names;
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream("TORVOVIK.g.resources")))
            {
                names = reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key).ToArray();
            }

            Assert.Contains("view/styles/window/windowstyle.baml", names);
            Assert.Contains("view/styles/thumbnail/thumbnaillistviewstyle.baml", names);
            Assert.Contains("view/styles/grouplistselector/grouplistselectorstyle.baml", names);
            Assert.Contains("themes/generic.baml", names);
            Assert.Equal(8, names.Count(name => name.StartsWith("resources/images/cursors/")));
        }
    }
}
