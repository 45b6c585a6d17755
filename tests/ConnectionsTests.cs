using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using EventBroadcaster.Controls;
using Xunit;

namespace Tests
{
    public class ConnectionsTests
    {
        const string Header = "First,Last,Email,Phone,Title,Location,Company,Position,Url,Account";
        const string Accounts = "Username,Password\nann@example.com,pw1\nbob@example.com,pw2\n";
        const string Saved = Header + "\nJo,Roe,jo@x.com,,Dev,Oslo,Acme,Lead,https://www.linkedin.com/in/jo-roe/,ann@example.com\n"
            + "Max,Moe,,,Ops,Rome,Beta,Chief,https://www.linkedin.com/in/max-moe/,ann@example.com\n"
            + "Kim,Poe,kim@x.com,,QA,Bonn,Gamma,Tester,https://www.linkedin.com/in/kim-poe/,bob@example.com\n";

        static DataGridView Grid => Ui.Field<DataGridView>(UC_Linkedin.Instance, "dgv_connections");

        static Ui Open(string saved)
        {
            Ui ui = new Ui("data/account.csv", Accounts, "data/linkedin.csv", saved);
            ui.Tab("Connections");
            return ui;
        }

        static void Pick(Ui ui, string account, int rows)
        {
            ui.Do(() => UC_Linkedin.Instance.LinkedinAccount.SelectedItem = account);
            Assert.True(ui.Until(() => Grid.RowCount == rows));
        }

        static string[] Names(Ui ui)
        {
            return ui.Do(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value + " " + r.Cells[3].Value).ToArray());
        }

        [Fact]
        public void PickingAnAccountShowsThatAccountsRowsOnly()
        {
            using (Ui ui = Open(Saved))
            {
                Pick(ui, "ann@example.com", 2);
                Assert.Equal(new[] { "Jo Roe", "Max Moe" }, Names(ui));
                // Two quick changes, as with the arrow keys: the rows of the last account show once.
                ui.Do(() => { UC_Linkedin.Instance.LinkedinAccount.SelectedItem = "bob@example.com"; UC_Linkedin.Instance.LinkedinAccount.SelectedItem = "ann@example.com"; });
                Thread.Sleep(3000);
                Assert.Equal(new[] { "Jo Roe", "Max Moe" }, Names(ui));
            }
        }

        [Fact]
        public void TheBoxOverTheGridTicksAndUnticksEveryRow()
        {
            using (Ui ui = Open(Saved))
            {
                Pick(ui, "ann@example.com", 2);
                CheckBox box = Ui.Field<CheckBox>(UC_Linkedin.Instance, "cb_connections");
                ui.Do(() => box.Checked = true);
                Assert.Equal(new object[] { true, true }, ui.Do(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray()));
                ui.Do(() => box.Checked = false);
                Assert.Equal(new object[] { false, false }, ui.Do(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray()));
            }
        }

        /// <summary>
        /// Opens a CSV file of these rows through the Open button and its file dialog.
        /// </summary>
        static void Import(Ui ui, string rows)
        {
            string import = Path.Combine(ui.Folder, "import.csv");
            File.WriteAllText(import, Header + "\n" + rows);
            ui.Click(UC_Linkedin.Instance, "btn_Open");
            ui.AnswerFileDialog("Open csv File", import);
        }

        [Fact]
        public void OpenAddsNewRowsForThePickedAccountAndSkipsNamesAlreadyShown()
        {
            using (Ui ui = Open(Saved))
            {
                Pick(ui, "ann@example.com", 2);
                Import(ui, "Jo,Roe,other@x.com,,,,,,,someone\nLi,Wu,li@x.com,555 123 4567,Dev,Rome,Beta,Lead,https://www.linkedin.com/in/li-wu/,someone\n");
                Assert.True(ui.Until(() => Grid.RowCount == 3));
                Assert.Equal(new[] { "Jo Roe", "Max Moe", "Li Wu" }, Names(ui));
                Assert.Equal(Saved + "Li,Wu,li@x.com,555 123 4567,Dev,Rome,Beta,Lead,https://www.linkedin.com/in/li-wu/,ann@example.com\n", File.ReadAllText("data/linkedin.csv").Replace("\r\n", "\n"));
            }
        }

        [Fact]
        public void Open_SkipsARowWithNoFirstNameEvenIntoAnEmptyGrid()
        {
            using (Ui ui = Open(Header + "\n"))
            {
                Pick(ui, "bob@example.com", 0);
                Import(ui, ",Nameless,n@x.com,,,,,,,\nLi,Wu,,,,,,,,\n");
                Assert.True(ui.Until(() => Grid.RowCount == 1));
                Assert.Equal(new[] { "Li Wu" }, Names(ui));
                Assert.Equal(new[] { Header, "Li,Wu,,,,,,,,bob@example.com" }, File.ReadAllLines("data/linkedin.csv"));
            }
        }

        static void Tick(Ui ui, params int[] rows)
        {
            ui.Do(() => { foreach (int i in rows) Grid.Rows[i].Cells[0].Value = true; });
        }

        [Fact]
        public void SaveExportsTheTickedRowsWithOrWithoutAnEmail()
        {
            using (Ui ui = Open(Saved))
            {
                Pick(ui, "ann@example.com", 2);
                string export = Path.Combine(ui.Folder, "export.csv");
                ui.Click(UC_Linkedin.Instance, "btn_Save");
                Assert.True(ui.AnswerMessageBox("Please select an profile row first!"));
                Assert.False(File.Exists(export));
                Tick(ui, 0, 1);
                ui.Click(UC_Linkedin.Instance, "btn_Save");
                ui.AnswerFileDialog("Save", export);
                Assert.True(ui.Until(() => File.Exists(export)));
                Assert.Equal(new[] { Header }.Concat(Saved.Split('\n').Skip(1).Take(2)), File.ReadAllLines(export));
            }
        }

        [Fact]
        public void DeleteRemovesTheTickedRowsFromGridAndFileAndKeepsOtherAccounts()
        {
            using (Ui ui = Open(Saved))
            {
                Pick(ui, "ann@example.com", 2);
                Tick(ui, 0);
                ui.Click(UC_Linkedin.Instance, "btn_Delete");
                Assert.True(ui.Until(() => Grid.RowCount == 1));
                Assert.Equal(new[] { "Max Moe" }, Names(ui));
                Assert.Equal(string.Join("\n", new[] { Header }.Concat(Saved.Split('\n').Skip(2))), File.ReadAllText("data/linkedin.csv").Replace("\r\n", "\n"));
            }
        }
    }
}
