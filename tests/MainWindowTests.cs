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
        public void J1_MainWindowHoldsTheThreeScreensUnderTheProjectName()
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal("Connections Extractor", ui.Do(() => ui.Form.Text));
                string[] tabs = ui.Do(() => ui.Form.Tabs.TabPages.Cast<TabPage>().Select(p => p.Text + ":" + p.Controls[0].GetType().Name).ToArray());
                Assert.Equal(new[] { "Accounts:A_Linkedin", "Connections:UC_Linkedin", "Profiles:UC_Profile" }, tabs);
            }
        }

        [Fact]
        public void J2_AnAccountTypedIntoTheGridIsSavedAndFillsBothAccountBoxes()
        {
            using (Ui ui = new Ui())
            {
                DataGridView grid = A_Linkedin.Instance._Account;
                ui.Do(() =>
                {
                    grid.Focus();
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "ann@example.com";
                    grid.EndEdit();
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "secret";
                    grid.EndEdit();
                });
                Assert.Equal(new[] { "Username,Password", "ann@example.com,secret" }, File.ReadAllLines("data/account.csv"));
                Assert.Equal("ann@example.com", ui.Do(() => UC_Linkedin.Instance.LinkedinAccount.Items[0].ToString()));
                Assert.Equal("ann@example.com", ui.Do(() => UC_Profile.Instance.LinkedinAccount.Items[0].ToString()));
            }
        }
    }
}
