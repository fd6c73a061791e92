namespace AlvaZo.dialogs
{
    /// <summary>
    /// Offers the update that Updater found: Yes installs it now (VALMETRA closes), No asks again tomorrow.
    /// </summary>
    internal class UpdateAvailableDialog : AlertTwoOptionDialog
    {
        internal UpdateAvailableDialog()
            : base("Update Available",
                "A new version of VALMETRA is ready to be installed. Install it now? VALMETRA will close during the installation. " +
                "Choose No to be asked again tomorrow.",
                "Update Available Dialog", AlertManager.NORMAL)
        {
            Name = "UpdateAvailableDialog";
        }
    }
}
