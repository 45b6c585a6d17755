using System.IO;
using System.Linq;
using System.Windows.Forms;

using EventBroadcaster.Controls;
using GalteRia.Control;
using GalteRia.Control.Account;
using Xunit;

namespace Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowHoldsTheThreeScreensUnderTheProjectName()
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal("Connections Extractor", ui.Do(() => ui.Form.Text));
                string[] tabs = ui.Do(() => ui.Form.Tabs.TabPages.Cast<TabPage>().Select(p => p.Text + ":" + p.Controls[0].GetType().Name).ToArray());
                Assert.Equal(new[] { "Accounts:A_Linkedin", "Connections:UC_Linkedin", "Profiles:UC_Profile" }, tabs);
            }
        }

        [Fact]
        public void AccountsTypedIntoTheGridOrRemovedWithTheDeleteKeyAreSavedAndFillBothAccountBoxes()
        {
            string[] kept = { "Username,Password", "ann@example.com,secret", "cy@example.com,pass3" };
            using (Ui ui = new Ui())
            {
                DataGridView grid = A_Linkedin.Instance._Account;
                string[][] accounts = { new[] { "ann@example.com", "secret" }, new[] { "bob@example.com", "pass2" }, new[] { "cy@example.com", "pass3" } };
                ui.Do(() =>
                {
                    grid.Focus();
                    for (int row = 0; row < accounts.Length; row++)
                    {
                        for (int cell = 0; cell < 2; cell++)
                        {
                            grid.CurrentCell = grid.Rows[row].Cells[cell];
                            grid.BeginEdit(true);
                            grid.EditingControl.Text = accounts[row][cell];
                            grid.EndEdit();
                        }
                    }
                });
                Assert.Equal("bob@example.com,pass2", File.ReadAllLines("data/account.csv")[2]);
                Assert.Equal("ann@example.com", ui.Do(() => UC_Linkedin.Instance.LinkedinAccount.Items[0].ToString()));

                System.Drawing.Rectangle header = ui.Do(() => grid.GetCellDisplayRectangle(-1, 1, true));
                System.Drawing.Point point = ui.Do(() => grid.PointToScreen(new System.Drawing.Point(header.X + header.Width / 2, header.Y + header.Height / 2)));
                Ui.Xdotool("mousemove --sync " + point.X + " " + point.Y + " click 1");
                Assert.True(ui.Until(() => grid.Rows[1].Selected, 5));
                Ui.Xdotool("windowfocus --sync " + ui.Do(() => ui.Form.Handle.ToInt64()) + " key Delete");
                Assert.True(ui.Until(() => grid.Rows.Count == 3, 5));
                Assert.Equal(kept, File.ReadAllLines("data/account.csv"));
                foreach (ComboBox box in new[] { UC_Linkedin.Instance.LinkedinAccount, UC_Profile.Instance.LinkedinAccount })
                {
                    Assert.Equal(new[] { "ann@example.com", "cy@example.com" }, ui.Do(() => box.Items.Cast<object>().Select(i => i.ToString()).ToArray()));
                }
            }
            using (Ui ui = new Ui("data/account.csv", File.ReadAllText("data/account.csv")))
            {
                Assert.Equal(new[] { "ann@example.com", "cy@example.com" }, ui.Do(() => A_Linkedin.Instance._Account.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value).ToArray()));
                Assert.Equal(kept, File.ReadAllLines("data/account.csv"));
            }
        }

        [Fact]
        public void Close_EndsARunningConnectionsSearchAndInviteRunWithTheirBrowsers()
        {
            using (Ui ui = new Ui("data/account.csv", "Username,Password\nann@example.com,pw1\n", "data/linkedin.csv", "First,Last,Email,Phone,Title,Location,Company,Position,Url,Account\n",
                "data/profile.csv", "Username,Information,Image,Email,Phone,Age,Linkedin\nDan Wu,,none,,,,https://www.linkedin.com/in/dan-wu/\n"))
            using (Site site = new Site(10, "ann-lee,Ann,Lee,Engineer,Oslo,Acme,Engineer,,,1,,", "dan-wu,Dan,Wu,Tester,Oslo,Delta,Tester,,,2,,"))
            {
                ui.Tab("Connections");
                ui.Do(() => { UC_Linkedin.Instance.LinkedinAccount.SelectedItem = "ann@example.com"; Ui.Field<CheckBox>(UC_Linkedin.Instance, "cb_standrad").Checked = true; });
                ui.Click(UC_Linkedin.Instance, "btn_Start");
                ui.Tab("Profiles");
                Assert.True(ui.Until(() => UC_Profile.Instance.LinkedinResult.RowCount == 1));
                ui.Do(() => { UC_Profile.Instance.LinkedinAccount.SelectedItem = "ann@example.com"; UC_Profile.Instance.LinkedinResult.Rows[0].Cells[0].Value = true; });
                ui.Click(UC_Profile.Instance, "btn_Msg_Start");
                Assert.True(ui.Until(() => File.Exists(site.Invitations) && Ui.Field<DataGridView>(UC_Linkedin.Instance, "dgv_connections").RowCount == 1, 120));
                ui.Dispose();
                Assert.True(UC_Linkedin.Instance.SearchThread_Thread.Join(10000));
                Assert.True(UC_Profile.Instance.msgThread_Thread.Join(10000));
                Assert.ThrowsAny<System.Exception>(() => UC_Profile.Instance.MessageDriver.Url);
                Assert.ThrowsAny<System.Exception>(() => UC_Linkedin.Instance.SearchDriver.Url);
            }
        }
    }
}
