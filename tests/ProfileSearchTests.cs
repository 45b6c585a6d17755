using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using GalteRia.Control;
using Xunit;

namespace Tests
{
    public class ProfileSearchTests
    {
        const string Header = "Username,Information,Image,Email,Phone,Age,Linkedin";
        const string Accounts = "Username,Password\nann@example.com,pw1\n";
        const string Ann = "ann-lee,Ann,Lee,Software Engineer at Acme,Oslo,Acme,Software Engineer,ann.lee@example.com,+47 555 123 45,1,2004 2008,2008";
        const string Dan = "dan-wu,Dan,Wu,Test Engineer at Delta,Oslo,Delta,Test Engineer,dan.wu@example.com,+47 555 456 78,2,1999 2003,2003";
        const string Eva = "eva-kim,Eva,Kim,Cloud Engineer at Epsilon,Oslo,Epsilon,Cloud Engineer,eva.kim@example.com,+47 555 567 89,3,2010 2014,2014";
        const string Finn = "finn-berg,Finn,Berg,Engineer at Zeta,Rome,Zeta,Engineer,finn.berg@example.com,+39 555 678 90,2,,2016";
        const string Listed = "Eva Kim,Eva Kim  3rd,none,eva.kim@example.com,,34,https://www.linkedin.com/in/eva-kim/";

        static DataGridView Grid => UC_Profile.Instance.LinkedinResult;

        static Ui Open(string profiles)
        {
            Ui ui = new Ui("data/account.csv", Accounts, "data/profile.csv", Header + "\n" + profiles);
            ui.Tab("Profiles");
            ui.Do(() => UC_Profile.Instance.LinkedinAccount.SelectedItem = "ann@example.com");
            return ui;
        }

        /// <summary>
        /// Clicks the button and answers the program's "We will go to next profile" boxes until the
        /// button shows again.
        /// </summary>
        static void Run(Ui ui, string button)
        {
            Control start = Ui.Field<Control>(UC_Profile.Instance, button);
            ui.Click(UC_Profile.Instance, button);
            Assert.True(ui.Until(() => !start.Visible, 5));
            for (int i = 0; i < 600 && !ui.Do(() => start.Visible); i++)
            {
                ui.AnswerMessageBox("We will go to next profile", 0.5);
            }
            Assert.True(ui.Do(() => start.Visible));
        }

        [Fact]
        public void SearchAddsSecondAndThirdDegreePeopleNotListedYetPageAfterPage()
        {
            using (Ui ui = Open(Listed + "\n"))
            using (new Site(1, Ann, Dan, Eva, Finn))
            {
                ui.Click(UC_Profile.Instance, "btn_Start");
                Assert.True(ui.AnswerMessageBox("You have to enter a search value"));
                Assert.True(ui.Do(() => Ui.Field<Control>(UC_Profile.Instance, "btn_Start").Visible));
                ui.Do(() => Ui.Field<TextBox>(UC_Profile.Instance, "tb_keyword").Text = "engineer");
                ui.Do(() => Ui.Field<TextBox>(UC_Profile.Instance, "tb_location").Text = "Oslo");
                Run(ui, "btn_Start");
                Assert.Equal(new[] { "Eva Kim", "Dan Wu" }, ui.Do(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()).ToArray()));
                string[] dan = ui.Do(() => Grid.Rows[1].Cells.Cast<DataGridViewCell>().Skip(3).Select(c => c.Value.ToString()).ToArray());
                Assert.Equal("https://www.linkedin.com/media/dan-wu.png", dan[0]);
                Assert.StartsWith("Dan Wu  2nd\nTest Engineer at Delta\nOslo\n", dan[2]);
                Assert.Equal((DateTime.Now.Year - 2003 + 22).ToString(), dan[3]);
                Assert.Contains("dan.wu@example.com", dan[4]);
                Assert.Equal("https://www.linkedin.com/in/dan-wu/", dan[6]);
                string file = File.ReadAllText("data/profile.csv");
                Assert.StartsWith(Header + "\n" + Listed + "\nDan Wu,", file);
                Assert.EndsWith(",https://www.linkedin.com/in/dan-wu/\r\n", file);
            }
        }

        [Fact]
        public void InviteSendsANoteToEachTickedProfileOnly()
        {
            string profiles = "Dan Wu,,none,,,,https://www.linkedin.com/in/dan-wu/\n" + Listed + "\nFinn Berg,,none,,,,https://www.linkedin.com/in/finn-berg/\n";
            using (Ui ui = Open(profiles))
            using (Site site = new Site(10, Dan, Eva, Finn))
            {
                Assert.True(ui.Until(() => Grid.RowCount == 3));
                ui.Do(() => { Grid.Rows[0].Cells[0].Value = true; Grid.Rows[2].Cells[0].Value = true; });
                ui.Do(() => Ui.Field<TextBox>(UC_Profile.Instance, "tb_message").Text = "Nice to meet you.");
                Run(ui, "btn_Msg_Start");
                Assert.Equal("ann@example.com,dan-wu,\"Hello Dan,\nNice to meet you.\"\nann@example.com,finn-berg,\"Hello Finn,\nNice to meet you.\"\n",
                    File.ReadAllText(site.Invitations).Replace("\r\n", "\n"));
            }
        }
    }
}
