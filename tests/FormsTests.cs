using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace FENLEVIA.UserClient.Tests
{
    public class FormsTests : UiTest
    {
        [Fact]
        public void Start_LogsInThroughLogin_AndOpensTheMainWindowWithFavouritesAndBalance()
        {
            string[] projects = null;
            string status = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form login = Application.OpenForms.OfType<Login>().FirstOrDefault(f => f.Visible);
                mainForm main = Application.OpenForms.OfType<mainForm>().FirstOrDefault(f => f.Visible);
                if (login != null && login.Enabled)
                {
                    Get<TextBox>(login, "txtName").Text = "demo";
                    Get<TextBox>(login, "txtPassword").Text = "demo123";
                    Click(login, "btnLogin");
                }
                else if (main != null)
                {
                    projects = Get<ComboBox>(main, "cboCategory").Items.Cast<ResponseCategory>().Select(c => c.Name).ToArray();
                    status = string.Join("", main.Controls.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text));
                    main.Close();
                }
            };
            timer.Start();
            typeof(Login).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();
            Assert.Equal(new[] { "Alpha", "Beta" }, projects);
            Assert.StartsWith("已登陆|余额：20.00|最多同时获取号码数：3", status);
        }

        [Fact]
        public void Login_RefusesAWrongPassword_AndRemembersTheAccountAfterSuccess()
        {
            var map = new AttributeControlMap { UserName = "", Password = "" };
            map.Save();
            mainForm.UserInfo = null;
            Assert.Equal(new[] { "用户名或密码错误" }, LogIn("wrong"));
            Assert.Null(mainForm.UserInfo);
            Assert.Empty(LogIn());
            Assert.Matches("^[0-9a-f]{32}$", mainForm.UserInfo.Token);
            var next = new Login();
            next.Show();
            Assert.Equal("demo", Get<TextBox>(next, "txtName").Text);
            Assert.Equal("demo123", Get<TextBox>(next, "txtPassword").Text);
        }

        [Fact]
        public void LoginAgain_FromTheMenu_ReplacesTheToken()
        {
            mainForm main = OpenMain();
            string old = mainForm.UserInfo.Token;
            Login login = OpenFromMenu<Login>(main, "登陆ToolStripMenuItem");
            Assert.Same(main, login.Owner);
            Answer(() => Click(login, "btnLogin"));
            Assert.NotEqual(old, mainForm.UserInfo.Token);
            Assert.Empty(TakeNumbers(main, 1));
        }

        [Fact]
        public void TopUp_AcceptsAnAddedCardOnce()
        {
            mainForm main = OpenMain();
            this.Server.AddCard("CARD-1", 10m);
            TopUp topUp = OpenFromMenu<TopUp>(main, "充值ToolStripMenuItem");
            Get<TextBox>(topUp, "txtCard").Text = "CARD-1";
            Assert.Equal(new[] { "充值成功" }, Answer(() => Click(topUp, "btnTopUp")));
            Assert.Equal("|余额：30.00", RefreshBalance(main));
            Assert.Equal(new[] { "充值失败，请检查卡密" }, Answer(() => Click(topUp, "btnTopUp")));
        }

        [Fact]
        public void Settings_ShowAndSaveTheConfig_AndExtractTheCodeBeforeTheKeyword()
        {
            mainForm main = OpenMain();
            TakeNumbers(main, 1);
            string sms = ReceiveCodes(main).Items[0].SubItems[2].Text;
            mainForm.Config.TimerSecond = 5000;
            Set set = OpenFromMenu<Set>(main, "设置ToolStripMenuItem");
            Assert.Equal(5, Get<NumericUpDown>(set, "numTimer").Value);
            Assert.Equal(120, Get<NumericUpDown>(set, "numLast").Value);
            Get<CheckBox>(set, "chkDraw").Checked = true;
            Get<TextBox>(set, "txtKeyword").Text = "，";
            Get<RadioButton>(set, "rdoFront").Checked = true;
            Get<NumericUpDown>(set, "numTimer").Value = 2;
            Click(set, "btnSave");
            Assert.Equal(2000, mainForm.Config.TimerSecond);
            Assert.Equal(Regex.Match(sms, @"\d{6}").Value, CopyFromRow(main, 0, "CopySms"));
        }
    }
}
