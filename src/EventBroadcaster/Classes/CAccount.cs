/*
 * Reads the accounts grid of the Accounts screen: user names in cell 0, passwords in cell 1.
 */
using System.Windows.Forms;

namespace EventBroadcaster.Classes
{
    class CAccount
    {
        /// <summary>
        /// Fills the combo box with the accounts' user names.
        /// </summary>
        public void GetAccount(DataGridView accounts, ComboBox comboBox)
        {
            comboBox.Items.Clear();
            foreach (DataGridViewRow row in accounts.Rows)
            {
                if (!row.IsNewRow && row.Cells[0].Value != null)
                {
                    comboBox.Items.Add(row.Cells[0].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Returns the password of the account with that user name, or "".
        /// </summary>
        public string GetPassword(string userName, DataGridView accounts)
        {
            foreach (DataGridViewRow row in accounts.Rows)
            {
                if (!row.IsNewRow && row.Cells[0].Value?.ToString() == userName)
                {
                    return row.Cells[1].Value?.ToString() ?? "";
                }
            }
            return "";
        }
    }
}
