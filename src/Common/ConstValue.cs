namespace Common.Params
{
    public class ConstValue
    {
        /// <summary>
        /// The program's configuration, null until something sets it.
        /// </summary>
        public static ToolConfig ProgramConfig;
    }
}
