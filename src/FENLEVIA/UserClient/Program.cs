using System;
using System.Windows.Forms;

namespace FENLEVIA.UserClient
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。先登陆，登陆成功后打开主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (new Login().ShowDialog() == DialogResult.OK)
            {
                Application.Run(new mainForm());
            }
        }
    }
}
