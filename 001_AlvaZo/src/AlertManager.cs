using System;
using System.Collections.Generic;
using System.Drawing;

namespace AlvaZo
{
    /// <summary>
    /// Queue of alerts raised anywhere in the program (also from the I/O threads); MainForm's alert timer shows
    /// them one at a time, oldest first, in an AlertOneOptionDialog.
    /// </summary>
    class AlertManager
    {
        #region Data

        // Title colours of the alert dialogs.
        internal static readonly Color NORMAL = Color.FromArgb(72, 127, 113);
        internal static readonly Color WARNING = Color.DarkOrange;
        internal static readonly Color ERROR = Color.Firebrick;

        private static AlertManager instance = null;
        private static object objLock = new object();

        private object alertListLock = new object();
        internal List<Alert> alertList = new List<Alert>();

        // Set while an alert dialog is open, so that the next one waits for it.
        internal bool alertShowing = false;

        internal class Alert
        {
            internal string title;
            internal string body;
            internal string tag;
            internal Color backColor;

            internal Alert(string titleIn, string bodyIn, string tagIn, Color backColorIn)
            {
                title = titleIn;
                body = bodyIn;
                tag = tagIn;
                backColor = backColorIn;
            }
        }

        #endregion

        private AlertManager()
        {
        }

        internal static AlertManager INSTANCE
        {
            get
            {
                lock (objLock)
                {
                    if (instance == null)
                    {
                        instance = new AlertManager();
                    }
                }
                return instance;
            }
        }

        internal bool hasAlerts
        {
            get
            {
                lock (alertListLock)
                {
                    return alertList.Count > 0;
                }
            }
        }

        internal void AddAlert(string title, string body, string tag, Color backColor)
        {
            lock (alertListLock)
            {
                alertList.Add(new Alert(title, body, tag, backColor));
            }
        }

        internal void RemoveAlert(Alert alert)
        {
            lock (alertListLock)
            {
                alertList.Remove(alert);
            }
        }
    }
}
