using System;
using System.Windows.Forms;

namespace FENLEVIA.UserClient
{
    public partial class TopUp : Form
    {
        public TopUp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 卡密充值
        /// </summary>
        private void btnTopUp_Click(object sender, EventArgs e)
        {
            string response = HttpHelper.Post(ServerList.TopUp, string.Format("uid={0}&token={1}&card={2}", mainForm.UserInfo.Uid, mainForm.UserInfo.Token, this.txtCard.Text.Trim()));
            if (response.Contains("true"))
            {
                MessageBox.Show("充值成功");
            }
            else
            {
                MessageBox.Show("充值失败，请检查卡密");
            }
        }
    }
}
