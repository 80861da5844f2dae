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
            var folder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Plugins");
            if (!Directory.Exists(folder))
            {
                return;
            }

            foreach (var file in Directory.GetFiles(folder, "*.dll"))
            {
                foreach (var type in Assembly.LoadFrom(file).GetTypes()
                    .Where(t => typeof(IPlugin).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
                {
                    Plugins.Add((IPlugin)Activator.CreateInstance(type));
                }
            }
        }
    }
}
