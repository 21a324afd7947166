/*
 * Builds the main menu from the IMenuCommand classes found by reflection in this assembly.
 * LoadCommands loads the language, creates one instance of each concrete command class, sets its
 * caption and returns the commands sorted by ID. Each BuildMenu overload walks that list and opens
 * a new top-level item whenever the first four characters of the ID change.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using evveVio.Base;
using ZalmeDor.IServices;

namespace ZalmeDor.Services
{
    /// <summary>
    /// Go gradi glavnoto meni od site klasi vo programot shto go implementiraat IMenuCommand:
    /// edno gorno meni za sekoja programa (prNN od ID-to), edna stavka za sekoja komanda.
    /// </summary>
    public class MenuService : IMenuService
    {
        private Hashtable m_MenuCommandsTable = new Hashtable();

        public Hashtable MenuCommandsTable
        {
            get { return m_MenuCommandsTable; }
        }

        private SortedList LoadCommands(string language)
        {
            ILanguageService languageService = (ILanguageService)ProgramServices.Services.GetService(typeof(ILanguageService));
            languageService.Load(language);
            // The table is cleared so that it holds only the commands from the latest build; a
            // later command with an ID already seen replaces the earlier one here and in the
            // sorted list.
            m_MenuCommandsTable.Clear();
            SortedList commands = new SortedList();
            foreach (Type type in typeof(MenuService).Assembly.GetTypes())
            {
                if (type.IsClass && !type.IsAbstract && typeof(IMenuCommand).IsAssignableFrom(type))
                {
                    // Activator.CreateInstance needs a public parameterless constructor; a command
                    // class without one makes the whole build throw.
                    IMenuCommand command = (IMenuCommand)Activator.CreateInstance(type);
                    command.Text = languageService.GetString(command.STR_ID);
                    m_MenuCommandsTable[command.ID] = command;
                    commands[command.ID] = command;
                }
            }
            return commands;
        }

        public void BuildMenu(MainMenu mainMenu, string language)
        {
            mainMenu.MenuItems.Clear();
            MenuItem group = null;
            foreach (IMenuCommand command in LoadCommands(language).Values)
            {
                // Sorting by ID keeps commands with the same four-character prefix next to each
                // other, so "pr0102" and "pr0105" land under one "pr01" item. An ID shorter than
                // four characters makes Substring throw.
                string groupID = command.ID.Substring(0, 4);
                if (group == null || (string)group.Tag != groupID)
                {
                    group = new MenuItem(Multilang(groupID));
                    group.Tag = groupID;
                    mainMenu.MenuItems.Add(group);
                }
                // A fresh local gives each click handler its own command; otherwise the handler
                // would capture the foreach variable, which older C# compilers share across all
                // iterations.
                IMenuCommand itemCommand = command;
                group.MenuItems.Add(new MenuItem(command.Text, delegate { itemCommand.Execude(); }));
            }
        }

        public void BuildMenu(MenuStrip mainMenu, string language)
        {
            mainMenu.Items.Clear();
            ToolStripMenuItem group = null;
            foreach (IMenuCommand command in LoadCommands(language).Values)
            {
                string groupID = command.ID.Substring(0, 4);
                if (group == null || (string)group.Tag != groupID)
                {
                    group = new ToolStripMenuItem(Multilang(groupID));
                    group.Tag = groupID;
                    mainMenu.Items.Add(group);
                }
                IMenuCommand itemCommand = command;
                ToolStripMenuItem item = new ToolStripMenuItem(command.Text, command.Icon, delegate { itemCommand.Execude(); });
                item.Name = command.ID;
                group.DropDownItems.Add(item);
            }
        }

        private static string Multilang(string stringID)
        {
            return ZalmeDor.IServices.MultiLang.Lang.GetString(stringID);
        }
    }
}
