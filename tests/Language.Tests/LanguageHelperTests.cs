/*
 * Tests LanguageHelper's mapping from a language tag to two pack URIs, one for each of that
 * language's XAML dictionaries. The tests cover three things: the tag's case is ignored, an
 * unknown tag throws KeyNotFoundException, and every listed tag's dictionaries exist as compiled
 * entries in the Language assembly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Packaging;
using System.Linq;
using System.Resources;
using Xunit;

namespace Language.Tests
{
    public class LanguageHelperTests
    {
        /// <summary>
        /// Touching PackUriHelper registers the pack:// scheme, as a WPF program always has, before
        /// LanguageHelper builds its URIs.
        /// </summary>
        static LanguageHelperTests()
        {
            _ = PackUriHelper.UriSchemePack;
        }

        [Fact]
        public void TagInAnyCaseGivesThatLanguagesDictionaries()
        {
            // The input "ZH-cn" still yields the folder "zh-CN", so the URI takes its spelling
            // from LanguageHelper rather than from the caller.
            Assert.Equal("pack://application:,,,/Language;component/Lang/zh-CN/LangXml.xaml", LanguageHelper.GetLanguage("ZH-cn").OriginalString);
            Assert.Equal("pack://application:,,,/Language;component/Lang/zh-CN/LangXmlStr.xaml", LanguageHelper.GetLanguageString("ZH-cn").OriginalString);
        }

        [Fact]
        public void UnlistedTagThrows()
        {
            Assert.Throws<KeyNotFoundException>(() => LanguageHelper.GetLanguage("xx"));
            Assert.Throws<KeyNotFoundException>(() => LanguageHelper.GetLanguageString("xx"));
        }

        [Fact]
        public void EveryListedTagsDictionariesAreBuiltIntoTheAssembly()
        {
            HashSet<string> keys;
            // A WPF build stores each compiled XAML page as a BAML entry in this resource, keyed
            // by its lower-case relative path.
            using (ResourceReader reader = new ResourceReader(typeof(LanguageHelper).Assembly.GetManifestResourceStream("Language.g.resources")))
            {
                keys = new HashSet<string>(reader.Cast<DictionaryEntry>().Select(e => (string)e.Key));
            }
            foreach (string tag in new[] { "en", "zh-cn", "de", "es", "fr", "ja-jp", "ko-kr", "pt-pt", "ru", "th", "zh-cht" })
            {
                Assert.Contains(ResourceKey(LanguageHelper.GetLanguage(tag)), keys);
                Assert.Contains(ResourceKey(LanguageHelper.GetLanguageString(tag)), keys);
            }
        }

        private static string ResourceKey(Uri uri)
        {
            string path = uri.OriginalString;
            // For example, ".../Language;component/Lang/zh-CN/LangXml.xaml" becomes
            // "lang/zh-cn/langxml.baml", matching the resource key.
            return path.Substring(path.IndexOf("/Language;component/") + "/Language;component/".Length).ToLower().Replace(".xaml", ".baml");
        }
    }
}
