/*
 * Loads plug-ins by reflection from each DLL in a folder. Each public, non-abstract class
 * implementing IPlugin is created through a constructor taking the DLL path, the type's full name,
 * the assembly version and the assembly description, or an empty string when there is none. The
 * instances come back as one array. A missing folder throws; a failure inside one DLL is shown in
 * an error box and loading goes on with the next file.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Velrimex.Message;

namespace Velrimex.Plugin
{
    /// <summary>
    /// プラグイン制御用のヘルパー
    /// </summary>
    public abstract class Helper
    {
        /// <summary>
        /// 指定されたパスからそこにあるプラグインをロードする
        /// </summary>
        /// <param name="pluginDir">プラグインのディレクトリ</param>
        /// <returns>プラグイン</returns>
        public static IPlugin[] new_Plugins(string pluginDir)
        {
            ArrayList list = new ArrayList();
            Type pluginType = typeof(IPlugin);
            string pluginTypeName = pluginType.FullName;

            if (Directory.Exists(pluginDir) == false)
                throw new ApplicationException("プラグインフォルダ\"" + pluginDir + "\"が見つかりませんでした。");
            foreach (string filename in Directory.GetFiles(pluginDir, "*.dll"))
            {
                try {
                    Assembly plugin = Assembly.LoadFrom(filename);
                    foreach (Type t in plugin.GetTypes())
                    {
                        // The interface is matched by its full name through GetInterface.
                        if (t.IsClass == true && t.IsPublic == true && t.IsAbstract == false
                            && (t.GetInterface(pluginTypeName) != null))
                        {
                            AssemblyDescriptionAttribute desc = (AssemblyDescriptionAttribute)
                                Attribute.GetCustomAttribute(plugin, typeof(AssemblyDescriptionAttribute));
                            IPlugin p = (IPlugin)plugin.CreateInstance(t.FullName, false, BindingFlags.CreateInstance,
                                null, new object[] { filename, t.FullName, plugin.GetName().Version.ToString(), desc == null ? string.Empty : desc.Description }, null, null);
                            list.Add(p);
                        }
                    }
                }catch(Exception e) {
                    ErrorMessageBox.Show(e.Message);
                }
            }
            // ToArray with the element type builds a real IPlugin[], so the cast succeeds; a
            // folder without plug-ins gives an empty array.
            return (IPlugin[])list.ToArray(pluginType);
        }

    }
}
