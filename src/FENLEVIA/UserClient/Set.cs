using System;
using System.Windows.Forms;

namespace FENLEVIA.UserClient
{
    public partial class Set : Form
    {
        public Set()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示当前设置
        /// </summary>
        private void Set_Load(object sender, EventArgs e)
        {
            this.chkDraw.Checked = mainForm.Config.IsDraw;
            this.txtKeyword.Text = mainForm.Config.Keyword;
            this.rdoFront.Checked = mainForm.Config.Flag;
            this.rdoBack.Checked = !mainForm.Config.Flag;
            this.numTimer.Value = mainForm.Config.TimerSecond / 1000;
            this.numLast.Value = mainForm.Config.LastSecond / 1000;
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            mainForm.Config.IsDraw = this.chkDraw.Checked;
            mainForm.Config.Keyword = this.txtKeyword.Text.Trim();
            mainForm.Config.Flag = this.rdoFront.Checked;//true=前,false=后
            mainForm.Config.TimerSecond = (int)this.numTimer.Value * 1000;
            mainForm.Config.LastSecond = (int)this.numLast.Value * 1000;
            this.Close();
        }
    }
}
