/*
 * Checks the host services the program is built on: the main menu built for language mk, the
 * string table and the licence checker. The menu test walks every group and item of the built
 * MenuStrip and matches each one against the menu service's command table.
 */
using System.Windows.Forms;
using evveVio.Base;
using ZalmeDor.IServices;
using ZalmeDor.IServices.MultiLang;
using ZalmeDor.LicenseManager;
using ZalmeDor.Services;
using Xunit;

namespace melnoTro.Tests
{
    [Collection("Database")]
    public class HostTests
    {
        [Fact]
        public void MainMenuHoldsEveryCommandUnderItsProgramWithItsCaption()
        {
            IMenuService menuService = (IMenuService)ProgramServices.Services.GetService(typeof(IMenuService));
            MenuStrip menuStrip = new MenuStrip();
            menuService.BuildMenu(menuStrip, "mk");

            Assert.NotEmpty(menuService.MenuCommandsTable);
            int items = 0;
            foreach (ToolStripMenuItem group in menuStrip.Items)
            {
                // A group whose Text equals its Tag would be showing a raw identifier instead of a
                // caption.
                Assert.NotEqual(group.Tag, group.Text);
                foreach (ToolStripMenuItem item in group.DropDownItems)
                {
                    IMenuCommand command = (IMenuCommand)menuService.MenuCommandsTable[item.Name];
                    // Each item's Name keys the command table, and the first four characters of
                    // the command ID must equal the Tag of the group it sits under.
                    Assert.Equal(group.Tag, command.ID.Substring(0, 4));
                    Assert.Equal(Lang.GetString(command.STR_ID), item.Text);
                    // Lang.GetString gives the key back when it has no text, so a mismatch here
                    // shows that a caption was actually found.
                    Assert.NotEqual(command.STR_ID, item.Text);
                    items++;
                }
            }
            // Equal counts mean the menu shows as many items as the table holds commands.
            Assert.Equal(menuService.MenuCommandsTable.Count, items);
        }

        [Fact]
        public void StringTableAnswersKeyAndGivesMissingKeyBack()
        {
            Assert.Equal("Внимание", Lang.GetString("messWarning"));
            // A missing key comes back unchanged, not as null and not as an exception.
            Assert.Equal("NemaTakovKluch", Lang.GetString("NemaTakovKluch"));
            ILanguageManager languageManager = (ILanguageManager)ProgramServices.Services.GetService(typeof(ILanguageManager));
            Assert.Equal("mk", ((Language)languageManager.Languages[0]).Name);
        }

        [Fact]
        public void LicenceIsRefused()
        {
            // Both checks refuse. The Excel, fiscal and invoice tests depend on this.
            Assert.False(LicenseCheker.isLicense());
            Assert.False(LicenseCheker.isLicenseEx());
        }
    }
}
