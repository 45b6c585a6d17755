/*
 * Drives a Chrome browser through Selenium to log into social sites, send invitations and follows,
 * read LinkedIn-style profile details and send messages. GoogleChrome builds the driver, and every
 * other method takes that driver as its first argument; the caller owns it and decides the order,
 * normally a login method first and then per-profile actions. Most steps find elements by id or
 * XPath, sleep fixed intervals so pages can settle, and swallow exceptions so one missing element
 * does not end a run. A status text is set through CFormControl.FormText when an action starts and
 * cleared with an empty string when it ends. Profile reads open the page in a new tab and close it
 * afterwards, so the caller's original tab becomes current again.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Keys = OpenQA.Selenium.Keys;

namespace EventBroadcaster.Classes
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of drivers; all state lives in the
    /// IWebDriver passed to each method.
    /// </summary>
    class CWebBrowser
    {
        #region "Web"
        /// <summary>
        /// Builds a ChromeDriver with infobars and notifications turned off and the password-saving
        /// service disabled. Headless mode is added only when the registry value "setting_browser"
        /// is exactly the lowercase string "true"; "True", an empty string or any other value gives
        /// a visible window.
        /// </summary>
        public IWebDriver GoogleChrome()
        {
                // Start
                ChromeOptions options = new ChromeOptions();
                options.AddArguments("disable-infobars");
                options.AddArguments("--disable-notifications");
                // Turning off the credentials service keeps Chrome from offering to save the
                // passwords that the login methods below type into forms.
                options.AddUserProfilePreference("credentials_enable_service", false);
                // The comparison is ordinal and case-sensitive, so only the exact text "true"
                // switches headless on.
                if (new CRegistry().GetRegistry("setting_browser") == "true")
                {
                    options.AddArgument("headless");
                }

                options.AddUserProfilePreference("browser.download.manager.showWhenStarting", false);
                options.AddUserProfilePreference("browser.helperApps.neverAsk.saveToDisk", "text/csv");

                options.AddUserProfilePreference("disable-popup-blocking", "true");
                options.AddUserProfilePreference("safebrowsing.enabled", true);

                ChromeDriverService driverService = ChromeDriverService.CreateDefaultService();
                // Hides the console window of the chromedriver process that CreateDefaultService
                // starts, so only the browser window appears.
                driverService.HideCommandPromptWindow = true;

                // Returned as IWebDriver; methods that run scripts cast it back with "as
                // IJavaScriptExecutor", which works for this ChromeDriver.
                ChromeDriver driver = new ChromeDriver(driverService, options);
                return driver;
        }

        /// <summary>
        /// Sizes the window to the primary screen, capped at 1300 wide and 1050 high. A 1920x1080
        /// screen gives 1300x1050, and a 1280x720 screen stays 1280x720. Any error from the resize
        /// is ignored.
        /// </summary>
        public void ScreenSize(IWebDriver driver)
        {
            int x = Screen.PrimaryScreen.Bounds.Width;
            int y = Screen.PrimaryScreen.Bounds.Height;
            if (x > 1300)
            {
                x = 1300;
            }
            if (y > 1050)
            {
                y = 1050;
            }
            try
            {
                driver.Manage().Window.Size = new System.Drawing.Size(x, y);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Logs into Meetup by clicking the email field, typing the user name and password, and
        /// pressing the submit input. The 1024x1024 resize sits outside the try, so an error there
        /// goes to the caller. Errors inside are printed to the console, and the status text is
        /// cleared in both cases.
        /// </summary>
        public void MeetupLogin(IWebDriver driver, string user, string pass)
        {
            driver.Manage().Window.Size = new System.Drawing.Size(1024, 1024);
            try
            {
                CFormControl form = new CFormControl();
                form.FormText("Login Meetup");
                driver.Navigate().GoToUrl("https://secure.meetup.com/login/");
                // The 2500 ms pause gives the login page time to render. If the email field is
                // missing, FindElement throws and the catch below ends the login without typing
                // anything.
                System.Threading.Thread.Sleep(2500);
                driver.FindElement(By.Id("email")).Click();
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.Id("email")).SendKeys(user);
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.Id("password")).SendKeys(pass);
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//input[@name='submitButton']")).Click();
                System.Threading.Thread.Sleep(500);

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            new CFormControl().FormText("");
        }

        /// <summary>
        /// Logs into Facebook with the email and pass fields and the login button. Any error is
        /// silently dropped, and the 500 ms pause and status clearing after the try run either way.
        /// </summary>
        public void FacebookLogin(IWebDriver driver, string user, string pass)
        {
            driver.Manage().Window.Size = new System.Drawing.Size(1024, 1024);
            try
            {
                CFormControl form = new CFormControl();
                form.FormText("Login Facebook");
                driver.Navigate().GoToUrl("https://www.facebook.com/");
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.Id("email")).SendKeys(user);
                driver.FindElement(By.Id("pass")).SendKeys(pass);
                driver.FindElement(By.Id("loginbutton")).Click();
            }
            catch (Exception ex)
            {

            }
            System.Threading.Thread.Sleep(500);
            new CFormControl().FormText("");
        }

        /// <summary>
        /// Opens the group page given as a full address in "group", clicks the add-member typeahead
        /// box, types the email and presses Enter to submit it. The status text is cleared only on
        /// success, because FormText("") sits inside the try.
        /// </summary>
        public void FacebookInviteFromEmail(IWebDriver driver, string group, string email)
        {
            try
            {
                CFormControl form = new CFormControl();
                form.FormText("Sending Invite to " + email);
                driver.Navigate().GoToUrl(group);
                System.Threading.Thread.Sleep(1000);
                driver.FindElement(By.XPath("//div[@class='groupAddMemberTypeaheadBox']")).Click();
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//input[@class='inputtext textInput']")).SendKeys(email);
                System.Threading.Thread.Sleep(1000);
                driver.FindElement(By.XPath("//input[@class='inputtext textInput']")).SendKeys(Keys.Enter);
                form.FormText("");
            }
            catch (Exception ex)
            {

            }


        }

        /// <summary>
        /// Sends a LinkedIn invitation by email address through the contacts-import page. It uses
        /// two separate try blocks, so if navigation or the email-field click fails, the provider
        /// link and textarea steps are still attempted on whatever page is showing. InviteFromEmail
        /// below repeats the same steps.
        /// </summary>
        public void LinkedinInviteFromEmail(IWebDriver driver, string email)
        {
            CFormControl form = new CFormControl();
            form.FormText("Sending Invite to " + email);
            try
            {
                driver.Navigate().GoToUrl("https://www.linkedin.com/mynetwork/import-contacts/intro/iwe/?transactionId=null");
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//input[@class='mn-abi-form-v2__email-field ember-text-field ember-view']")).Click();
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {

            }
            // Clicks the provider link, pastes the address into the first textarea on the page,
            // then presses the primary button; a failure at any step skips the steps after it.
            try
            {
                driver.FindElement(By.XPath("//a[@class='mn-abi-form-v2__provider-link display-flex justify-center align-items-center ember-view']")).Click();
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//textarea")).Click();
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//textarea")).SendKeys(email);
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//button[@class='mn-abi-form__primary-btn button-primary-large mv5']")).Click();
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {

            }

            form.FormText("");
        }

        /// <summary>
        /// Signs into Google in a separate tab opened by newTab, enters the identifier, clicks Next
        /// and enters the password. After the password it waits 10 s, closes the sign-in tab, opens
        /// Gmail in the tab that remains, and clicks the first role=button div whose text contains
        /// "COMPOSE".
        /// </summary>
        public void GoogleLogin(IWebDriver driver, string user, string pass)
        {
            driver.Manage().Window.Size = new System.Drawing.Size(1024, 1024);
            CFormControl form = new CFormControl();
            form.FormText("Login Google");
            try
            {
                newTab(driver, "https://accounts.google.com/signin");
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.Id("identifierId")).SendKeys(user);
                System.Threading.Thread.Sleep(1500);
                driver.FindElement(By.Id("identifierNext")).Click();
                System.Threading.Thread.Sleep(1500);
                // The password box is looked up first by its class and then by any input of type
                // password. If neither is found, the method still goes on to click passwordNext.
                try
                {
                    driver.FindElement(By.XPath("//input[@class = 'whsOnd zHQkBf']")).SendKeys(pass);
                    System.Threading.Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    try
                    {
                        driver.FindElement(By.XPath("//input[@type = 'password']")).SendKeys(pass);
                        System.Threading.Thread.Sleep(500);
                    }
                    catch (Exception ex1)
                    {

                    }

                }
                driver.FindElement(By.Id("passwordNext")).Click();
                System.Threading.Thread.Sleep(10000);
                // CloseLastTab closes the sign-in tab that newTab made current and switches to the
                // last handle left, so the Gmail navigation below runs in the earlier tab.
                CloseLastTab(driver);
                driver.Navigate().GoToUrl("https://mail.google.com/mail");
                System.Threading.Thread.Sleep(500);
                // ButtonClick matches by substring, so the first role=button div whose text
                // contains "COMPOSE" in capitals is clicked; it waits 500 ms even if nothing
                // matches.
                ButtonClick(driver, "//div[@role = 'button']", "COMPOSE");
            }
            catch (Exception ex)
            {

            }
            form.FormText("");
        }

        /// <summary>
        /// Opens the given profile address and clicks the first div with the fixed class. If the
        /// lookup throws, the "Following" status text stays on screen.
        /// </summary>
        public void GplusFollow(IWebDriver driver, string url)
        {
            try
            {
                CFormControl form = new CFormControl();
                form.FormText("Following");
                driver.Navigate().GoToUrl(url);
                System.Threading.Thread.Sleep(1000);
                driver.FindElement(By.XPath("//div[@class='eOAr9b']")).Click();
                System.Threading.Thread.Sleep(1000);
                form.FormText("");
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Logs into LinkedIn, then polls the current URL once a second for up to 60 checks. It
        /// stops early only when the address equals the feed address exactly. Any other page, such
        /// as an extra verification step, keeps it waiting about 60 s before it returns without an
        /// error.
        /// </summary>
        public void LinkedinLogin(IWebDriver driver, string user, string pass)
        {
            CFormControl form = new CFormControl();
            form.FormText("Login Linkedin");
            try
            {
                ScreenSize(driver);
                driver.Navigate().GoToUrl("https://www.linkedin.com/uas/login");
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.Id("username")).SendKeys(user);
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.Id("password")).SendKeys(pass);
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//button[@type='submit']")).Click();
                System.Threading.Thread.Sleep(500);
                for (int i = 0; i < 60; i++)
                {
                    // Exact string equality: a feed address with a query string or a missing
                    // trailing slash does not end the loop.
                    if (driver.Url == "https://www.linkedin.com/feed/")
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
            }
            form.FormText("");
        }

        /// <summary>
        /// Logs into Twitter from the home page form. The status is cleared right after submit.
        /// FormWait is called with 180 and 240 only when the URL right after the click differs from
        /// the home address. On any error the status text is cleared in the catch.
        /// </summary>
        public void TwitterLogin(IWebDriver driver, string user, string pass)
        {
            ScreenSize(driver);
            try
            {
                CFormControl form = new CFormControl();
                form.FormText("Login Twitter");
                driver.Navigate().GoToUrl("https://twitter.com/");
                System.Threading.Thread.Sleep(1000);
                driver.FindElement(By.XPath("//input[@class='text-input email-input js-signin-email']")).SendKeys(user);
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//input[@class='text-input']")).SendKeys(pass);
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//input[@class='EdgeButton EdgeButton--secondary EdgeButton--medium submit js-submit']")).Click();
                form.FormText("");
                if (driver.Url != "https://twitter.com/")
                {
                    form.FormWait(180, 240);
                }
            }
            catch (Exception ex)
            {
                new CFormControl().FormText("");
            }
        }

        /// <summary>
        /// Opens the profile address and clicks the follow-button span only when its visible text
        /// contains the substring "Follow"; otherwise it just waits and clears the status.
        /// </summary>
        public void TwitterFollow(IWebDriver driver, string url)
        {
            try
            {
                CFormControl form = new CFormControl();
                form.FormText("Following");
                driver.Navigate().GoToUrl(url);
                System.Threading.Thread.Sleep(1000);
                IWebElement element = driver.FindElement(By.XPath("//span[@class='user-actions-follow-button js-follow-btn follow-button']"));
                if (element.Text.Contains("Follow"))
                {
                    element.Click();
                }
                System.Threading.Thread.Sleep(1000);
                form.FormText("");
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Finds every element that matches the XPath and clicks the first one whose visible text
        /// contains txt. The check is a case-sensitive substring match. If no element matches,
        /// nothing is clicked; the 500 ms pause after the try always runs.
        /// </summary>
        public void ButtonClick(IWebDriver driver, string element, string txt)
        {
            try
            {
                ReadOnlyCollection<IWebElement> buttons = driver.FindElements(By.XPath(element));
                foreach (IWebElement btn in buttons)
                {
                    if (btn.Text.Contains(txt))
                    {
                        btn.Click();
                        // The break stops after the first click, so later elements with the same
                        // text are never clicked.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// Opens an empty window through script, switches to the last entry in WindowHandles, which
        /// is taken to be the new window, and navigates there. If the cast gives null or any step
        /// fails, the exception is swallowed and the driver may stay on the old tab.
        /// </summary>
        public void newTab(IWebDriver driver, string url)
        {
            try
            {
                IJavaScriptExecutor js = driver as IJavaScriptExecutor;
                js.ExecuteScript("window.open()");
                driver.SwitchTo().Window(driver.WindowHandles[driver.WindowHandles.Count - 1]);
                driver.Navigate().GoToUrl(url);
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Passes the URL to window.open as a script argument, so the new tab loads it directly
        /// without string building. Unlike newTab, the open and switch steps are not wrapped, so
        /// their errors reach GetConnections or GetLinkedinUser. Only the refresh is guarded.
        /// </summary>
        public void NewTab2(IWebDriver driver, string url)
        {
            IJavaScriptExecutor js = driver as IJavaScriptExecutor;
            js.ExecuteScript("window.open(arguments[0])", url);
            driver.SwitchTo().Window(driver.WindowHandles[driver.WindowHandles.Count - 1]);
            try
            {
                driver.Navigate().Refresh();
            }
            catch (Exception ex)
            {

            }

            System.Threading.Thread.Sleep(1000);
        }

        /// <summary>
        /// Scrolls the window to the full body height and pauses; GetProfileOfUser calls it before
        /// reading the education and experience sections.
        /// </summary>
        public void PageDown(IWebDriver driver)
        {
            try
            {
                IJavaScriptExecutor js = driver as IJavaScriptExecutor;
                js.ExecuteScript("window.scrollTo(0, document.body.scrollHeight);");
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Scrolls back to the top; FindEmail calls it before reading the page's main column and
        /// contact link.
        /// </summary>
        public void PageUp(IWebDriver driver)
        {
            try
            {
                IJavaScriptExecutor js = driver as IJavaScriptExecutor;
                js.ExecuteScript("window.scrollTo(0, 0);");
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Sets an element's scrollTop to an absolute pixel value, not an offset, so repeated calls
        /// with the same height do not scroll further.
        /// </summary>
        public void Scrolldown(IWebDriver driver, IWebElement element, int height)
        {
            try
            {
                IJavaScriptExecutor js = driver as IJavaScriptExecutor;
                js.ExecuteScript("arguments[0].scrollTop = arguments[1];", element, height);
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Moves the whole window to an absolute vertical position built into the script text, then
        /// waits 2 s. For example, 800 becomes "window.scrollTo(0, 800);".
        /// </summary>
        public void Scrolldown(IWebDriver driver, int height)
        {
            try
            {
                IJavaScriptExecutor js = driver as IJavaScriptExecutor;
                js.ExecuteScript("window.scrollTo(0, " + height.ToString() + ");");

                System.Threading.Thread.Sleep(2000);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Closes the window that currently has focus, which need not be the last tab, and then
        /// focuses the last handle that remains. If no window remains, Last() on the empty handle
        /// list throws InvalidOperationException to the caller.
        /// </summary>
        public void CloseLastTab(IWebDriver driver)
        {
            driver.Close();
            driver.SwitchTo().Window(driver.WindowHandles.Last());
        }
        #endregion

        #region "Connection"
        /// <summary>
        /// Opens connections.Url in a new tab and fills fields on the given object from that page:
        /// Title and Location always, and Company and Position only when Company is an empty
        /// string. Each lookup has its own try, so a missing element leaves that field as it was.
        /// Email and Phone are always overwritten from FindEmail's text. The tab is closed, and the
        /// same object is returned after being changed.
        /// </summary>
        public CCsv.CConnections GetConnections(IWebDriver driver, CCsv.CConnections connections)
        {
            CFormControl form = new CFormControl();
            form.FormText("Getting profile");
            NewTab2(driver, connections.Url);
            System.Threading.Thread.Sleep(2500);
            try
            {
                connections.Title = driver.FindElement(By.XPath("//h2[@class='pv-top-card-section__headline mt1 t-18 t-black t-normal']")).Text;
            }
            catch (Exception ex)
            {
            }
            try
            {
                connections.Location = driver.FindElement(By.XPath("//h3[@class='pv-top-card-section__location t-16 t-black--light t-normal mt1 inline-block']")).Text;
            }
            catch (Exception ex)
            {
            }

            // Only an empty string triggers the lookup; a null Company compares unequal to "", so
            // both Company and Position are left as they are.
            if (connections.Company == "")
            {
                try
                {
                    connections.Company = driver.FindElement(By.XPath("//span[@class='pv-entity__secondary-title']")).Text;
                }
                catch (Exception ex)
                {
                }
                try
                {
                    connections.Position = driver.FindElement(By.XPath("//a[@data-control-name='background_details_company']//h3")).Text;
                }
                catch (Exception ex)
                {
                }
            }

            // FindEmail may return an email, an email and a phone joined by a newline, or ""; the
            // same text is passed to both searches, so Email and Phone come from that one result.
            string html = FindEmail(driver);
            connections.Email = form.SearchEmail(html);
            connections.Phone = form.SearchPhone(html);


            form.FormText("");
            CloseLastTab(driver);
            return connections;
        }

        /// <summary>
        /// Builds a multi-line profile summary from the open page. It holds the name, with a second
        /// name layout overwriting the first, then the distance value, headline, location, the
        /// education-button text and the connections text from two layouts. If the "display-flex
        /// mt2" block exists, its text replaces all of that. A final "old:" line is always added.
        /// </summary>
        public string GetProfileOfUser(IWebDriver driver)
        {
            System.Threading.Thread.Sleep(1000);
            string profile = "";
            try
            {
                profile = driver.FindElement(By.XPath("//h1[@class='pv-top-card-section__name inline t-24 t-black t-normal']")).Text;
            }
            catch (Exception ex)
            {
            }
            try
            {
                profile = driver.FindElement(By.XPath("//h1[@class='pv-top-card-section__name inline Sans-26px-black-85%']")).Text;
            }
            catch (Exception ex)
            {
            }
            try
            {
                // Two spaces separate the name from the distance value, and a newline follows; if
                // the name lookups failed, the line starts with those spaces.
                profile = profile + "  " + driver.FindElement(By.XPath("//span[@class='dist-value']")).Text + System.Environment.NewLine;
            }
            catch (Exception ex)
            {
            }
            try
            {
                profile = profile + driver.FindElement(By.XPath("//h2[@class='pv-top-card-section__headline mt1 t-18 t-black t-normal']")).Text + System.Environment.NewLine;
            }
            catch (Exception ex)
            {
            }
            try
            {
                profile = profile + driver.FindElement(By.XPath("//h3[@class='pv-top-card-section__location t-16 t-black--light t-normal mt1 inline-block']")).Text + System.Environment.NewLine;
            }
            catch (Exception ex)
            {
            }
            try
            {
                profile = profile + driver.FindElement(By.XPath("//button[@data-control-name='education_see_more']")).Text + System.Environment.NewLine;
            }
            catch (Exception ex)
            {
            }
            try
            {
                profile = profile + driver.FindElement(By.XPath("//span[@class='pv-top-card-v2-section__entity-name pv-top-card-v2-section__connections ml2 t-14 t-black t-bold']")).Text;
            }
            catch (Exception ex)
            {
            }
            try
            {
                profile = profile + driver.FindElement(By.XPath("//span[@class='pv-top-card-v2-section__entity-name pv-top-card-v2-section__connections ml2 t-14 t-black t-normal']")).Text;
            }
            catch (Exception ex)
            {
            }
            try
            {
                // Assignment rather than append, so when this block exists the text gathered above
                // is dropped and only this block's text, without "See contact info", is kept.
                profile = driver.FindElement(By.XPath("//div[@class='display-flex mt2']")).Text;
                try
                {
                    profile = profile.Replace("See contact info", "");
                }
                catch (Exception ex)
                {

                }
            }
            catch (Exception ex)
            {
            }
            PageDown(driver);
            System.Threading.Thread.Sleep(3000);
            // Stays "old:unknown" when neither the education years nor the experience years give a
            // number.
            string old = "old:unknown";
            try
            {
                List<int> lst;
                lst = new List<int>();
                foreach (IWebElement element in driver.FindElements(By.XPath("//section[@id='education-section']//time")))
                {
                    // Each time element's text must be a plain integer; any other text throws,
                    // abandons the education path and falls through to the experience section.
                    lst.Add(int.Parse(element.Text));
                }


                lst.Sort();
                if (lst.Count != 0)
                {
                    // Uses the second-smallest year after sorting, index 1, plus 22. If the
                    // current year is 10 above lst[1], the line is "old:32". With exactly one
                    // year, lst[1] throws ArgumentOutOfRangeException; the catch then lets the
                    // experience section run instead.
                    int min = lst[1];
                    int number = DateTime.Now.Year - min + 22;
                    old = "old:" + number.ToString();
                    // Returns early, so the experience section is read only when the education
                    // path gave no number.
                    return profile + System.Environment.NewLine + old;
                }
            }
            catch (Exception ex)
            {
            }

            try
            {
                List<int> lst;
                lst = new List<int>();
                foreach (IWebElement element in driver.FindElements(By.XPath("//section[@id='experience-section']//span")))
                {
                    // Every run of four digits in every span is collected, so a span that shows a
                    // start year and an end year adds both, and a longer number gives its first
                    // four digits.
                    Regex r = new Regex(@"\d{4}");

                    MatchCollection mc = r.Matches(element.Text);
                    foreach (var outcom in mc)
                    {
                        lst.Add(int.Parse(outcom.ToString()));
                    }

                }
                lst.Sort();
                if (lst.Count != 0)
                {
                    // Here the smallest year, index 0, is used with 23. If the current year is 10
                    // above lst[0], the line is "old:33".
                    int min = lst[0];
                    int number = DateTime.Now.Year - min + 23;
                    old = "old:" + number.ToString();

                }
            }
            catch (Exception ex)
            {
            }


            return profile + System.Environment.NewLine + old;
        }

        /// <summary>
        /// Looks for the profile photo with five selectors, each tried only after the one before it
        /// has thrown. The first reads an img src directly. The others pass a style or src
        /// attribute to SearchUrl to pull out an address. If all fail, a fixed default image
        /// address is returned, so the result is never empty from this path.
        /// </summary>
        public string GetImageOfUser(IWebDriver driver)
        {
            string imgurl = "";
            try
            {
                imgurl = driver.FindElement(By.XPath("//img[@class = 'pv-top-card-section__image']")).GetAttribute("src");
            }
            catch (Exception ex)
            {
                try
                {
                    imgurl = (new CFormControl().SearchUrl(driver.FindElement(By.XPath("//div[@class=' presence-entity__image EntityPhoto-circle-8 ember-view']")).GetAttribute("style")));
                }
                catch (Exception ex1)
                {
                    try
                    {
                        imgurl = (new CFormControl().SearchUrl(driver.FindElement(By.XPath("//div[@class='pv-top-card-section__photo presence-entity__image EntityPhoto-circle-8 ember-view']")).GetAttribute("style")));
                    }
                    catch (Exception ex2)
                    {
                        try
                        {
                            imgurl = (new CFormControl().SearchUrl(driver.FindElement(By.XPath("//div[@class='pv-top-card-section__photo presence-entity__image EntityPhoto-circle-9 ember-view']")).GetAttribute("style")));
                        }
                        catch (Exception ex3)
                        {
                            try
                            {
                                imgurl = (new CFormControl().SearchUrl(driver.FindElement(By.XPath("//img[@class='lazy-image pv-top-card-section__photo presence-entity__image EntityPhoto-circle-9 loaded']")).GetAttribute("src")));
                            }
                            catch (Exception ex4)
                            {
                                imgurl ="https://static.licdn.com/sc/p/com.linkedin.communities-frontend%3Acommunities-frontend-static-content%2B0.1.225/f/%2Fcommunities-frontend%2Fimages%2Fghost%2Fprofile-100.png";
                            }
                        }
                    }
                }
            }

            return imgurl;
        }


        /// <summary>
        /// Opens the locations filter, finds an input whose placeholder contains "Add a filter" or
        /// "Add a location", types the city, and clicks the first listbox that appears as the
        /// suggestion. It stops after the first input where this works, and then presses Apply.
        /// </summary>
        public void InputLocation(IWebDriver driver, string city)
        {
            try
            {
                driver.FindElement(By.XPath("//button[@aria-controls='locations-facet-values']")).Click();
            }
            catch (Exception ex)
            {
            }
            System.Threading.Thread.Sleep(2000);
            try
            {
                foreach (IWebElement elm in driver.FindElements(By.XPath("//input")))
                {
                    if (elm.GetAttribute("placeholder").Contains("Add a filter") || elm.GetAttribute("placeholder").Contains("Add a location"))
                    {
                        // A failure while typing or picking the suggestion is caught per input, so
                        // the loop moves on to the next matching input.
                        try
                        {
                            elm.SendKeys(city);
                            System.Threading.Thread.Sleep(2000);
                            driver.FindElement(By.XPath("//div[@role='listbox']")).Click();
                            System.Threading.Thread.Sleep(1000);
                            break;
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }

                // Apply is pressed whether or not a city was chosen; ButtonClick needs the button
                // text to contain "Apply".
                ButtonClick(driver, "//button[@data-control-name='filter_pill_apply']", "Apply");
                System.Threading.Thread.Sleep(2000);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Looks for contact details in three stages. First it reads the page's main column and
        /// returns only an email if one is found. Then it opens the contact-info link and reads the
        /// modal. If that link is missing, it uses the older contact button and section instead.
        /// The later stages return the email, a newline and the phone; when only a phone is found,
        /// the result starts with a newline. It returns "" when nothing is found.
        /// </summary>
        public string FindEmail(IWebDriver driver)
        {
            System.Threading.Thread.Sleep(1000);
            CFormControl form = new CFormControl();
            form.FormText("Finding Email");
            PageUp(driver);
            try
            {
                string input = driver.FindElement(By.XPath("//div[@class='core-rail']")).Text;
                string email = form.SearchEmail(input);
                // This first stage returns only an email; a phone in the main column is not
                // returned from here.
                if (email != "")
                {
                    return email;
                }
            }
            catch (Exception ex)
            {

            }
            List<string> links = new List<string>();
            try
            {
                // If this link is missing, FindElement throws and control jumps to the outer
                // catch, which tries the older contact layout.
                driver.FindElement(By.XPath("//a[@data-control-name='contact_see_more']")).Click();
                System.Threading.Thread.Sleep(5000);
                try
                {
                    string input = driver.FindElement(By.Id("artdeco-modal-outlet")).Text;
                    System.Threading.Thread.Sleep(500);

                    string email = form.SearchEmail(input);
                    string phone = form.SearchPhone(input);


                    // When the email is "" but a phone is found, the result is a newline followed
                    // by the phone, which is non-empty and so is returned below.
                    if (phone != "")
                    {
                        email = email + System.Environment.NewLine + phone;
                    }
                    if (email != "")
                    {
                        return email;
                    }
                }
                catch (Exception ex)
                {

                }
                ReadOnlyCollection<IWebElement> elements = driver.FindElements(By.XPath("//section[@class='pv-profile-section pv-contact-info artdeco-container-card pv-contact-info--for-top-card-v2 ember-view']//a"));
                foreach (IWebElement element in elements)
                {
                    links.Add(element.GetAttribute("href"));
                }
                try
                {
                    // The modal is dismissed only on this path, where nothing was found; the early
                    // returns above leave it open, and callers close the whole tab afterwards.
                    driver.FindElement(By.XPath("//button[@class='artdeco-dismiss']")).Click();
                    System.Threading.Thread.Sleep(1000);
                }
                catch (Exception ex)
                {

                }
            }
            catch (Exception ex)
            {
                try
                {
                    driver.FindElement(By.XPath("//button[@class='contact-see-more-less link-without-visited-state']")).Click();
                    System.Threading.Thread.Sleep(5000);
                    try
                    {
                        string input = driver.FindElement(By.XPath("//div[@class='pv-profile-section__section-info section-info']")).Text;
                        System.Threading.Thread.Sleep(500);

                        string email = form.SearchEmail(input);
                        string phone = form.SearchPhone(input);

                        if (phone != "")
                        {
                            email = email + System.Environment.NewLine + phone;
                        }
                        if (email != "")
                        {
                            return email;
                        }
                    }
                    catch (Exception ex1)
                    {

                    }
                    ReadOnlyCollection<IWebElement> elements = driver.FindElements(By.XPath("//li[@class='pv-contact-info__ci-container']"));
                    foreach (IWebElement element in elements)
                    {
                        links.Add(element.GetAttribute("href"));
                    }
                }
                catch (Exception ex2)
                {
                }
            }
            // Reached when no stage returned, including after the contact modal was opened and
            // yielded neither an email nor a phone.
            return "";
        }

        /// <summary>
        /// Sends a connection request from the open profile. It tries four class variants of the
        /// Connect button, each only after the previous lookup throws, and then falls back to the
        /// overflow menu entry labelled exactly "Connect". Next it clicks the secondary button,
        /// types a greeting into custom-message and clicks the primary button. Each later step has
        /// its own try, so it is attempted even if an earlier one failed.
        /// </summary>
        public void PeopleConnect(IWebDriver driver, string name, string msg)
        {
            CFormControl form = new CFormControl();
            form.FormText("Sending Invite");
            try
            {
                driver.FindElement(By.XPath("//button[@class='pv-s-profile-actions pv-s-profile-actions--connect button-primary-large mr2']")).Click();
            }
            catch (Exception ex)
            {
                try
                {
                    driver.FindElement(By.XPath("//button[@class='pv-s-profile-actions pv-s-profile-actions--connect button-primary-large mh1']")).Click();
                }
                catch (Exception ex1)
                {
                    try
                    {
                        driver.FindElement(By.XPath("//button[@class='pv-s-profile-actions pv-s-profile-actions--connect button-primary-large mr2 mt2']")).Click();
                    }
                    catch (Exception ex2)
                    {
                        try
                        {
                            driver.FindElement(By.XPath("//button[@class='pv-s-profile-actions pv-s-profile-actions--connect button-primary-large mh1 mt2']")).Click();
                        }
                        catch (Exception ex3)
                        {
                            try
                            {
                                driver.FindElement(By.XPath("//button[@class='pv-s-profile-actions__overflow-toggle  button-secondary-large-muted mh1']")).Click();
                                System.Threading.Thread.Sleep(500);
                                ReadOnlyCollection<IWebElement> spans = driver.FindElements(By.XPath("//span[@class='pv-s-profile-actions__label']"));
                                foreach (IWebElement element in spans)
                                {
                                    if (element.Text == "Connect")
                                    {
                                        element.Click();
                                        break;
                                    }
                                }

                            }
                            catch (Exception ex4)
                            {
                            }
                        }
                    }
                }
            }
            System.Threading.Thread.Sleep(1000);
            try
            {
                driver.FindElement(By.XPath("//button[@class='button-secondary-large mr1']")).Click();
            }
            catch (Exception ex)
            {
            }
            System.Threading.Thread.Sleep(1000);
            // Keeps only the text before the first space: "Ann Lee" becomes "Ann", and a name with
            // no space is used whole. This line is outside any try, so a null name throws to the
            // caller.
            name = name.Split(' ')[0];
            try
            {
                // The typed text is "Hello " + first name + "," followed by a newline and msg.
                driver.FindElement(By.Id("custom-message")).SendKeys("Hello " + name + "," + System.Environment.NewLine + msg);
            }
            catch (Exception ex)
            {
            }

            System.Threading.Thread.Sleep(1000);
            try
            {
                driver.FindElement(By.XPath("//button[@class='button-primary-large ml1']")).Click();
            }
            catch (Exception ex)
            {
            }
            System.Threading.Thread.Sleep(1000);
            form.FormText("");
        }

        /// <summary>
        /// Sends a message from the current profile page without opening a tab. The text is "Hello
        /// " + first word of name + ", ", a newline, the message and a newline. It closes any open
        /// chat overlays, opens the profile's message box, types and sends, then closes the box.
        /// Errors are swallowed, and the status text set here is not cleared.
        /// </summary>
        public void SendMessage(IWebDriver driver, string name, string message)
        {
            CFormControl form = new CFormControl();
            try
            {
                System.Threading.Thread.Sleep(3000);
                form.FormText("Send message to " + name);

                string text = "Hello " + name.Split(' ')[0] + ", " + System.Environment.NewLine + message + System.Environment.NewLine;
                // Closing the other overlays first means the first textarea or textbox that
                // InputMessage finds on the page is the one just opened.
                CloseAllMessageBox(driver);
                OpenMessageBox(driver);
                InputMessage(driver, text);
                CloseMessageBox(driver);

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Finds the message field with up to four selectors in turn and then types the text. On
        /// Windows Server it types sentence by sentence with Enter; elsewhere it pastes the whole
        /// text through the clipboard. It then clicks the send button. If no field was found,
        /// element stays null, the first SendKeys throws, and the catch skips the typing and the
        /// send click.
        /// </summary>
        public void InputMessage(IWebDriver driver, string text)
        {
            IWebElement element = null;
            try
            {
                element = driver.FindElement(By.XPath("//textarea"));
            }
            catch (Exception ex)
            {
                try
                {
                    element = driver.FindElement(By.XPath("//div[@class='msg-form__contenteditable Sans-15px-black-70% flex-grow-1']"));
                }
                catch (Exception ex1)
                {
                    try
                    {
                        element = driver.FindElement(By.XPath("//div[@role='textbox']"));
                    }
                    catch (Exception ex2)
                    {
                        try
                        {
                            element = driver.FindElement(By.XPath("//div[@class='msg-form__contenteditable t-14 t-black--light t-normal flex-grow-1']"));
                        }
                        catch (Exception ex3)
                        {
                        }
                    }
                }
            }

            try
            {
                // Runs a WMI query on every call and matches "windows server" in the lowercased OS
                // caption.
                if (getOperatingSystemInfo().ToLower().Contains("windows server"))
                {
                    // Splits after ".", "!" or "?" when whitespace follows, keeping the
                    // punctuation and dropping the whitespace: "Hi. How are you? Bye" becomes
                    // "Hi.", "How are you?" and "Bye", each sent with Enter.
                    foreach (string line in Regex.Split(text, @"(?<=[\.!\?])\s+")) 
                    {
                        element.SendKeys(line + Keys.Enter);
                        System.Threading.Thread.Sleep(100);
                    }
                }
                else
                {
                    // Clipboard.SetText needs a single-threaded apartment thread, so the text is
                    // set on a new STA thread. Join waits for it to finish before Ctrl+V is sent,
                    // so the paste uses the new text.
                    Thread staThread = new Thread(delegate ()
                    {
                        Clipboard.SetText(text);
                    });
                    staThread.SetApartmentState(ApartmentState.STA);
                    staThread.Start();
                    staThread.Join();
                    element.SendKeys(OpenQA.Selenium.Keys.Control + "v");                    
                    System.Threading.Thread.Sleep(3000);
                    element.SendKeys(Keys.Enter);
                }
                driver.FindElement(By.XPath("//button[@class='msg-form__send-button button-primary-small']")).Click();
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Queries WMI Win32_OperatingSystem and returns the Caption of the first instance that has
        /// one, after printing it to the console. The architecture and service-pack lines print
        /// only for instances without a Caption, because the return comes first. If there are no
        /// instances, it returns "".
        /// </summary>
        public string getOperatingSystemInfo()
        {
            //Display operating system caption
            Console.WriteLine("Displaying operating system info....\n");
            using (ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from Win32_OperatingSystem"))
            using (ManagementObjectCollection collection = mos.Get())
            foreach (ManagementObject managementObject in collection)
            {

                if (managementObject["Caption"] != null)
                {
                    Console.WriteLine(
                        "Operating System Name  :  " + managementObject["Caption"].ToString());

                    return managementObject["Caption"].ToString();

                }


                if (managementObject["OSArchitecture"] != null)
                {
                    Console.WriteLine(
                    "Operating System Architecture  :  " + managementObject["OSArchitecture"].ToString());
                }
                if (managementObject["CSDVersion"] != null)
                {
                    Console.WriteLine(
                    "Operating System Service Pack   :  " + managementObject["CSDVersion"].ToString());
                }

            }
            return "";
        }

        /// <summary>
        /// Clicks every chat-overlay close button found at the time of the call. A failed click is
        /// caught per button, so the remaining buttons are still tried.
        /// </summary>
        public void CloseAllMessageBox(IWebDriver driver)
        {
            try
            {
                System.Threading.Thread.Sleep(500);

                ReadOnlyCollection<IWebElement> elements = driver.FindElements(By.XPath("//button[@class='msg-overlay-bubble-header__control js-msg-close']"));

                foreach (IWebElement element in elements)
                {
                    try
                    {
                        element.Click();
                        System.Threading.Thread.Sleep(500);
                    }
                    catch (Exception ex1)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens the profile's message box by trying four class variants of the Message button in
        /// turn. It then changes a messaging setting only when the hint span is present, and waits
        /// 2 s either way.
        /// </summary>
        public void OpenMessageBox(IWebDriver driver)
        {
            try
            {
                driver.FindElement(By.XPath("//button[@class='pv-s-profile-actions pv-s-profile-actions--message button-primary-large mh1']")).Click();
            }
            catch (Exception ex)
            {
                try
                {
                    driver.FindElement(By.XPath("//button[@class='pv-s-profile-actions pv-s-profile-actions--message button-primary-large mr2']")).Click();
                }
                catch (Exception ex1)
                {
                    try
                    {
                        driver.FindElement(By.XPath("//button[@class='pv-s-profile-actions pv-s-profile-actions--message button-primary-large mh1 mt2']")).Click();
                    }
                    catch (Exception ex2)
                    {
                        try
                        {
                            driver.FindElement(By.XPath("//button[@class='pv-s-profile-actions pv-s-profile-actions--message button-primary-large mr2 mt2']")).Click();
                        }
                        catch (Exception ex3)
                        {
                        }
                    }
                }
            }
            System.Threading.Thread.Sleep(1000);
            try
            {
                // Used only as an existence check: if the hint span is missing, FindElement throws
                // and the settings steps below are skipped.
                driver.FindElement(By.XPath("//span[@class='msg-messaging-form__hint-text Sans-13px-black-55%']"));//check chose or not
                driver.FindElement(By.XPath("//button[@class='msg-messaging-form__settings-button button-tertiary-medium-round-muted']")).Click();
                System.Threading.Thread.Sleep(500);
                // XPath positions start at 1, so [2] picks the second matching paragraph in the
                // whole document.
                driver.FindElement(By.XPath("(//p[@class='Sans-17px-black-55%-semibold'])[2]")).Click();
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {
            }
            System.Threading.Thread.Sleep(2000);
        }

        /// <summary>
        /// Closes the open conversation window, or if that button is missing, clicks a fallback
        /// messaging-form button after a second's wait. It then confirms the OK button of a modal
        /// if one appears.
        /// </summary>
        public void CloseMessageBox(IWebDriver driver)
        {
            try
            {
                driver.FindElement(By.XPath("//button[@data-control-name='overlay.close_conversation_window']")).Click();
                System.Threading.Thread.Sleep(1000);

            }
            catch (Exception ex)
            {
                try
                {
                    System.Threading.Thread.Sleep(1000);
                    driver.FindElement(By.XPath("//button[@class='msg-messaging-form__send-button button-tertiary-']")).Click();
                    System.Threading.Thread.Sleep(1000);
                }
                catch (Exception ex1)
                {
                }
            }

            try
            {
                driver.FindElement(By.XPath("//button[@class='msg-modal__button ok-btn button-primary-large']")).Click();
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception ex)
            {

            }
        }




        /// <summary>
        /// Does the same steps as LinkedinInviteFromEmail: two independent try blocks for the
        /// import page and then the provider link, textarea and submit button, with the status
        /// cleared at the end.
        /// </summary>
        public void InviteFromEmail(IWebDriver driver, string email)
        {
            CFormControl form = new CFormControl();
            form.FormText("Sending Invite to " + email);
            try
            {
                driver.Navigate().GoToUrl("https://www.linkedin.com/mynetwork/import-contacts/intro/iwe/?transactionId=null");
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//input[@class='mn-abi-form-v2__email-field ember-text-field ember-view']")).Click();
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {

            }
            try
            {
                driver.FindElement(By.XPath("//a[@class='mn-abi-form-v2__provider-link display-flex justify-center align-items-center ember-view']")).Click();
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//textarea")).Click();
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//textarea")).SendKeys(email);
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.XPath("//button[@class='mn-abi-form__primary-btn button-primary-large mv5']")).Click();
                System.Threading.Thread.Sleep(500);
            }
            catch (Exception ex)
            {

            }

            form.FormText("");
        }

        /// <summary>
        /// Goes to an external connect page, follows its redirect link to a Twitter authorization
        /// form, enters the user name and password, and clicks the allow button. All errors are
        /// swallowed, and no status text is set.
        /// </summary>
        public void TwitterLoginPost(IWebDriver driver, string username, string password)
        {
            try
            {
                driver.Navigate().GoToUrl("https://www.allmytweets.net/connect/");
                System.Threading.Thread.Sleep(1000);
                driver.FindElement(By.Id("redirect-link")).Click();
                System.Threading.Thread.Sleep(1000);

                driver.FindElement(By.Id("username_or_email")).SendKeys(username);
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.Id("password")).SendKeys(password);
                System.Threading.Thread.Sleep(500);
                driver.FindElement(By.Id("allow")).Click();
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
            }

        }



        /// <summary>
        /// Opens url in a new tab and returns five strings: [0] the photo address, [1] FindEmail's
        /// text, [2] the tab's URL after loading, [3] the literal "true" and [4] the profile
        /// summary. A message box then blocks until the user dismisses it, so the tab stays open
        /// until then, and afterwards the tab is closed.
        /// </summary>
        public string[] GetLinkedinUser(IWebDriver driver, string url, string username)
        {
            CFormControl form = new CFormControl();
            form.FormText("Getting profile");
            NewTab2(driver, url);

            System.Threading.Thread.Sleep(2500);
            // Array items are evaluated left to right: the photo, then the current URL, then
            // GetProfileOfUser, which scrolls down. Slot 1 is filled only afterwards, so
            // FindEmail's scroll to the top and its contact clicks come after the other reads.
            string[] result = { GetImageOfUser(driver), null, driver.Url, "true", GetProfileOfUser(driver) };
            result[1] = FindEmail(driver);


            form.FormText("");
            MessageBox.Show("We will go to next profile");
            CloseLastTab(driver);
            System.Threading.Thread.Sleep(500);
            return result;
        }
        #endregion
    }
}
