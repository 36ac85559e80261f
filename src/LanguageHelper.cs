/*
 * Switches the WPF application's UI language by merging two XAML resource dictionaries per
 * language, the LangXml.xaml main dictionary and the LangXmlStr.xaml string dictionary, into
 * Application.Current.Resources. LoadLanguage adds the pair for the starting language.
 * UpdateLanguage removes the old language's pair, adds the new one and then saves the new tag to
 * the program config and to Lang.txt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common.Params;

namespace Language
{
    public class LanguageHelper
    {
        /// <summary>
        /// Keys are lowercase, but some folder names are not (zh-cn maps to zh-CN), so callers
        /// should look URIs up through GetLanguage rather than build paths themselves; Path.Combine
        /// with one argument returns it unchanged.
        /// </summary>
        private static Dictionary<string, Uri> languageResourceMap = new Dictionary<string, Uri>()
        {
            { "en", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/en/LangXml.xaml"))},
            { "zh-cn", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/zh-CN/LangXml.xaml"))},
            { "de", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/de/LangXml.xaml"))},
            { "es", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/es/LangXml.xaml"))},
            { "fr", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/fr/LangXml.xaml"))},
            { "ja-jp", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/ja-jp/LangXml.xaml"))},
            { "ko-kr", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/ko-KR/LangXml.xaml"))},
            { "pt-pt", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/pt-pt/LangXml.xaml"))},
            { "ru", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/ru/LangXml.xaml"))},
            { "th", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/th/LangXml.xaml"))},
            { "zh-cht", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/zh-CHT/LangXml.xaml"))}
        };

        /// <summary>
        /// Has the same eleven keys as languageResourceMap; a language added to only one map makes
        /// the other lookup throw.
        /// </summary>
        private static Dictionary<string, Uri> languageStrResourceMap = new Dictionary<string, Uri>()
        {
            { "en", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/en/LangXmlStr.xaml"))},
            { "zh-cn", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/zh-CN/LangXmlStr.xaml"))},
            { "de", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/de/LangXmlStr.xaml"))},
            { "es", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/es/LangXmlStr.xaml"))},
            { "fr", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/fr/LangXmlStr.xaml"))},
            { "ja-jp", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/ja-jp/LangXmlStr.xaml"))},
            { "ko-kr", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/ko-KR/LangXmlStr.xaml"))},
            { "pt-pt", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/pt-pt/LangXmlStr.xaml"))},
            { "ru", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/ru/LangXmlStr.xaml"))},
            { "th", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/th/LangXmlStr.xaml"))},
            { "zh-cht", new Uri(System.IO.Path.Combine("pack://application:,,,/Language;component/Lang/zh-CHT/LangXmlStr.xaml"))}
        };

        /// <summary>
        /// Only adds dictionaries and removes none, so a second call stacks another pair, and for
        /// duplicate keys WPF uses the dictionary merged last.
        /// </summary>
        public static void LoadLanguage(string changelangType)
        {
            var dict = new ResourceDictionary();
            dict.Source = GetLanguage(changelangType);
            Application.Current.Resources.MergedDictionaries.Add(dict);

            var strDict = new ResourceDictionary();
            strDict.Source = GetLanguageString(changelangType);
            Application.Current.Resources.MergedDictionaries.Add(strDict);
        }

        public static void UpdateLanguage(string oldLangType, string changelangType)
        {
            // ToList takes a snapshot, so removing entries inside the loop does not break the
            // enumeration.
            foreach (var d in Application.Current.Resources.MergedDictionaries.ToList())
            {
                if (d?.Source != null)
                {
                    // Uri equality decides the match, so only dictionaries loaded from the old
                    // language's two files are removed; an unmapped oldLangType throws here once
                    // any merged dictionary has a Source, before the new pair is added.
                    if ((d.Source == GetLanguage(oldLangType)) || (d.Source == GetLanguageString(oldLangType)))
                    {
                        Application.Current.Resources.MergedDictionaries.Remove(d);
                    }
                }
            }

            // Added at the end, so the new language's keys take precedence over any dictionaries
            // that remain.
            var dict = new ResourceDictionary();
            dict.Source = GetLanguage(changelangType);
            Application.Current.Resources.MergedDictionaries.Add(dict);

            var strDict = new ResourceDictionary();
            strDict.Source = GetLanguageString(changelangType);
            Application.Current.Resources.MergedDictionaries.Add(strDict);

            // A default config is created if none was loaded, so the chosen tag can still be
            // written to the application config file.
            if (ConstValue.ProgramConfig == null)
            {
                ConstValue.ProgramConfig = new ToolConfig();
            }
            ConstValue.ProgramConfig.LastLangExtern = changelangType;
            ToolConfig.SaveConfigFile(ConstPathValue.APPLICATION_CONFIG_FILE, ConstValue.ProgramConfig);
            ConfigLanguage.SaveLanguageTagForBright(changelangType);
        }

        public static Uri GetLanguage(string key)
        {
            // Lowercasing lets "zh-CN" and "zh-cn" find the same entry; a null key throws
            // NullReferenceException and an unmapped one KeyNotFoundException.
            return languageResourceMap[key.ToLower()];
        }

        public static Uri GetLanguageString(string key)
        {
            return languageStrResourceMap[key.ToLower()];
        }
    }
}
