/*
 * The main window: titled by the project name, with one tab for each screen. The Accounts screen
 * is created first, since the other two read its grid when they load.
 */
using System.Windows.Forms;

using EventBroadcaster.Classes;
using EventBroadcaster.Controls;
using GalteRia.Control;
using GalteRia.Control.Account;

namespace EventBroadcaster
{
    public class FormMain : Form
    {
        /// <summary>
        /// Set by the constructor; CFormControl writes the progress into its title.
        /// </summary>
        public static FormMain _instance;
        public static FormMain Instance { get => _instance; }

        public TabControl Tabs = new TabControl();

        public FormMain()
        {
            _instance = this;
            Text = new CWhiteLabels().GetProjectName();
            ClientSize = new System.Drawing.Size(1240, 760);
            Tabs.Dock = DockStyle.Fill;
            AddTab("Accounts", new A_Linkedin());
            AddTab("Connections", new UC_Linkedin());
            AddTab("Profiles", new UC_Profile());
            Controls.Add(Tabs);
        }

        private void AddTab(string text, UserControl screen)
        {
            TabPage page = new TabPage(text);
            screen.Dock = DockStyle.Fill;
            page.Controls.Add(screen);
            Tabs.TabPages.Add(page);
        }
    }
}
