/*
 * Runs the LinkedIn stand-in of stubs/linkedin through its start script, on a people file of the
 * test's own, for as long as a test needs it; Chromium runs headless (setting_browser).
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

using Microsoft.Win32;

namespace Tests
{
    /// <summary>
    /// Starts the bash start script from a stubs folder found by walking up from the test binaries.
    /// It then waits until port 8443 accepts a connection; Dispose kills the process.
    /// </summary>
    public class Site : IDisposable
    {
        /// <summary>
        /// People lines passed in must follow these columns.
        /// </summary>
        public const string Header = "slug,first,last,headline,location,company,position,email,phone,degree,education,experience";
        /// <summary>
        /// Resolved against the current folder when the object is built, so a Ui made first places
        /// it in that Ui's folder.
        /// </summary>
        public string Invitations = Path.GetFullPath("invitations.csv");
        Process process;

        public Site(int pageSize, params string[] people)
        {
            Registry.CurrentUser.CreateSubKey(@"Software\Connections Extractor").SetValue("setting_browser", "true");
            // Relative path; the script inherits this process's current folder.
            File.WriteAllLines("people.csv", new[] { Header }.Concat(people));
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs"))) folder = Path.GetDirectoryName(folder);
            // Without the shell, bash runs directly and shares this folder.
            process = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(folder, "stubs/linkedin/start") + "\" --people people.csv --invitations \""
                + Invitations + "\" --page-size " + pageSize) { UseShellExecute = false });
            // Up to 100 tries 200 ms apart, about 20 s, before giving up.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", 8443).Close(); return; } catch (SocketException) { Thread.Sleep(200); }
            }
            throw new Exception("the LinkedIn stand-in did not start");
        }

        public void Dispose()
        {
            // Waits for the exit so the next test can start its own process.
            process.Kill();
            process.WaitForExit();
        }
    }
}
