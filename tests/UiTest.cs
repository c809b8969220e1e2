using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FENLEVIA.UserClient;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENLEVIA.UserClient.Tests
{
    /// <summary>
    /// 每个测试一台新的替身服务器（客户端的默认地址 localhost:8090），界面在 Xvfb 下真实打开。
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        /// <summary>
        /// Only one server exists at a time; StartServer replaces it, so the fixed port is bound
        /// once.
        /// </summary>
        protected StandInServer Server;

        protected UiTest()
        {
            // Any control access from a worker thread throws instead of passing unnoticed.
            Control.CheckForIllegalCrossThreadCalls = true;//跨线程操作控件时抛出异常
            this.StartServer(json => json);
        }

        /// <summary>
        /// 用 editData 改过的 data.json 启动替身服务器
        /// </summary>
        protected void StartServer(Func<string, string> editData)
        {
            // The old server must release the prefix before a new one binds it.
            this.Server?.Dispose();
            string data = Path.Combine(Path.GetTempPath(), "standin-data.json");
            // editData gets the whole JSON text. Tests edit it with Replace, so their search text
            // must match data.json exactly or the edit has no effect.
            File.WriteAllText(data, editData(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"))));
            this.Server = new StandInServer("http://localhost:8090/", data);
            this.Server.Start();
        }

        public void Dispose()
        {
            // OpenForms is copied first because disposing a form removes it from that collection
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            this.Server.Dispose();
        }

        /// <summary>
        /// 在 PATH 前放一个假的 xdg-open，它把要打开的网址记到返回的文件里
        /// </summary>
        protected static string FakeBrowser()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fake-browser");
            Directory.CreateDirectory(dir);
            string opened = Path.Combine(dir, "opened.txt");
            // Deleting the old record lets a WaitFor on File.Exists signal the first open.
            File.Delete(opened);
            // The script appends its first argument as a line, so each open adds one line.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            // Prepending makes this script the first xdg-open found on PATH for the rest of the
            // process.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            return opened;
        }

        /// <summary>
        /// 做 act，并像用户一样回答其间弹出的每个消息框；返回消息框的文字
        /// </summary>
        protected static List<string> Answer(Action act, DialogResult reply = DialogResult.OK)
        {
            var texts = new List<string>();
            // A WinForms timer ticks on the UI thread, including inside a message box's modal
            // loop. That lets it close boxes while act is still blocked in the call that showed
            // them.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    // Finds boxes by their form type name and reads the text from a private field
                    // of that form through reflection.
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    // Setting DialogResult closes the modal box, and every box gets the same
                    // reply. With Yes, a confirmation and the notice after it are both answered.
                    box.DialogResult = reply;
                }
            };
            timer.Start();
            try
            {
                act();
                // Pumping after act catches boxes raised by work that finishes after act returns.
                Pump(200);
            }
            finally
            {
                // Disposing in finally stops the timer from answering later boxes, even when act
                // throws.
                timer.Dispose();
            }
            return texts;
        }

        protected static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // DoEvents processes pending messages, and the short sleep keeps the loop from
            // spinning the CPU.
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        protected static void WaitFor(Func<bool> done, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done())
            {
                // The condition is checked before the deadline, so a condition already true
                // returns without pumping.
                Assert.True(DateTime.Now < end, "timed out");
                Pump(20);
            }
        }

        protected static T Get<T>(Control form, string name)
        {
            // Searches child controls recursively. Single fails when the name is missing or occurs
            // twice, and the cast through object lets T stay unconstrained.
            return (T)(object)form.Controls.Find(name, true).Single();
        }

        protected static ToolStripItem MenuItem(Form form, string name)
        {
            var items = form.MainMenuStrip.Items.Cast<ToolStripItem>().Concat(Get<ListView>(form, "lvMain").ContextMenuStrip.Items.Cast<ToolStripItem>()).ToList();
            // Searches top-level items of the main menu and the list's context menu plus one level
            // of their drop-downs. The name must be unique across all of them.
            return items.Concat(items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.Cast<ToolStripItem>())).Single(i => i.Name == name);
        }

        protected static T OpenFromMenu<T>(Form main, string item) where T : Form
        {
            MenuItem(main, item).PerformClick();
            // Waits for a visible form of type T before returning the single open instance.
            WaitFor(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            return Application.OpenForms.OfType<T>().Single();
        }

        protected static void Click(Control form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// 通过登陆窗体登陆，返回消息框的文字
        /// </summary>
        protected static List<string> LogIn(string password = "demo123")
        {
            var login = new Login();
            login.Show();
            Get<TextBox>(login, "txtName").Text = "demo";
            Get<TextBox>(login, "txtPassword").Text = password;
            return Answer(() => Click(login, "btnLogin"));
        }

        protected static mainForm OpenMain()
        {
            // In these tests, an empty message list means the login succeeded.
            Assert.Empty(LogIn());
            var main = new mainForm();
            main.Show();
            // The short pump lets the form finish loading before the test touches it.
            Pump(100);
            return main;
        }

        /// <summary>
        /// 获取 count 个号码
        /// </summary>
        protected static List<string> TakeNumbers(mainForm main, int count)
        {
            Get<TextBox>(main, "txtNum").Text = count.ToString();
            List<string> texts = Answer(() => Click(main, "btnGetPhone"));
            // A request is expected to raise at most one message box.
            Assert.True(texts.Count <= 1);
            return texts;
        }

        /// <summary>
        /// 获取短信直到所有行收到验证码
        /// </summary>
        protected static ListView ReceiveCodes(mainForm main)
        {
            mainForm.Config.TimerSecond = 100;
            Click(main, "btnGetSms");
            ListView list = Get<ListView>(main, "lvMain");
            // Polling reports completion in status label tss4, and every row must then show
            // success.
            WaitFor(() => main.Controls.OfType<StatusStrip>().Single().Items["tss4"].Text == "|短信获取完毕");
            Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.Equal("获取验证码成功", i.SubItems[3].Text));
            return list;
        }

        /// <summary>
        /// 触发每分钟一次的余额刷新，返回状态栏的余额
        /// </summary>
        protected static string RefreshBalance(mainForm main)
        {
            // Calls the private timer handler directly with null arguments instead of waiting for
            // the timer, then reads the balance label tss2.
            typeof(mainForm).GetMethod("timer1_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, null });
            return main.Controls.OfType<StatusStrip>().Single().Items["tss2"].Text;
        }

        /// <summary>
        /// 选中行后在右键菜单中点击 item，等剪切板得到内容
        /// </summary>
        protected static string CopyFromRow(mainForm main, int row, string item)
        {
            // Seeding the clipboard with "-" lets the wait detect when the menu item has replaced
            // it.
            Clipboard.SetText("-");
            Get<ListView>(main, "lvMain").Items[row].Selected = true;
            MenuItem(main, item).PerformClick();
            WaitFor(() => Clipboard.GetText() != "-");
            return Clipboard.GetText();
        }
    }
}
