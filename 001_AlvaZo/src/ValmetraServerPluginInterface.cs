/*
 * Declares what a server plugin supplies: a start call, menu text and image, and a settings
 * dialog.
 */
namespace AlvaZo 
{
    public interface ValmetraServerPluginInterface
    {
        bool StartPlugin();
        string GetMenuText();
        System.Windows.Forms.DialogResult ShowSettingsMenu();
        System.Drawing.Bitmap GetMenuItemImage();
    }
}
