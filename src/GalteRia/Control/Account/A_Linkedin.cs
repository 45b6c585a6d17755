/*
 * The Accounts screen: an editable grid of LinkedIn user names and passwords, kept in
 * UC_Profile.ACCOUNTPATH. The other screens read the grid through Instance._Account, and each
 * change refills their account boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EventBroadcaster.Classes;
using EventBroadcaster.Controls;

namespace GalteRia.Control.Account
{
    public class A_Linkedin : UserControl
    {
        public class CLinkedinAccount
        {
            public string Username { get; set; }
            public string Password { get; set; }
        }

        public static A_Linkedin _instance;
        public static A_Linkedin Instance { get => _instance; }

        public DataGridView _Account = new DataGridView();

        public A_Linkedin()
        {
            _Account.Dock = DockStyle.Fill;
            _Account.Columns.Add("Username", "User name");
            _Account.Columns.Add("Password", "Password");
            _Account.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(_Account);
            try
            {
                foreach (CLinkedinAccount account in new CCsv().ReadCsv<CLinkedinAccount>(UC_Profile.ACCOUNTPATH))
                {
                    _Account.Rows.Add(account.Username, account.Password);
                }
            }
            catch (Exception ex) { }
            _Account.CellValueChanged += (sender, e) => SaveAccount();
            // Not when the new row leaves for a moment (Mono, on binding) or all rows leave on closing
            _Account.RowsRemoved += (sender, e) => { if (e.RowIndex < _Account.Rows.Count) SaveAccount(); };
            _instance = this;
        }

        /// <summary>
        /// Writes the rows with a user name to the file and refills the other screens' account boxes.
        /// </summary>
        private void SaveAccount()
        {
            List<CLinkedinAccount> list = new List<CLinkedinAccount>();
            foreach (DataGridViewRow row in _Account.Rows)
            {
                if (!row.IsNewRow && row.Cells[0].Value?.ToString() is string username && username != "")
                {
                    list.Add(new CLinkedinAccount { Username = username, Password = row.Cells[1].Value?.ToString() ?? "" });
                }
            }
            new CCsv().SaveCsv(list, UC_Profile.ACCOUNTPATH);
            new CAccount().GetAccount(_Account, UC_Linkedin.Instance.LinkedinAccount);
            new CAccount().GetAccount(_Account, UC_Profile.Instance.LinkedinAccount);
        }
    }
}
