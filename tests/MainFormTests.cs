using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace FENLEVIA.UserClient.Tests
{
    public class MainFormTests : UiTest
    {
        /// <summary>
        /// Returns the Name of each ResponseCategory item in the project combo box, in list order.
        /// </summary>
        private static string[] Projects(mainForm main)
        {
            return Get<ComboBox>(main, "cboCategory").Items.Cast<ResponseCategory>().Select(c => c.Name).ToArray();
        }

        /// <summary>
        /// Returns the number column of every list row, so its length is the row count.
        /// </summary>
        private static string[] Numbers(mainForm main)
        {
            return Get<ListView>(main, "lvMain").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        [Fact]
        public void Search_ListsProjectsContainingKey_AfterAFailedFirstLoad_AndAsksForAnEmptyKey()
        {
            Assert.Empty(LogIn());
            // Replacing the token after a good login makes the main form's first load fail. The
            // form is built and shown inside Answer, so the box raised during construction or Show
            // is captured and closed.
            mainForm.UserInfo.Token = "expired";
            mainForm main = null;
            Assert.Equal(new[] { "token无效，请重新登陆" }, Answer(() => { main = new mainForm(); main.Show(); }));
            // Logging in again gives the same open form a valid token. The search for "alpha" is
            // then expected to list both projects whose names contain it, "Alpha" and "Alphabet".
            Assert.Empty(LogIn());
            Get<TextBox>(main, "txtKey").Text = "alpha";
            Click(main, "btnSearch");
            Assert.Equal(new[] { "Alpha", "Alphabet" }, Projects(main));
            // A key of only a space is refused like an empty one.
            Get<TextBox>(main, "txtKey").Text = " ";
            Assert.Equal(new[] { "请输入要搜索的关键字" }, Answer(() => Click(main, "btnSearch")));
        }

        [Fact]
        public void PickProject_ShowsPriceAndFlag()
        {
            mainForm main = OpenMain();
            // Selecting index 1, the second project, is expected to fill the price box with a
            // two-decimal price and the memo box with that project's flag.
            Get<ComboBox>(main, "cboCategory").SelectedIndex = 1;
            Assert.Equal("项目单价 : 1.50", Get<TextBox>(main, "txtPrice").Text);
            Assert.Equal("LX", Get<RichTextBox>(main, "rtbMemo").Text);
        }

        [Fact]
        public void TakeNumbers_AddsRows_UntilTheAccountsMaximum()
        {
            mainForm main = OpenMain();
            // An empty count is refused with a message before any number is taken.
            Get<TextBox>(main, "txtNum").Text = "";
            Assert.Equal(new[] { "请输入获取数量" }, Answer(() => Click(main, "btnGetPhone")));
            Assert.Empty(TakeNumbers(main, 2));
            // Every row's number is expected to be exactly eleven digits, and a fresh row's status
            // column shows the waiting state.
            Assert.All(Get<ListView>(main, "lvMain").Items.Cast<ListViewItem>(), i => Assert.Matches(@"^\d{11}$", i.SubItems[1].Text));
            Assert.Equal("获取短信中", Get<ListView>(main, "lvMain").Items[1].SubItems[3].Text);
            Assert.Equal(new[] { "已获取最大号码数" }, TakeNumbers(main, 2));
            Assert.Single(Numbers(main));
            // The server restarts with a limit of 9, so the limit no longer stops the request. A
            // new login and main form then run against the new server.
            this.StartServer(json => json.Replace("\"usedMax\": 3", "\"usedMax\": 9"));
            main = OpenMain();
            // Asking for 6 is expected to give only 5 rows and the no-numbers message, because the
            // pool runs out before the count is reached.
            Assert.Equal(new[] { "暂时无此业务的号码，请获取其他业务或稍后再试" }, TakeNumbers(main, 6));
            Assert.Equal(5, Numbers(main).Length);
        }

        [Fact]
        public void ReceiveCodes_FillsEveryRow_AndBalanceRefreshShowsThePriceTaken()
        {
            mainForm main = OpenMain();
            TakeNumbers(main, 2);
            ListView list = ReceiveCodes(main);
            // Each received SMS is expected to name the project Alpha and carry a six-digit code.
            Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.Matches(@"^【Alpha】验证码\d{6}，5分钟内有效$", i.SubItems[2].Text));
            Assert.Equal("|余额：18.00", RefreshBalance(main));
            TakeNumbers(main, 1);
            // Logs the same account in directly through the API, outside the client. The final
            // assertion expects the client's old token to be refused after this.
            new System.Net.WebClient().UploadString("http://localhost:8090/DevApi/loginIn", "name=demo&password=demo123");
            mainForm.Config.LastSecond = 300;
            Click(main, "btnGetSms");
            // The completion text appears even when a row fails, so it marks the end of polling
            // either way.
            WaitFor(() => main.Controls.OfType<StatusStrip>().Single().Items["tss4"].Text == "|短信获取完毕");
            // On the first row the SMS column stays empty and the status column carries the
            // failure text.
            Assert.Equal(new[] { "", "获取验证码失败：token无效，请重新登陆" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(i => i.Text));
        }

        [Fact]
        public void ReleaseAll_ClearsTheList_AndFreesTheNumbers()
        {
            mainForm main = OpenMain();
            TakeNumbers(main, 3);
            // Yes answers both the confirmation and the notice that follows it.
            Assert.Equal(new[] { "确定要释放所有号码?", "已释放所有号码" }, Answer(() => Click(main, "btnCancel"), DialogResult.Yes));
            Assert.Empty(Numbers(main));
            // Taking 3 again brings no limit message, so released numbers no longer count toward
            // usedMax.
            Assert.Empty(TakeNumbers(main, 3));
        }

        [Fact]
        public void Blacklist_ByButtonAndMenu_RemovesTheRow_AndTheNumberIsNotHandedOutAgain()
        {
            mainForm main = OpenMain();
            // Blacklisting with no row selected only shows a prompt.
            Assert.Equal(new[] { "请选中行" }, Answer(() => Click(main, "btnAddBlack")));
            TakeNumbers(main, 1);
            string first = Numbers(main).Single();
            Get<ListView>(main, "lvMain").Items[0].Selected = true;
            Assert.Equal(new[] { "已加入黑名单" }, Answer(() => Click(main, "btnAddBlack")));
            Assert.Empty(Numbers(main));
            TakeNumbers(main, 1);
            string second = Numbers(main).Single();
            Get<ListView>(main, "lvMain").Items[0].Selected = true;
            // This is the context-menu route to the same action. Its message is answered but not
            // checked.
            Answer(() => MenuItem(main, "AddBlackPhone").PerformClick());
            TakeNumbers(main, 1);
            // The third number must differ from both blacklisted ones.
            Assert.DoesNotContain(Numbers(main).Single(), new[] { first, second });
            TakeNumbers(main, 2);
            mainForm.Config.TimerSecond = 300;
            Click(main, "btnGetSms");
            // Waiting for row 1's first automatic attempt ensures polling is running when row 0 is
            // blacklisted. The remaining single row must still finish with success.
            WaitFor(() => Get<ListView>(main, "lvMain").Items[1].SubItems[3].Text == "第1次自动获取验证码");
            Get<ListView>(main, "lvMain").Items[0].Selected = true;
            Answer(() => Click(main, "btnAddBlack"));
            WaitFor(() => main.Controls.OfType<StatusStrip>().Single().Items["tss4"].Text == "|短信获取完毕");
            Assert.Equal("获取验证码成功", Get<ListView>(main, "lvMain").Items.Cast<ListViewItem>().Single().SubItems[3].Text);
            // A search the test expects to match no project leaves the rows in place. Blacklisting
            // a selected row then asks for a project instead.
            Get<TextBox>(main, "txtKey").Text = "zzz";
            Click(main, "btnSearch");
            Get<ListView>(main, "lvMain").Items[0].Selected = true;
            Assert.Equal(new[] { "请选择要添加黑名单的项目" }, Answer(() => Click(main, "btnAddBlack")));
        }

        [Fact]
        public void Copy_PutsTheNumberOrTheSmsOnTheClipboard()
        {
            mainForm main = OpenMain();
            TakeNumbers(main, 1);
            ListView list = ReceiveCodes(main);
            Assert.Equal(list.Items[0].SubItems[1].Text, CopyFromRow(main, 0, "CopyPhone"));
            Assert.Equal(list.Items[0].SubItems[2].Text, CopyFromRow(main, 0, "CopySms"));
        }

        [Fact]
        public void CopyCode_WithTheCodeAfterTheKeyword_CopiesTheCode()
        {
            mainForm main = OpenMain();
            TakeNumbers(main, 1);
            ListView list = ReceiveCodes(main);
            // With these settings, CopySms is expected to copy only the six-digit code from the
            // SMS rather than the whole text.
            mainForm.Config.IsDraw = true;
            mainForm.Config.Keyword = "验证码";
            mainForm.Config.Flag = false;
            Assert.Equal(Regex.Match(list.Items[0].SubItems[2].Text, @"\d{6}").Value, CopyFromRow(main, 0, "CopySms"));
        }

        [Fact]
        public void SelectRow_ShowsNumberAndSmsInTheSidePanel()
        {
            mainForm main = OpenMain();
            TakeNumbers(main, 1);
            ListView list = ReceiveCodes(main);
            list.Items[0].Selected = true;
            // Selecting a row reuses the price box and the memo box to show that row's number and
            // SMS.
            Assert.Equal(list.Items[0].SubItems[1].Text, Get<TextBox>(main, "txtPrice").Text);
            Assert.Equal(list.Items[0].SubItems[2].Text, Get<RichTextBox>(main, "rtbMemo").Text);
        }

        [Fact]
        public void CheckForUpdate_WithTheSameVersion_SaysUpToDate()
        {
            mainForm main = OpenMain();
            Assert.Equal(new[] { "程序已经是最新版本!" }, Answer(() => MenuItem(main, "检查更新ToolStripMenuItem").PerformClick()));
        }

        [Fact]
        public void CheckForUpdate_WithANewerVersion_OpensTheDownloadAndExits()
        {
            // Raising the server's version above the client's makes the update check find a newer
            // release.
            this.StartServer(json => json.Replace("\"version\": \"1.2\"", "\"version\": \"1.3\""));
            string opened = FakeBrowser();
            mainForm main = OpenMain();
            Assert.Equal(new[] { "程序有新版本,请更新!" }, Answer(() => MenuItem(main, "检查更新ToolStripMenuItem").PerformClick()));
            WaitFor(() => File.Exists(opened));
            // The fake browser receives the download address, and the main form is no longer
            // visible afterwards.
            Assert.Equal(new[] { "http://localhost:8090/upgrade/YMClient.zip" }, File.ReadAllLines(opened));
            Assert.False(main.Visible);
        }

        [Fact]
        public void WebPages_OpenInTheBrowser()
        {
            string opened = FakeBrowser();
            mainForm main = OpenMain();
            // The three pages open through separate launcher processes whose lines can land in any
            // order, so the check below sorts them.
            foreach (string item in new[] { "进入官网ToolStripMenuItem", "注册ToolStripMenuItem", "软件专区ToolStripMenuItem" }) MenuItem(main, item).PerformClick();
            WaitFor(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 3);
            Assert.Equal(new[] { "http://localhost:8090", "http://localhost:8090/Login.html", "http://localhost:8090/Soft.html" }, File.ReadAllLines(opened).OrderBy(l => l));
        }

        [Fact]
        public void Exit_EndsTheProgram()
        {
            mainForm main = OpenMain();
            MenuItem(main, "退出ToolStripMenuItem").PerformClick();
            // Pumping lets the exit take effect before visibility is checked.
            Pump(100);
            Assert.False(main.Visible);
        }

        [Fact]
        public void KeepOnTop_TogglesCheckMarkAndTopMost()
        {
            mainForm main = OpenMain();
            // The cast is needed to read Checked, since MenuItem returns a plain ToolStripItem.
            var item = (ToolStripMenuItem)MenuItem(main, "置顶ToolStripMenuItem");
            item.PerformClick();
            Assert.True(item.Checked && main.TopMost);
            item.PerformClick();
            Assert.False(item.Checked || main.TopMost);
        }
    }
}
