using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace FENLEVIA.UserClient
{
    public partial class Login : Form
    {
        //记住的账号密码
        private AttributeControlMap map = new AttributeControlMap();

        public Login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 填入上次登陆的账号
        /// </summary>
        private void Login_Load(object sender, EventArgs e)
        {
            this.txtName.Text = this.map.UserName;
            this.txtPassword.Text = this.map.Password;
        }

        /// <summary>
        /// 登陆
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string result = HttpHelper.Post(ServerList.LoginIn, string.Format("name={0}&password={1}", this.txtName.Text.Trim(), this.txtPassword.Text));
            if (result.IndexOf("token") > -1)
            {
                mainForm.UserInfo = JsonConvert.DeserializeObject<UserModel>(result);
                this.map.UserName = this.txtName.Text.Trim();
                this.map.Password = this.txtPassword.Text;
                this.map.Save();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(result);
            }
        }
    }
}
