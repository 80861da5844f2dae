namespace BRADEVAN
{
    /// <summary>
    /// A plugin in a DLL of the Plugins folder, run by a tile's Plugin action.
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// pluginVariable is the action's PluginVariable, passed on unchanged.
        /// </summary>
        void Run(string pluginVariable);
    }
}
