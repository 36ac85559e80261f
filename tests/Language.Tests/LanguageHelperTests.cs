using System;
using System.Collections.Generic;
using System.IO.Packaging;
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
            Assert.Equal("pack://application:,,,/Language;component/Lang/zh-CN/LangXml.xaml", LanguageHelper.GetLanguage("ZH-cn").OriginalString);
            Assert.Equal("pack://application:,,,/Language;component/Lang/zh-CN/LangXmlStr.xaml", LanguageHelper.GetLanguageString("ZH-cn").OriginalString);
        }

        [Fact]
        public void UnlistedTagThrows()
        {
            Assert.Throws<KeyNotFoundException>(() => LanguageHelper.GetLanguage("xx"));
            Assert.Throws<KeyNotFoundException>(() => LanguageHelper.GetLanguageString("xx"));
        }
    }
}
