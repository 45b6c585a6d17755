/*
 * Runs searches on the Connections screen against the site process that Site starts. Start picks
 * the sign-in, standard mode and limit, and clicks btn_Start. Hidden btn_Start marks a running
 * search; Run waits for it to show again. Site lines follow Site.Header order, while the grid and
 * data/linkedin.csv use Header order.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using EventBroadcaster.Controls;
using Xunit;

namespace Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Same order as the grid cells from index 2, which Rows reads.
        /// </summary>
        const string Header = "First,Last,Email,Phone,Title,Location,Company,Position,Url,Account";
        const string Accounts = "Username,Password\nann@example.com,pw1\n";
        /// <summary>
        /// For example, Ann becomes Ann,Lee,email,phone,headline,location,company,position and a
        /// profile URL built from the slug ann-lee.
        /// </summary>
        const string Ann = "ann-lee,Ann,Lee,Software Engineer at Acme,Oslo,Acme,Software Engineer,ann.lee@example.com,+47 555 123 45,1,2004 2008,2008";
        const string Ben = "ben-ray,Ben,Ray,Data Engineer at Beta,Berlin,Beta,Data Engineer,ben.ray@example.com,+49 555 234 56,1,2001 2005,2005";
        /// <summary>
        /// Cher has no last name, so the standard search is expected to skip her.
        /// </summary>
        const string Cher = "cher,Cher,,Singer,Rome,Eta,Singer,cher@example.com,+39 555 789 01,1,,1990";
        const string Cara = "cara-diaz,Cara,Diaz,Product Manager at Gamma,Madrid,Gamma,Product Manager,cara.diaz@example.com,+34 555 345 67,1,,2010";

        static DataGridView Grid => Ui.Field<DataGridView>(UC_Linkedin.Instance, "dgv_connections");

        static string[] Rows(Ui ui)
        {
            // string.Join writes null cell values as empty fields.
            return ui.Do(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Skip(2).Select(c => c.Value))).ToArray());
        }

        static void Run(Ui ui, bool standard, string limit)
        {
            Control start = Start(ui, standard, limit);
            // A search may take up to 300 s.
            Assert.True(ui.Until(() => start.Visible, 300));
        }

        static Control Start(Ui ui, bool standard, string limit)
        {
            ui.Tab("Connections");
            ui.Do(() => UC_Linkedin.Instance.LinkedinAccount.SelectedItem = "ann@example.com");
            ui.Do(() => Ui.Field<CheckBox>(UC_Linkedin.Instance, "cb_standrad").Checked = standard);
            ui.Do(() => Ui.Field<TextBox>(UC_Linkedin.Instance, "tb_limit").Text = limit);
            Control start = Ui.Field<Control>(UC_Linkedin.Instance, "btn_Start");
            ui.Click(UC_Linkedin.Instance, "btn_Start");
            // The button must hide within 5 s as the sign the search began.
            Assert.True(ui.Until(() => !start.Visible, 5));
            return start;
        }

        [Fact]
        public void StandardSearchAddsNewConnectionsUpToTheLimitAndSkipsOnesInTheGridOrWithOneName()
        {
            // Site order is Ann, Cher, Ben, Cara with limit 1: Ann is already in the grid and Cher
            // has one name, so Ben is added and Cara never is.
            string saved = Header + "\nAnn,Lee,,,,,,,https://www.linkedin.com/in/ann-lee/,ann@example.com\n";
            using (Ui ui = new Ui("data/account.csv", Accounts, "data/linkedin.csv", saved))
            using (new Site(10, Ann, Cher, Ben, Cara))
            {
                Run(ui, true, "1");
                string ben = "Ben,Ray,ben.ray@example.com,+49 555 234 56,Data Engineer at Beta,Berlin,Beta,Data Engineer,https://www.linkedin.com/in/ben-ray/,ann@example.com";
                Assert.Equal(new[] { "Ann,Lee,,,,,,,https://www.linkedin.com/in/ann-lee/,ann@example.com", ben }, Rows(ui));
                // The new row is appended after the saved text.
                Assert.Equal(saved + ben + "\n", File.ReadAllText("data/linkedin.csv").Replace("\r\n", "\n"));
            }
        }
    
        [Fact]
        public void SearchFillsInRowsMissingAnUrlOrEmailInGridAndFile()
        {
            // Ann lacks a URL and email. Ben has both and keeps his old email, title and location,
            // although the site offers others.
            string saved = Header + "\nAnn,Lee,,,,,,,,ann@example.com\nBen,Ray,ben@old.com,,Old,Bonn,,,https://www.linkedin.com/in/ben-ray/,ann@example.com\n";
            using (Ui ui = new Ui("data/account.csv", Accounts, "data/linkedin.csv", saved))
            using (new Site(10, Ann, Ben))
            {
                Run(ui, false, "100");
                string ann = "Ann,Lee,ann.lee@example.com,+47 555 123 45,Software Engineer at Acme,Oslo,Acme,Software Engineer,https://www.linkedin.com/in/ann-lee/,ann@example.com";
                string ben = "Ben,Ray,ben@old.com,,Old,Bonn,,,https://www.linkedin.com/in/ben-ray/,ann@example.com";
                Assert.Equal(new[] { ann, ben }, Rows(ui));
                Assert.Equal(new[] { Header, ann, ben }, File.ReadAllLines("data/linkedin.csv"));
            }
        }
    
        [Fact]
        public void Stop_EndsAStandardSearchBeforeTheNextConnectionAndTheTitleShowsItsProgress()
        {
            using (Ui ui = new Ui("data/account.csv", Accounts, "data/linkedin.csv", Header + "\n"))
            using (new Site(10, Ann, Ben, Cara))
            {
                // Start rather than Run, so the search can be stopped midway.
                Control start = Start(ui, true, "100");
                Assert.True(ui.Until(() => ui.Form.Text.StartsWith("Connections Extractor - "), 10));
                // Waits for the first added connection before stopping.
                Assert.True(ui.Until(() => Grid.RowCount == 1, 120));
                ui.Click(UC_Linkedin.Instance, "btn_Stop");
                Assert.True(ui.Until(() => start.Visible, 10));
                // Leaves a still-running search time to add another row, which the two checks
                // below would catch.
                Thread.Sleep(25000);
                Assert.Equal(1, ui.Do(() => Grid.RowCount));
                // Header plus the one saved connection.
                Assert.Equal(2, File.ReadAllLines("data/linkedin.csv").Length);
            }
        }
    }
}
