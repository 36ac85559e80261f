using System;
using System.IO;

namespace Common.Params
{
    public class ConstPathValue
    {
        /// <summary>
        /// The program's configuration folder, ending with a directory separator so that file
        /// names can be appended to it.
        /// </summary>
        public static readonly string CONFIG_FOLDER = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config") + Path.DirectorySeparatorChar;

        public static readonly string APPLICATION_CONFIG_FILE = CONFIG_FOLDER + "ToolConfig.xml";
    }
}
