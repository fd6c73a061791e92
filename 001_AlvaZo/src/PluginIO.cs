using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace AlvaZo
{
    /// <summary>
    /// Class for loading and displaying plugins
    /// </summary>
    class PluginIO
    {
        #region Data Members

        static PluginIO instance = null;
        static object objLock = new Object();
        internal List<ValmetraServerPluginInterface> pluginList = new List<ValmetraServerPluginInterface>();

        #endregion

        #region Public Methods

        private PluginIO()
        {
            LoadPlugins();
        }

        #endregion

        internal static PluginIO INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new PluginIO();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Loads plugins into the server
        /// </summary>
        /// <param name="none"></param>
        /// <returns>None</returns>
        internal void LoadPlugins()
        {
            IEnumerable<string> assemblyList = Directory.GetFiles(Program.COMMON_SERVER_PLUGINS_PATH, "*.dll");
            
            foreach(string assemblyName in assemblyList)
            {
                try
                {
                    Assembly loadedAssembly = Assembly.LoadFrom(assemblyName);
                }
                catch
                {
                    Log.WriteErrorLogEntry("Failed to load assembly: " + assemblyName);
                }
            }

            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

            foreach (Assembly assembly in assemblies)
            {
                try
                {
                    Type[] types = assembly.GetTypes();

                    foreach (Type assemblyType in types)
                    {
                        if (assemblyType.GetInterface("ValmetraServerPluginInterface") != null)
                        {
                            ValmetraServerPluginInterface plugin = (ValmetraServerPluginInterface)Activator.CreateInstance(assemblyType);

                            if (plugin != null)
                            {
                                bool pluginStateStatus = plugin.StartPlugin();

                                if (pluginStateStatus == true)
                                {
                                    pluginList.Add(plugin);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    Log.WriteErrorLogEntry("Failed to load plugin: " + assembly.FullName);
                }
            }
        }

        /// <summary>
        /// Loads the menu items for all the plugins
        /// </summary>
        /// <param name="menuItem">Menu to add the plugin items to</param>
        /// <returns>None</returns>
        internal void LoadMenuItems(ToolStripMenuItem menuItem)
        {
            foreach (ValmetraServerPluginInterface plugin in pluginList)
            {
                try
                {
                    bool alreadyExists = false;
                    ToolStripMenuItem newMenuItem = new ToolStripMenuItem();
                    newMenuItem.Name = plugin.GetMenuText() + "ToolStripMenuItem";
                    newMenuItem.Text = plugin.GetMenuText();
                    newMenuItem.Tag = plugin;
                    newMenuItem.Image = (Image)plugin.GetMenuItemImage();
                    newMenuItem.Click += new EventHandler(MenuItemClickHandler);

                    //Do not add the same menu twice
                    foreach (ToolStripMenuItem item in menuItem.DropDownItems)
                    {
                        if (String.Compare(item.Name, newMenuItem.Name) == 0)
                        {
                            alreadyExists = true;
                            break;
                        }
                    }

                    if (alreadyExists == false)
                    {
                        menuItem.DropDownItems.Add(newMenuItem);
                    }
                }
                catch
                {
                    Log.WriteErrorLogEntry("Failed to load menu item for plugin: " + plugin.ToString());
                }
            }
        }

        /// <summary>
        /// Menu click handler of the plugins
        /// </summary>
        /// <param name="none"></param>
        /// <returns>None</returns>
        private void MenuItemClickHandler(object sender, EventArgs e)
        {            
            ToolStripMenuItem senderItem = (ToolStripMenuItem)sender;
            ValmetraServerPluginInterface plugin = (ValmetraServerPluginInterface)senderItem.Tag;
            try
            {
                int logInResult = Users.INSTANCE.LogIn(Users.ADMIN_LEVEL);

                if ((("HL7 Settings".Equals(senderItem.Text)) || 
                    ("FHIR Settings".Equals(senderItem.Text))) 
                    && (logInResult == Users.LOGIN_SUCCESS))
                {
                    GlobalSettings.autoLogoutCounter = DateTime.Now;
                    plugin.ShowSettingsMenu();
                }
                else if (logInResult == Users.LOGIN_NO_PERMISSION)
                {
                    UIHelper.CreateInvalidPremissionsAlert();
                }
            }
            catch
            {
                Log.WriteErrorLogEntry("Failed to show menu for plugin: " + plugin.ToString());
            }
        }
    }
}
