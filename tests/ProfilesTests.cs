/*
 * Drives the Profiles screen through Ui, on seeded data/account.csv and data/profile.csv files.
 * Open seeds four profile rows but waits for only three grid rows, because the row with an empty
 * Username is expected to stay unlisted. Each test then works on the shared UC_Profile.Instance
 * grid on the window thread. The tests list rows and sign-ins, tick and delete or export rows, and
 * move the real pointer over cells.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using GalteRia.Control;
using Xunit;

namespace Tests
{
    public class ProfilesTests
    {
        /// <summary>
        /// Column order of data/profile.csv; the delete and export tests compare whole files
        /// against this text.
        /// </summary>
        const string Header = "Username,Information,Image,Email,Phone,Age,Linkedin";
        /// <summary>
        /// Two sign-ins; the first test expects both usernames in file order, and pw2 after picking
        /// bob.
        /// </summary>
        const string Accounts = "Username,Password\nann@example.com,pw1\nbob@example.com,pw2\n";
        /// <summary>
        /// Grid indexes 0, 1 and 2 map to Rows[0], Rows[2] and Rows[3], since Rows[1] is not
        /// listed; so Tick(ui, 1, 2) marks Bo Kim and Cy Day.
        /// </summary>
        static readonly string[] Rows =
        {
            "Ann Lee,Ann Lee  2nd,none,ann@x.com,,35,https://www.linkedin.com/in/ann-lee/",
            ",Nobody,none,,,,",
            "Bo Kim,Bo Kim  3rd,none,,,40,https://www.linkedin.com/in/bo-kim/",
            "Cy Day,Cy Day  2nd,none,cy@x.com,555 123 4567,,https://www.linkedin.com/in/cy-day/",
        };

        static DataGridView Grid => UC_Profile.Instance.LinkedinResult;

        static Ui Open()
        {
            // Ui takes path and content pairs; the profile file ends with a newline after the last
            // row.
            Ui ui = new Ui("data/account.csv", Accounts, "data/profile.csv", Header + "\n" + string.Join("\n", Rows) + "\n");
            ui.Tab("Profiles");
            Assert.True(ui.Until(() => Grid.RowCount == 3));
            return ui;
        }

        /// <summary>
        /// Indexes are grid rows, not Rows entries; cell 0 holds the tick box.
        /// </summary>
        static void Tick(Ui ui, params int[] rows)
        {
            ui.Do(() => { foreach (int i in rows) Grid.Rows[i].Cells[0].Value = true; });
        }

        [Fact]
        public void OpeningListsAccountsAndSavedProfilesAndPickingSelectsTheSignIn()
        {
            using (Ui ui = Open())
            {
                Assert.Equal(new[] { "Ann Lee", "Bo Kim", "Cy Day" }, ui.Do(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()).ToArray()));
                Assert.Equal(new[] { "ann@example.com", "bob@example.com" }, ui.Do(() => UC_Profile.Instance.LinkedinAccount.Items.Cast<string>().ToArray()));
                ui.Do(() => UC_Profile.Instance.LinkedinAccount.SelectedItem = "bob@example.com");
                // Invoke is synchronous, so the selection handler has run before the field is read
                // here.
                Assert.Equal("pw2", UC_Profile.Instance.sLinkedinPassword);
            }
        }

        [Fact]
        public void TheBoxTicksEveryRowAndDeleteRemovesTheTickedOnesFromGridAndFile()
        {
            using (Ui ui = Open())
            {
                CheckBox box = Ui.Field<CheckBox>(UC_Profile.Instance, "cb_linkedin");
                ui.Do(() => box.Checked = true);
                // The cast needs every cell 0 to hold a bool.
                Assert.Equal(3, ui.Do(() => Grid.Rows.Cast<DataGridViewRow>().Count(r => (bool)r.Cells[0].Value)));
                // Unticking the box must clear all rows; otherwise the delete would remove all
                // three and RowCount would never reach 1.
                ui.Do(() => box.Checked = false);
                Tick(ui, 0, 2);
                // Click posts OnClick without waiting, then pauses 300 ms.
                ui.Click(UC_Profile.Instance, "btn_Delete");
                Assert.True(ui.Until(() => Grid.RowCount == 1));
                Assert.Equal("1 Bo Kim", ui.Do(() => Grid.Rows[0].Cells[1].Value + " " + Grid.Rows[0].Cells[4].Value));
                // Only Rows[2] stays in the file: the unlisted Rows[1] is dropped along with the
                // ticked Ann and Cy rows. Line endings are normalised before comparing.
                Assert.Equal(Header + "\n" + Rows[2] + "\n", File.ReadAllText("data/profile.csv").Replace("\r\n", "\n"));
            }
        }

        [Fact]
        public void SaveExportsTheTickedRows()
        {
            using (Ui ui = Open())
            {
                string export = Path.Combine(ui.Folder, "export.csv");
                ui.Click(UC_Profile.Instance, "btn_Save");
                // The text must match the box's own string exactly, wording included.
                Assert.True(ui.AnswerMessageBox("Please select an profile row first!"));
                Tick(ui, 1, 2);
                ui.Click(UC_Profile.Instance, "btn_Save");
                // Types the path into the dialog whose title starts with "Save".
                ui.AnswerFileDialog("Save", export);
                Assert.True(ui.Until(() => File.Exists(export)));
                Assert.Equal(new[] { Header, Rows[2], Rows[3] }, File.ReadAllLines(export));
            }
        }

        [Fact]
        public void ThePointerIsAHandOverTheLinkedinColumnOnly()
        {
            using (Ui ui = Open())
            {
                // Column 5 is an ordinary cell and column 9 the link cell, both in grid row 1.
                // Their centres are converted to screen points for xdotool.
                System.Drawing.Point info = ui.Do(() => Grid.PointToScreen(Center(Grid.GetCellDisplayRectangle(5, 1, true))));
                System.Drawing.Point link = ui.Do(() => Grid.PointToScreen(Center(Grid.GetCellDisplayRectangle(9, 1, true))));
                System.Drawing.Point outside = ui.Do(() => Grid.PointToScreen(new System.Drawing.Point(-20, -20)));
                // Starting outside the grid makes the next move enter the cells afresh.
                Ui.Xdotool("mousemove --sync " + outside.X + " " + outside.Y);
                // The 3,1 nudge after a short wait makes sure a move event fires inside the link
                // cell.
                Ui.Xdotool("mousemove --sync " + link.X + " " + link.Y + " sleep 0.3 mousemove_relative --sync 3 1");
                Assert.True(ui.Until(() => Grid.Cursor == Cursors.Hand, 5));
                Ui.Xdotool("mousemove --sync " + info.X + " " + info.Y);
                Assert.True(ui.Until(() => Grid.Cursor == Cursors.Default, 5));
            }
        }

        static System.Drawing.Point Center(System.Drawing.Rectangle r)
        {
            // Integer division, e.g. X 10 and width 101 give 60.
            return new System.Drawing.Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }
    }
}
