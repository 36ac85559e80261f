/*
 * Writes a language tag as UTF-8 bytes into Lang.txt in the config folder, replacing whatever the
 * file held before.
 */
using System;
using System.IO;
using System.Text;
using Common.Params;

namespace Language
{
    public class ConfigLanguage
    {
        internal static void SaveLanguageTagForBright(string langTag)
        {
            FileStream langTagStream = null;
            try
            {
                string path = ConstPathValue.CONFIG_FOLDER + "Lang.txt";
                // FileMode.Create truncates an existing file so only the new tag remains, and
                // FileShare.Read lets other processes read it meanwhile.
                langTagStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read);
                byte[] buffer = Encoding.UTF8.GetBytes(langTag);
                if (buffer != null)
                {
                    langTagStream.Seek(0, SeekOrigin.Begin);
                    langTagStream.Write(buffer, 0, buffer.Length);
                }
            }
            catch (Exception) { }
            finally
            {
                // Stays null if opening threw, so only a stream that was opened gets closed.
                if (langTagStream != null)
                {
                    langTagStream.Close();
                }
            }
        }
    }
}
