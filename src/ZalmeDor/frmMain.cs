/*
 * Builds the main window from the chosen language and the already-read Database.xml values.
 * IMenuService fills a MenuStrip, and the title shows the database name and work year.
 */
using System.Drawing;
using System.Windows.Forms;
using evveVio.Base;
using ZalmeDor.IServices;
using ZalmeDor.Services;

namespace ZalmeDor
{
    /// <summary>
    /// Glaven prozorec: menito go gradi IMenuService od komandite na programot.
    /// </summary>
    public class frmMain : Form
    {
        private MenuStrip menuStrip;

        public frmMain(string language, CXML xml)
        {
            menuStrip = new MenuStrip();
            menuStrip.Name = "menuStrip";
            IMenuService menuService = (IMenuService)ProgramServices.Services.GetService(typeof(IMenuService));
            // BuildMenu also loads the given language into the shared language service, which
            // later Lang.GetString calls read from.
            menuService.BuildMenu(menuStrip, language);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            Name = "frmMain";
            Text = "melnoTro - " + xml.Database.Trim() + " " + xml.WorkYear.Trim();
            ClientSize = new Size(1000, 680);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
