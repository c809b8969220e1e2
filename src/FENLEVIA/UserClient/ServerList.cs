/*
 * Builds the server endpoint addresses from the configured host so that request code can post to a
 * fixed path under that host. None of the addresses carry parameters.
 */
namespace FENLEVIA.UserClient
{
    public class ServerList
    {
        /// <summary>
        /// Instances hold nothing, because every member is static and callers read the fields
        /// through the type name.
        /// </summary>
        public ServerList() { }
        //租用登陆
        public static readonly string LoginIn = string.Format("http://{0}/DevApi/loginIn", FENLEVIA.UserClient.Properties.Settings.Default.Url);
        //租用取号
        public static readonly string GetPhone = string.Format("http://{0}/DevApi/getMobilenum", FENLEVIA.UserClient.Properties.Settings.Default.Url);
        //取回验证码
        public static readonly string GetMessage = string.Format("http://{0}/DevApi/getVcodeAndReleaseMobile", FENLEVIA.UserClient.Properties.Settings.Default.Url);
        //获取分类列表
        public static readonly string GetCategory = string.Format("http://{0}/DevApi/GetCategoryList", FENLEVIA.UserClient.Properties.Settings.Default.Url);
        //充值卡密
        public static readonly string TopUp = string.Format("http://{0}/DevApi/TopUp", FENLEVIA.UserClient.Properties.Settings.Default.Url);
        //获取收入
        public static readonly string GetIncome = string.Format("http://{0}/DevApi/GetIncome", FENLEVIA.UserClient.Properties.Settings.Default.Url);
        //释放号码
        public static readonly string CancelPhone = string.Format("http://{0}/DevApi/cancelSMSRecvAll", FENLEVIA.UserClient.Properties.Settings.Default.Url);
        //拉入黑名单
        public static readonly string AddBlack = string.Format("http://{0}/DevApi/addIgnoreList", FENLEVIA.UserClient.Properties.Settings.Default.Url);
    }
}
