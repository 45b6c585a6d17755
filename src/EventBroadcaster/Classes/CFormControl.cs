/*
 * Helpers shared by the screens: the progress text in the main window's title, the waits between
 * page reads, the check column of the grids, and the search of e-mail, phone and image addresses
 * in page text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace EventBroadcaster.Classes
{
    class CFormControl
    {
        static Random random = new Random();

        /// <summary>
        /// Shows the text in the main window's title after the project name; "" leaves the name
        /// alone. Callable from any thread.
        /// </summary>
        public void FormText(string text)
        {
            string title = new CWhiteLabels().GetProjectName();
            if (text != "")
            {
                title = title + " - " + text;
            }
            try
            {
                FormMain form = FormMain.Instance;
                form.BeginInvoke((MethodInvoker)(() => form.Text = title));
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Waits a random whole number of seconds from min to max, counting down in the title.
        /// </summary>
        public void FormWait(int min, int max)
        {
            int seconds;
            lock (random)
            {
                seconds = random.Next(min, max + 1);
            }
            for (int i = seconds; i > 0; i--)
            {
                FormText("Waiting " + i + " seconds");
                Thread.Sleep(1000);
            }
            FormText("");
        }

        /// <summary>
        /// Moves the focus to the hidden button, so that a grid commits a check box just ticked.
        /// </summary>
        public void EventClick(Button button)
        {
            button.Visible = true;
            button.Focus();
            button.Visible = false;
        }

        /// <summary>
        /// Sets every row's check cell (cell 0) to the box's state.
        /// </summary>
        public void CheckAll(DataGridView grid, CheckBox box)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Cells[0].Value = box.Checked;
            }
        }

        public int CheckCount(DataGridView grid)
        {
            int count = 0;
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value))
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Removes the ticked rows and numbers the No cell (cell 1) again from 1.
        /// </summary>
        public void DeleteRowsNumber(DataGridView grid)
        {
            for (int i = grid.Rows.Count - 1; i >= 0; i--)
            {
                if (Convert.ToBoolean(grid.Rows[i].Cells[0].Value))
                {
                    grid.Rows.RemoveAt(i);
                }
            }
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                grid.Rows[i].Cells[1].Value = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Returns the first e-mail address in the text, or "".
        /// </summary>
        public string SearchEmail(string text)
        {
            return Regex.Match(text, @"[\w.+-]+@[\w-]+(\.[\w-]+)+").Value;
        }

        /// <summary>
        /// Returns the first phone number (seven digits or more, with spaces, dots, dashes or
        /// brackets between them) in the text, or "".
        /// </summary>
        public string SearchPhone(string text)
        {
            foreach (Match match in Regex.Matches(text, @"\+?\(?\d[\d ().-]*\d"))
            {
                if (Regex.Matches(match.Value, @"\d").Count >= 7)
                {
                    return match.Value;
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the address inside a CSS url(...), or else the text's own address.
        /// </summary>
        public string SearchUrl(string text)
        {
            Match match = Regex.Match(text, @"url\(\s*[""']?([^""')]+)[""']?\s*\)");
            if (match.Success)
            {
                return match.Groups[1].Value;
            }
            return text.Trim();
        }

        /// <summary>
        /// Loads the image at the address and returns it scaled to width by height; a blank image
        /// of that size when it can't be loaded.
        /// </summary>
        public Image ChangeImageSize(string address, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            try
            {
                using (WebClient client = new WebClient())
                using (Stream stream = new MemoryStream(client.DownloadData(address)))
                using (Image image = Image.FromStream(stream))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.DrawImage(image, 0, 0, width, height);
                }
            }
            catch (Exception ex) { }
            return bitmap;
        }
    }
}
