using System.Windows.Forms;

namespace AlvaZo.dialogs
{
    /// <summary>
    /// Shown at start while the default user still has its default password: tells how to log in.
    /// </summary>
    internal class WelcomeDialog : AlertOneOptionDialog
    {
        internal WelcomeDialog()
            : base("Welcome to VALMETRA",
                "To use the protected functions, log in with the user name \"" + Users.DEFAULT_USERNAME + "\" and the password \"" +
                Users.DEFAULT_PASSWORD + "\". Please change this password in Main Menu > User Settings.",
                "Welcome Dialog", AlertManager.NORMAL)
        {
            Name = "WelcomeDialog";
            FormClosed += new FormClosedEventHandler(WelcomeDialog_FormClosed);
        }

        private void WelcomeDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // MainForm held back the initial alarm warning (and with it the alert queue) for this dialog.
            MainForm.canShowInitialWarning = true;
        }
    }
}
