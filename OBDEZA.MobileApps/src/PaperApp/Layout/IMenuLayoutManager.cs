/*
 * Contract that supplies the width used to lay out the menu.
 */
namespace OBDEZA.MobileApps.PaperApp.Layout
{
    public interface IMenuLayoutManager
    {
        int GetMenuWidth();
    }
}
