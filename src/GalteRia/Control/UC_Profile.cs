using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using OpenQA.Selenium;
using EventBroadcaster.Classes;
using System.Collections.ObjectModel;

using GalteRia.Control.Account;

using static EventBroadcaster.Classes.CCsv;
namespace GalteRia.Control
{
    public class UC_Profile : UserControl
    {
        // Linkedin File
        public static string FILEPATH = "data/profile.csv";
        public static string ACCOUNTPATH = "data/account.csv";
        public static string MESSAGEPATH = "data/message.csv";
        public static string QUESTIONPATH = "data/question.csv";
        // Linkedin Variables
        public string sLinkedinUsername = "";
        public string sLinkedinPassword = "";
        public string DefaultImage = "https://static.licdn.com/sc/p/com.linkedin.communities-frontend%3Acommunities-frontend-static-content%2B0.1.225/f/%2Fcommunities-frontend%2Fimages%2Fghost%2Fprofile-100.png";

        public System.Threading.ThreadStart SearchThread;
        public System.Threading.Thread SearchThread_Thread;
        public IWebDriver SearchDriver;

        public System.Threading.ThreadStart msgThread;
        public System.Threading.Thread msgThread_Thread;
        public IWebDriver MessageDriver;

        public System.Threading.ThreadStart groupThread;
        public System.Threading.Thread groupThread_Thread;
        public IWebDriver GroupDriver;

        public static UC_Profile _instance;

        public UC_Profile()
        {
            InitializeComponent();
            // Mono's grid sets the default pointer again on each move within a cell
            dgv_linkedin.CellMouseMove += (sender, e) => dgv_linkedin_CellMouseEnter(sender, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
            _instance = this;
        }
        #region Control
        // Instance
        public static UC_Profile Instance
        {
            get
            {
                return _instance;
            }
        }
        // LinkedinAccount
        public ComboBox LinkedinAccount
        {
            get
            {
                return c_linkedin;
            }
            set
            {
                c_linkedin = value;
            }
        }
        // LinkedinResult
        public DataGridView LinkedinResult
        {
            get
            {
                return dgv_linkedin;
            }
            set
            {
                dgv_linkedin = value;
            }
        }
        #endregion
        // Load
        private void UC_Profile_Load(object sender, EventArgs e)
        {
            try
            {
                new CAccount().GetAccount(A_Linkedin.Instance._Account, c_linkedin);
            }
            catch (Exception)
            {

            }
            Thread thread = new Thread(() =>
            {
                LoadLinkedin();
            });
            thread.Start();
        }
        private void c_linkedin_SelectedIndexChanged(object sender, EventArgs e)
        {
            sLinkedinUsername = c_linkedin.Text;
            sLinkedinPassword = new CAccount().GetPassword(sLinkedinUsername, A_Linkedin.Instance._Account);
        }
        private void cb_linkedin_CheckedChanged(object sender, EventArgs e)
        {
            new CFormControl().CheckAll(dgv_linkedin, cb_linkedin);
        }
        private void btn_Start_Click(object sender, EventArgs e)
        {
            if (tb_keyword.Text == "" || tb_limit.Text == "")
            {
                MessageBox.Show("You have to enter a search value");
                return;
            }
            btn_Start.Visible = false;
            btn_Stop.Visible = true;

            SearchThread = new System.Threading.ThreadStart(Search_Start);
            SearchThread_Thread = new Thread(SearchThread);
            SearchThread_Thread.Start();
        }
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            Search_Stop();
        }
        public void Search_Stop()
        {
            try
            {
                btn_Start.Visible = true;
                btn_Stop.Visible = false;
            }
            catch (Exception) { }
            try
            {
                SearchDriver.Quit();
            }
            catch (Exception) { }
            try
            {
                SearchThread_Thread.Abort();
            }
            catch (Exception) { }

            new CFormControl().FormText("");
        }
        private void Search_Start()
        {
            new EventBroadcaster.Classes.CRegistry().SetRegistry("linkedin_group_list", "");
            new EventBroadcaster.Classes.CRegistry().SetRegistry("linkedin_group_save", "");

            CWebBrowser web = new CWebBrowser();
            SearchDriver = web.GoogleChrome();
            web.LinkedinLogin(SearchDriver, sLinkedinUsername, sLinkedinPassword);

            try
            {
                GetUsersOnPeopleSearch(SearchDriver);
            }
            catch (Exception) { }

            Search_Stop();
        }
        private void GetUsersOnPeopleSearch(IWebDriver driver)
        {
            driver.Navigate().GoToUrl("https://www.linkedin.com/search/results/people/?keywords=" + Uri.EscapeDataString(tb_keyword.Text));
            Thread.Sleep(3000);
            try
            {
                new CFormControl().FormText("Select 2nd and 3rd");
                driver.FindElement(By.XPath("//button[@aria-controls='connections-facet-values']")).Click();
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//label[@for='network-S']")).Click();
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//label[@for='network-O']")).Click();
                Thread.Sleep(1000);
                driver.FindElement(By.XPath("//button[@data-control-name='filter_pill_apply']")).Click();
                new CFormControl().FormWait(30, 30);
            }
            catch (Exception) { }
            new CFormControl().FormText("Select the location city");
            string[] locations = tb_location.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            foreach (string location in locations)
            {
                new CWebBrowser().InputLocation(driver, location);
            }
            new CFormControl().FormWait(30, 30);

            int count = 0, page = 1, count_limit = 100;
            try
            {
                count_limit = int.Parse(tb_users.Text);
            }
            catch (Exception) { }
            while (true)
            {
                new CWebBrowser().PageDown(driver);
                ReadOnlyCollection<IWebElement> main = driver.FindElements(By.XPath("//div[@class='search-result__wrapper']"));
                for (int i = 1; i <= main.Count; i++)
                {
                    try
                    {
                        var linkedinUser = new CLinkedinUser
                        {
                            Username = "",
                            Information = "",
                            Image = DefaultImage,
                            Email = "",
                            Phone = "",
                            Age = "",
                            Linkedin = ""
                        };
                        try
                        {
                            linkedinUser.Username = driver.FindElement(By.XPath("(//span[@class='name actor-name'])[" + i.ToString() + "]")).Text;
                        }
                        catch (Exception) { }
                        try
                        {
                            linkedinUser.Linkedin = driver.FindElement(By.XPath("(//div[@class='search-result__wrapper'])[" + i.ToString() + "]//a[@data-control-name='search_srp_result']")).GetAttribute("href");
                        }
                        catch (Exception) { }
                        try
                        {
                            linkedinUser.Image = new CFormControl().SearchUrl(driver.FindElement(By.XPath("(//div[@class='search-result__wrapper'])[" + i.ToString() + "]//figure[@class='search-result__image']//img")).GetAttribute("src"));
                        }
                        catch (Exception) { }
                        if (linkedinUser.Image.Contains("data:"))
                        {
                            linkedinUser.Image = DefaultImage;
                        }
                        page++;
                        if (NewLinkedin(driver, linkedinUser))
                        {
                            count++;
                        }
                        if (count >= count_limit)
                        {
                            break;
                        }
                        new CFormControl().FormWait(10, 20);
                    }
                    catch (Exception) { }
                }
                if (count >= count_limit)
                {
                    break;
                }
                try
                {
                    driver.FindElement(By.XPath("//button[@class='" + "artdeco-pagination__button artdeco-pagination__button--next artdeco-button artdeco-button--muted artdeco-button--icon-right artdeco-button--1 artdeco-button--tertiary ember-view" + "']")).Click();
                    Thread.Sleep(5000);
                }
                catch (Exception)
                {
                    break;
                }
            }
        }

        // function
        private bool NewLinkedin(IWebDriver driver, EventBroadcaster.Classes.CCsv.CLinkedinUser cLinkedin)
        {
            if (CheckLinkedin(cLinkedin))
            {
                CWebBrowser web = new CWebBrowser();
                try
                {
                    string[] user = web.GetLinkedinUser(driver, cLinkedin.Linkedin, cLinkedin.Username);
                    cLinkedin.Image = user[0];
                    cLinkedin.Email = user[1];
                    cLinkedin.Linkedin = user[2];
                    cLinkedin.Information = user[4];
                    cLinkedin.Phone = new CFormControl().SearchPhone(user[4]);
                    string[] info = cLinkedin.Information.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    foreach (string line in info)
                    {
                        if (line.Contains("old"))
                        {
                            try
                            {
                                cLinkedin.Age = line.Split(':')[1];
                                break;
                            }
                            catch (Exception) { break; }
                        }
                    }
                    if (cLinkedin.Information.Contains("1st"))
                    {
                        return false;
                    }

                    Thread thread = new Thread(() =>
                    {
                        AddLinkedin(cLinkedin);
                    });
                    thread.Start();

                    new CCsv().AppendCsv<CLinkedinUser>(cLinkedin, FILEPATH);
                    return true;
                }
                catch (Exception) { }

            }
            return false;
        }
        private bool CheckLinkedin(CLinkedinUser cLinkedin)
        {
            for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
            {
                if (dgv_linkedin.Rows[i].Cells[4].Value.ToString() == cLinkedin.Username)
                {
                    return false;
                }
            }
            return true;
        }
        private void AddLinkedin(CLinkedinUser cLinkedin)
        {

            CFormControl control = new CFormControl();
            System.Drawing.Image img = control.ChangeImageSize(cLinkedin.Image, 50, 50);
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            Invoke(new MethodInvoker(delegate ()
            {
                dgv_linkedin.ScrollBars = ScrollBars.Vertical;

                dgv_linkedin.Rows.Add(new object[]
                {
                                   false,
                                   (dgv_linkedin.Rows.Count + 1).ToString(),
                                   img,
                                   cLinkedin.Image,
                                   cLinkedin.Username,
                                   cLinkedin.Information,
                                   cLinkedin.Age,
                                   cLinkedin.Email,
                                   cLinkedin.Phone,
                                   cLinkedin.Linkedin,
                });
                dgv_linkedin.FirstDisplayedScrollingRowIndex = dgv_linkedin.RowCount - 1;
            }));
        }
        private void LoadLinkedin()
        {
            dgv_linkedin.Rows.Clear();
            try
            {
                CCsv data = new CCsv();
                List<CLinkedinUser> list = data.ReadCsv<CLinkedinUser>(FILEPATH);
                foreach (var item in list)
                {
                    if (item.Username != "")
                    {
                        AddLinkedin(item);
                    }
                }
            }
            catch (Exception) { }
        }
        private CLinkedinUser GetLinkedin(int i)
        {
            return new CLinkedinUser
            {
                Image = dgv_linkedin.Rows[i].Cells[3].Value.ToString(),
                Username = dgv_linkedin.Rows[i].Cells[4].Value.ToString(),
                Information = dgv_linkedin.Rows[i].Cells[5].Value.ToString(),
                Age = dgv_linkedin.Rows[i].Cells[6].Value.ToString(),
                Email = dgv_linkedin.Rows[i].Cells[7].Value.ToString(),
                Phone = dgv_linkedin.Rows[i].Cells[8].Value.ToString(),
                Linkedin = dgv_linkedin.Rows[i].Cells[9].Value.ToString(),
            };
        }
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            new CFormControl().EventClick(btn_Event);
            new CFormControl().DeleteRowsNumber(dgv_linkedin);
            try
            {
                List<CLinkedinUser> list = new List<CLinkedinUser>();
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    list.Add(GetLinkedin(i));
                }
                new CCsv().SaveCsv<CLinkedinUser>(list, FILEPATH);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
        private void btn_Save_Click(object sender, EventArgs e)
        {

            CFormControl control = new CFormControl();
            control.EventClick(btn_Event);
            if (control.CheckCount(dgv_linkedin) == 0)
            {
                MessageBox.Show("Please select an profile row first!");
                return;
            }
            SaveFileDialog savefile = new SaveFileDialog();
            string date = DateTime.Now.ToString("yyyy-MM-dd");
            savefile.FileName = date + "- linkedin (Connections Extractor).csv";
            savefile.Filter = "csv files|*.csv";
            string path = "";
            if (savefile.ShowDialog() == DialogResult.OK)
            {
                path = Path.GetFullPath(savefile.FileName);
                List<CLinkedinUser> list = new List<CLinkedinUser>();
                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) == true)
                    {
                        list.Add(GetLinkedin(i));
                    }
                }
                new CCsv().SaveCsv<CLinkedinUser>(list, path);
            }
        }

        #region Message
        private void btn_Msg_Start_Click(object sender, EventArgs e)
        {
            CFormControl control = new CFormControl();
            control.EventClick(btn_Event);

            btn_Msg_Start.Visible = false;
            btn_Msg_Stop.Visible = true;

            msgThread = new System.Threading.ThreadStart(Message_Start);
            msgThread_Thread = new Thread(msgThread);
            msgThread_Thread.Start();
        }
        private void btn_Msg_Stop_Click(object sender, EventArgs e)
        {
            Message_Stop();
        }
        private void Message_Stop()
        {
            btn_Msg_Start.Visible = true;
            btn_Msg_Stop.Visible = false;
            try
            {
                MessageDriver.Quit();
            }
            catch (Exception) { }
            try
            {
                msgThread_Thread.Abort();
            }
            catch (Exception) { }

            new CFormControl().FormText("");
        }
        private void Message_Start()
        {
            try
            {
                CWebBrowser web = new CWebBrowser();
                CFormControl control = new CFormControl();
                MessageDriver = web.GoogleChrome();
                web.LinkedinLogin(MessageDriver, sLinkedinUsername, sLinkedinPassword);
                Thread.Sleep(1000);

                for (int i = 0; i < dgv_linkedin.Rows.Count; i++)
                {
                    try
                    {
                        if (Convert.ToBoolean(dgv_linkedin.Rows[i].Cells[0].Value) == true)
                        {
                            string name = dgv_linkedin.Rows[i].Cells[4].Value.ToString();
                            string url = dgv_linkedin.Rows[i].Cells[9].Value.ToString();

                            MessageDriver.Navigate().GoToUrl(url);
                            Thread.Sleep(500);
                            web.PeopleConnect(MessageDriver, name, tb_message.Text);
                            control.FormWait(20, 30);
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
            Message_Stop();
        }
        #endregion
        private void dgv_linkedin_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 9)
                {
                    string value = dgv_linkedin.Rows[e.RowIndex].Cells[9].Value.ToString();
                    Uri uri;
                    if (Uri.TryCreate(value, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                    {
                        Process.Start(uri.AbsoluteUri);
                    }
                }
            }
            catch (Exception) { }
        }
        private void dgv_linkedin_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 9)
            {
                dgv_linkedin.Cursor = Cursors.Hand;
            }
            else
            {
                dgv_linkedin.Cursor = Cursors.Default;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            Search_Stop();
            Message_Stop();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Profile));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.c_linkedin = new System.Windows.Forms.ComboBox();
            this.btn_Stop = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Save = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Delete = new Bunifu.Framework.UI.BunifuImageButton();
            this.btn_Start = new Bunifu.Framework.UI.BunifuImageButton();
            this.tb_limit = new System.Windows.Forms.TextBox();
            this.bunifuCustomLabel2 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.cb_linkedin = new System.Windows.Forms.CheckBox();
            this.dgv_linkedin = new System.Windows.Forms.DataGridView();
            this.btn_Event = new System.Windows.Forms.Button();
            this.tb_users = new System.Windows.Forms.TextBox();
            this.tb_keyword = new System.Windows.Forms.TextBox();
            this.bunifuCustomLabel5 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.tb_message = new System.Windows.Forms.TextBox();
            this.btn_Msg_Stop = new Bunifu.Framework.UI.BunifuTileButton();
            this.btn_Msg_Start = new Bunifu.Framework.UI.BunifuTileButton();
            this.bunifuCustomLabel3 = new Bunifu.Framework.UI.BunifuCustomLabel();
            this.tb_location = new System.Windows.Forms.TextBox();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.ImagePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Information = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linkedin)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(102, 15);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(35, 35);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 363;
            this.pictureBox5.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.c_linkedin);
            this.groupBox4.Location = new System.Drawing.Point(19, 31);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(207, 72);
            this.groupBox4.TabIndex = 362;
            this.groupBox4.TabStop = false;
            // 
            // c_linkedin
            // 
            this.c_linkedin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c_linkedin.FormattingEnabled = true;
            this.c_linkedin.Location = new System.Drawing.Point(9, 28);
            this.c_linkedin.Name = "c_linkedin";
            this.c_linkedin.Size = new System.Drawing.Size(187, 24);
            this.c_linkedin.TabIndex = 401;
            this.c_linkedin.SelectedIndexChanged += new System.EventHandler(this.c_linkedin_SelectedIndexChanged);
            // 
            // btn_Stop
            // 
            this.btn_Stop.BackColor = System.Drawing.Color.Transparent;
            this.btn_Stop.Image = ((System.Drawing.Image)(resources.GetObject("btn_Stop.Image")));
            this.btn_Stop.ImageActive = null;
            this.btn_Stop.Location = new System.Drawing.Point(62, 242);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(30, 30);
            this.btn_Stop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Stop.TabIndex = 369;
            this.btn_Stop.TabStop = false;
            this.btn_Stop.Visible = false;
            this.btn_Stop.Zoom = 10;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.BackColor = System.Drawing.Color.Transparent;
            this.btn_Save.Image = ((System.Drawing.Image)(resources.GetObject("btn_Save.Image")));
            this.btn_Save.ImageActive = null;
            this.btn_Save.Location = new System.Drawing.Point(103, 242);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(30, 30);
            this.btn_Save.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Save.TabIndex = 368;
            this.btn_Save.TabStop = false;
            this.btn_Save.Zoom = 10;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = System.Drawing.Color.Transparent;
            this.btn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("btn_Delete.Image")));
            this.btn_Delete.ImageActive = null;
            this.btn_Delete.Location = new System.Drawing.Point(148, 242);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(30, 30);
            this.btn_Delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Delete.TabIndex = 367;
            this.btn_Delete.TabStop = false;
            this.btn_Delete.Zoom = 10;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.BackColor = System.Drawing.Color.Transparent;
            this.btn_Start.Image = ((System.Drawing.Image)(resources.GetObject("btn_Start.Image")));
            this.btn_Start.ImageActive = null;
            this.btn_Start.Location = new System.Drawing.Point(62, 242);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(30, 30);
            this.btn_Start.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btn_Start.TabIndex = 364;
            this.btn_Start.TabStop = false;
            this.btn_Start.Zoom = 10;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // tb_limit
            // 
            this.tb_limit.Location = new System.Drawing.Point(102, 182);
            this.tb_limit.Name = "tb_limit";
            this.tb_limit.Size = new System.Drawing.Size(54, 20);
            this.tb_limit.TabIndex = 374;
            this.tb_limit.Text = "100";
            this.tb_limit.Visible = false;
            // 
            // bunifuCustomLabel2
            // 
            this.bunifuCustomLabel2.AutoSize = true;
            this.bunifuCustomLabel2.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.bunifuCustomLabel2.Location = new System.Drawing.Point(16, 183);
            this.bunifuCustomLabel2.Name = "bunifuCustomLabel2";
            this.bunifuCustomLabel2.Size = new System.Drawing.Size(38, 17);
            this.bunifuCustomLabel2.TabIndex = 373;
            this.bunifuCustomLabel2.Text = "Limit";
            // 
            // cb_linkedin
            // 
            this.cb_linkedin.AutoSize = true;
            this.cb_linkedin.Location = new System.Drawing.Point(246, 20);
            this.cb_linkedin.Name = "cb_linkedin";
            this.cb_linkedin.Size = new System.Drawing.Size(15, 14);
            this.cb_linkedin.TabIndex = 375;
            this.cb_linkedin.UseVisualStyleBackColor = true;
            this.cb_linkedin.CheckedChanged += new System.EventHandler(this.cb_linkedin_CheckedChanged);
            // 
            // dgv_linkedin
            // 
            this.dgv_linkedin.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv_linkedin.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_linkedin.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgv_linkedin.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_linkedin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_linkedin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_linkedin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn5,
            this.No,
            this.Image,
            this.ImagePath,
            this.UserName,
            this.Information,
            this.Column6,
            this.Email,
            this.Column4,
            this.Column5});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(61)))), ((int)(((byte)(74)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_linkedin.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_linkedin.Location = new System.Drawing.Point(242, 15);
            this.dgv_linkedin.Name = "dgv_linkedin";
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_linkedin.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_linkedin.RowHeadersVisible = false;
            this.dgv_linkedin.RowHeadersWidth = 20;
            this.dgv_linkedin.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv_linkedin.Size = new System.Drawing.Size(788, 605);
            this.dgv_linkedin.TabIndex = 376;
            this.dgv_linkedin.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_linkedin_CellContentClick);
            this.dgv_linkedin.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_linkedin_CellMouseEnter);
            // 
            // btn_Event
            // 
            this.btn_Event.Location = new System.Drawing.Point(0, 621);
            this.btn_Event.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Event.Name = "btn_Event";
            this.btn_Event.Size = new System.Drawing.Size(10, 12);
            this.btn_Event.TabIndex = 378;
            this.btn_Event.UseVisualStyleBackColor = true;
            this.btn_Event.Visible = false;
            // 
            // tb_users
            // 
            this.tb_users.Location = new System.Drawing.Point(172, 182);
            this.tb_users.Name = "tb_users";
            this.tb_users.Size = new System.Drawing.Size(54, 20);
            this.tb_users.TabIndex = 404;
            this.tb_users.Text = "100";
            // 
            // tb_keyword
            // 
            this.tb_keyword.Location = new System.Drawing.Point(102, 118);
            this.tb_keyword.Name = "tb_keyword";
            this.tb_keyword.Size = new System.Drawing.Size(124, 20);
            this.tb_keyword.TabIndex = 402;
            // 
            // bunifuCustomLabel5
            // 
            this.bunifuCustomLabel5.AutoSize = true;
            this.bunifuCustomLabel5.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.bunifuCustomLabel5.Location = new System.Drawing.Point(16, 119);
            this.bunifuCustomLabel5.Name = "bunifuCustomLabel5";
            this.bunifuCustomLabel5.Size = new System.Drawing.Size(64, 17);
            this.bunifuCustomLabel5.TabIndex = 401;
            this.bunifuCustomLabel5.Text = "Keyword";
            // 
            // tb_message
            // 
            this.tb_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_message.Location = new System.Drawing.Point(19, 326);
            this.tb_message.Multiline = true;
            this.tb_message.Name = "tb_message";
            this.tb_message.Size = new System.Drawing.Size(207, 188);
            this.tb_message.TabIndex = 405;
            // 
            // btn_Msg_Stop
            // 
            this.btn_Msg_Stop.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_Msg_Stop.color = System.Drawing.Color.SeaGreen;
            this.btn_Msg_Stop.colorActive = System.Drawing.Color.MediumSeaGreen;
            this.btn_Msg_Stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Msg_Stop.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Msg_Stop.ForeColor = System.Drawing.Color.White;
            this.btn_Msg_Stop.Image = ((System.Drawing.Image)(resources.GetObject("btn_Msg_Stop.Image")));
            this.btn_Msg_Stop.ImagePosition = 7;
            this.btn_Msg_Stop.ImageZoom = 50;
            this.btn_Msg_Stop.LabelPosition = 29;
            this.btn_Msg_Stop.LabelText = "Stop";
            this.btn_Msg_Stop.Location = new System.Drawing.Point(76, 528);
            this.btn_Msg_Stop.Margin = new System.Windows.Forms.Padding(6);
            this.btn_Msg_Stop.Name = "btn_Msg_Stop";
            this.btn_Msg_Stop.Size = new System.Drawing.Size(80, 80);
            this.btn_Msg_Stop.TabIndex = 409;
            this.btn_Msg_Stop.Visible = false;
            this.btn_Msg_Stop.Click += new System.EventHandler(this.btn_Msg_Stop_Click);
            // 
            // btn_Msg_Start
            // 
            this.btn_Msg_Start.BackColor = System.Drawing.Color.SeaGreen;
            this.btn_Msg_Start.color = System.Drawing.Color.SeaGreen;
            this.btn_Msg_Start.colorActive = System.Drawing.Color.MediumSeaGreen;
            this.btn_Msg_Start.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Msg_Start.Font = new System.Drawing.Font("Century Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Msg_Start.ForeColor = System.Drawing.Color.White;
            this.btn_Msg_Start.Image = ((System.Drawing.Image)(resources.GetObject("btn_Msg_Start.Image")));
            this.btn_Msg_Start.ImagePosition = 7;
            this.btn_Msg_Start.ImageZoom = 50;
            this.btn_Msg_Start.LabelPosition = 29;
            this.btn_Msg_Start.LabelText = "Invite";
            this.btn_Msg_Start.Location = new System.Drawing.Point(76, 528);
            this.btn_Msg_Start.Margin = new System.Windows.Forms.Padding(6);
            this.btn_Msg_Start.Name = "btn_Msg_Start";
            this.btn_Msg_Start.Size = new System.Drawing.Size(80, 80);
            this.btn_Msg_Start.TabIndex = 408;
            this.btn_Msg_Start.Click += new System.EventHandler(this.btn_Msg_Start_Click);
            // 
            // bunifuCustomLabel3
            // 
            this.bunifuCustomLabel3.AutoSize = true;
            this.bunifuCustomLabel3.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bunifuCustomLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(140)))), ((int)(((byte)(127)))));
            this.bunifuCustomLabel3.Location = new System.Drawing.Point(16, 150);
            this.bunifuCustomLabel3.Name = "bunifuCustomLabel3";
            this.bunifuCustomLabel3.Size = new System.Drawing.Size(65, 17);
            this.bunifuCustomLabel3.TabIndex = 429;
            this.bunifuCustomLabel3.Text = "Location";
            // 
            // tb_location
            // 
            this.tb_location.Location = new System.Drawing.Point(102, 149);
            this.tb_location.Name = "tb_location";
            this.tb_location.Size = new System.Drawing.Size(124, 20);
            this.tb_location.TabIndex = 403;
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.HeaderText = "";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn5.Width = 20;
            // 
            // No
            // 
            this.No.HeaderText = "No";
            this.No.Name = "No";
            this.No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.No.Width = 30;
            // 
            // Image
            // 
            this.Image.HeaderText = "Image";
            this.Image.Image = ((System.Drawing.Image)(resources.GetObject("Image.Image")));
            this.Image.Name = "Image";
            this.Image.Width = 50;
            // 
            // ImagePath
            // 
            this.ImagePath.HeaderText = "ImagePath";
            this.ImagePath.Name = "ImagePath";
            this.ImagePath.Visible = false;
            // 
            // UserName
            // 
            this.UserName.HeaderText = "Name";
            this.UserName.Name = "UserName";
            this.UserName.Width = 120;
            // 
            // Information
            // 
            this.Information.HeaderText = "Information";
            this.Information.Name = "Information";
            this.Information.Width = 200;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Age";
            this.Column6.Name = "Column6";
            this.Column6.Width = 50;
            // 
            // Email
            // 
            this.Email.HeaderText = "Email";
            this.Email.Name = "Email";
            this.Email.Width = 150;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Phone";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Linkedin";
            this.Column5.Name = "Column5";
            // 
            // UC_Profile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tb_location);
            this.Controls.Add(this.bunifuCustomLabel3);
            this.Controls.Add(this.btn_Msg_Stop);
            this.Controls.Add(this.btn_Msg_Start);
            this.Controls.Add(this.tb_message);
            this.Controls.Add(this.tb_keyword);
            this.Controls.Add(this.bunifuCustomLabel5);
            this.Controls.Add(this.tb_users);
            this.Controls.Add(this.btn_Event);
            this.Controls.Add(this.cb_linkedin);
            this.Controls.Add(this.dgv_linkedin);
            this.Controls.Add(this.tb_limit);
            this.Controls.Add(this.bunifuCustomLabel2);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.groupBox4);
            this.Name = "UC_Profile";
            this.Size = new System.Drawing.Size(1037, 633);
            this.Load += new System.EventHandler(this.UC_Profile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Stop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Save)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_linkedin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.ComboBox c_linkedin;
        private Bunifu.Framework.UI.BunifuImageButton btn_Stop;
        private Bunifu.Framework.UI.BunifuImageButton btn_Save;
        private Bunifu.Framework.UI.BunifuImageButton btn_Delete;
        private Bunifu.Framework.UI.BunifuImageButton btn_Start;
        private System.Windows.Forms.TextBox tb_limit;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel2;
        private System.Windows.Forms.CheckBox cb_linkedin;
        private System.Windows.Forms.DataGridView dgv_linkedin;
        private System.Windows.Forms.Button btn_Event;
        private System.Windows.Forms.TextBox tb_users;
        private System.Windows.Forms.TextBox tb_keyword;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel5;
        private System.Windows.Forms.TextBox tb_message;
        private Bunifu.Framework.UI.BunifuTileButton btn_Msg_Stop;
        private Bunifu.Framework.UI.BunifuTileButton btn_Msg_Start;
        private Bunifu.Framework.UI.BunifuCustomLabel bunifuCustomLabel3;
        private System.Windows.Forms.TextBox tb_location;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewImageColumn Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImagePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Information;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    }
}
