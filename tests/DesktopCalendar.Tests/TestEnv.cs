using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DesktopCalendar.Tests
{
    /// <summary>
    /// Each test gets fresh copies of the output folder's UserInfo.xml and UserData.db in a temp
    /// folder, named the Windows way the program names them, and the local web stand-in as proxy.
    /// </summary>
    public class TestEnv : IDisposable
    {
        public static readonly string Bin = Path.GetDirectoryName(typeof(TestEnv).Assembly.Location);
        private static Process webServer;
        public static int WebPort;
        public readonly string Folder;

        public TestEnv()
        {
            Environment.CurrentDirectory = Bin;
            Folder = Path.Combine(Path.GetTempPath(), "dc-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            File.Copy(Path.Combine(Bin, "UserInfo.xml"), Path.Combine(Folder, "UserInfo.xml"));
            File.Copy(Path.Combine(Bin, "UserData.db"), Path.Combine(Folder, "UserData.db"));
            Common.ConfigPath = Folder + "\\UserInfo.xml";
            Common.DataBase = Folder + "\\UserData.db";
            SetConfig("UserInfo/Config/ShowWeather", "False");
            StartWeb();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + WebPort);
        }

        public static void StartWeb()
        {
            if (webServer != null && !webServer.HasExited) return;
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            WebPort = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            webServer = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Bin, "..", "stubs", "web", "server.py") + "\" " + WebPort) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            AppDomain.CurrentDomain.DomainUnload += delegate { webServer.Kill(); };
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", WebPort).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public void SetConfig(string xpath, string value)
        {
            XmlAccess xml = new XmlAccess(Common.ConfigPath);
            xml.UpdateNode(xpath, value);
            xml.SaveXml();
        }

        public string Config(string xpath)
        {
            return new XmlAccess(Common.ConfigPath).GetNode(xpath);
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }

        public static void Click(object form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
        }

        /// <summary>A button clicks only on a form that is shown.</summary>
        public static void Press(Form form, string button)
        {
            form.Show();
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>Shows that month in the main window's calendar with its lunar days.</summary>
        public static void ShowMonth(FrmMain main, int year, int month)
        {
            Pabo.Calendar.MonthCalendar calendar = Get<Pabo.Calendar.MonthCalendar>(main, "monthCalendar");
            calendar.ActiveMonth.Year = year;
            calendar.ActiveMonth.Month = month;
            Call(main, "LoadLunarDay");
        }

        /// <summary>
        /// Runs open, which shows a T modally, and hands that dialog to answer once it shows;
        /// answer closes it. Returns the dialog.
        /// </summary>
        public static T Modal<T>(Action open, Action<T> answer) where T : Form
        {
            T shown = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T && f.Modal && f.Visible) shown = (T)f;
                }
                if (shown == null) return;
                timer.Stop();
                answer(shown);
            };
            timer.Start();
            open();
            timer.Stop();
            return shown;
        }

        /// <summary>
        /// Waits up to ten seconds for a child of this process running that program, kills it and
        /// says whether it came. Mono names every managed process after itself, so the command
        /// line tells; the parent id (after the name in /proc/pid/stat) spares the user's own.
        /// </summary>
        public static bool ProcessStarted(string program)
        {
            string self = Process.GetCurrentProcess().Id.ToString();
            for (int i = 0; i < 100; i++)
            {
                bool found = false;
                foreach (string dir in Directory.GetDirectories("/proc"))
                {
                    int pid;
                    string cmdline = Path.Combine(dir, "cmdline");
                    if (!int.TryParse(Path.GetFileName(dir), out pid)) continue;
                    try
                    {
                        string stat = File.ReadAllText(Path.Combine(dir, "stat"));
                        string parent = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1];
                        if (parent != self || !File.ReadAllText(cmdline).Contains(program)) continue;
                        Process.GetProcessById(pid).Kill();
                        found = true;
                    }
                    catch (Exception) { }
                }
                if (found) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        public void Dispose()
        {
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
            {
                f.Dispose();
            }
            Directory.Delete(Folder, true);
        }
    }
}
