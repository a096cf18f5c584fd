namespace ExplorerPlus.Controls
{
    /// <summary>
    /// The program's list view control, used by the plug-ins' dialogs.
    /// </summary>
    public class ListView : System.Windows.Forms.ListView
    {
    }
}
