/*
 * Starts the tray program: plugins load first, then SysTray is created, and Application.Run
 * without a form keeps the message loop going until Application.Exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BRADEVAN
{
    public static class Program
    {
        public static SysTray SysTray;
        /// <summary>
        /// LoadPlugins appends to this list without clearing it.
        /// </summary>
        public static List<IPlugin> Plugins = new List<IPlugin>();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoadPlugins();
            SysTray = new SysTray();
            Application.Run();
        }

        /// <summary>
        /// Creates each plugin in the DLLs of the Plugins folder beside the program.
        /// </summary>
        public static void LoadPlugins()
        {
            // The folder sits beside the running assembly, not in the working directory; without
            // it Plugins stays empty.
            var folder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Plugins");
            if (!Directory.Exists(folder))
            {
                return;
            }

            foreach (var file in Directory.GetFiles(folder, "*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (BadImageFormatException)
                {
                    // A native helper, not a plugin
                    continue;
                }
                catch (ReflectionTypeLoadException e)
                {
                    // Keep the types that load
                    types = e.Types.Where(t => t != null).ToArray();
                }
                // Only concrete classes implementing IPlugin qualify. Each needs a public
                // parameterless constructor, since an exception from CreateInstance leaves
                // LoadPlugins with the remaining types not created.
                foreach (var type in types
                    .Where(t => typeof(IPlugin).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
                {
                    Plugins.Add((IPlugin)Activator.CreateInstance(type));
                }
            }
        }
    }
}
