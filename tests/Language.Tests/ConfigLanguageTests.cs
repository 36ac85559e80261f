/*
 * Checks that saving a language tag replaces the whole Lang.txt file and writes the tag as bare
 * UTF-8.
 */
using System.IO;
using System.Text;
using Common.Params;
using Xunit;

namespace Language.Tests
{
    public class ConfigLanguageTests
    {
        [Fact]
        public void SaveLanguageTagForBrightLeavesOnlyTheNewTagWithoutByteOrderMark()
        {
            Directory.CreateDirectory(ConstPathValue.CONFIG_FOLDER);
            ConfigLanguage.SaveLanguageTagForBright("zh-CN");
            // "de" is shorter than "zh-CN", so a write that reused the old file without truncating
            // it would leave "de-CN" behind.
            ConfigLanguage.SaveLanguageTagForBright("de");

            // Encoding.UTF8.GetBytes emits no byte order mark, so this expects exactly the two
            // bytes of "de".
            Assert.Equal(Encoding.UTF8.GetBytes("de"), File.ReadAllBytes(ConstPathValue.CONFIG_FOLDER + "Lang.txt"));
        }
    }
}
