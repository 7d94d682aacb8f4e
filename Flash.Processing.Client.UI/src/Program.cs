/*
 * Starts the Windows Forms client. It logs startup and upgrades the UI and shared user settings
 * once each. It then enables visual styles, gives the background-removal action its API key and
 * runs the main form until it closes.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using Flash.Processing.Client.UI.Forms;
using Flash.Processing.Shared.Actions;
using NLog;

namespace Flash.Processing.Client.UI
{
    public static class Program
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        [STAThread]
        public static void Main()
        {
            logger.Info("Application Started");

            // Upgrade copies user values from an earlier installed version's config, and saving
            // the flag as true makes later starts skip it.
            if (!Properties.Settings.Default.SettingsUpdated)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.SettingsUpdated = true;
                Properties.Settings.Default.Save();
            }

            if (!Shared.Properties.Settings.Default.SettingsUpdated)
            {
                Shared.Properties.Settings.Default.Upgrade();
                Shared.Properties.Settings.Default.SettingsUpdated = true;
                Shared.Properties.Settings.Default.Save();
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The key is assigned before Application.Run, so it is in place before any form can
            // use the action.
            RemoveBackgroundAction.Action.BackgroundRemovalApiKey = Properties.Settings.Default.BackgroundRemovalApiKey;
            Application.Run(new frmMain());
        }
    }
}
