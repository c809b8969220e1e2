/*
 * Holds the client's data shapes: a persisted settings class for the user name and password, plain
 * property bags for a category entry and the logged-in account, and a set of option switches and
 * timings. No class here validates or computes anything. Each property reads and writes its
 * backing field or settings entry directly, so the code that fills them decides every range and
 * default.
 */
using System.Configuration;

namespace FENLEVIA.UserClient
{
    /// <summary>
    /// Values go through the ApplicationSettingsBase indexer as user-scoped settings, so they are
    /// persisted per user only when Save is called on an instance. The string keys must match the
    /// property names exactly for the settings lookup to find them.
    /// </summary>
    public class AttributeControlMap : ApplicationSettingsBase
    {
        [UserScopedSetting()]
        public string UserName
        {
            get { return (string)this["UserName"]; }
            set { this["UserName"] = value; }
        }
        [UserScopedSetting()]
        public string Password
        {
            get { return (string)this["Password"]; }
            set { this["Password"] = value; }
        }
    }

    /// <summary>
    /// Mirrors one entry of the category list. Price is decimal so amounts keep exact fractional
    /// values. Flag holds a short code string rather than an enum, so codes beyond the documented
    /// ones pass through unchanged.
    /// </summary>
    public class ResponseCategory
    {
        private int categoryId;
        /// <summary>
        /// 项目分类编号
        /// </summary>
        public int CategoryID
        {
            get { return categoryId; }
            set { categoryId = value; }
        }

        private string cName;
        /// <summary>
        /// 项目分类名字
        /// </summary>
        public string Name
        {
            get { return cName; }
            set { cName = value; }
        }

        private string keyword;
        /// <summary>
        /// 项目关键词
        /// </summary>
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }

        private string flag;
        /// <summary>
        /// 项目类别 ,PT-普通，LX-连续,QP-全屏
        /// </summary>
        public string Flag
        {
            get { return flag; }
            set { flag = value; }
        }

        private decimal price;
        /// <summary>
        /// 项目价格
        /// </summary>
        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }
        private bool isCollect;
        /// <summary>
        /// 是否收藏
        /// </summary>
        public bool IsCollect
        {
            get { return isCollect; }
            set { isCollect = value; }
        }
    }
    /// <summary>
    /// Describes the logged-in account. InCome is kept as a string while Balance is a decimal, so
    /// any arithmetic that combines the two needs an explicit parse of InCome first.
    /// </summary>
    public class UserModel
    {
        private string uID;
        /// <summary>
        /// 用户编号
        /// </summary>
        public string Uid
        {
            get { return uID; }
            set { uID = value; }
        }

        private string incomeAmount;
        /// <summary>
        /// 用户收入
        /// </summary>
        public string InCome
        {
            get { return incomeAmount; }
            set { incomeAmount = value; }
        }
        private decimal balance;
        /// <summary>
        /// 用户余额
        /// </summary>
        public decimal Balance
        {
            get { return balance; }
            set { balance = value; }
        }
        private string token;
        /// <summary>
        /// 登录票据
        /// </summary>
        public string Token
        {
            get { return token; }
            set { token = value; }
        }

        private int usedMax;
        /// <summary>
        /// 最大使用量
        /// </summary>
        public int UsedMax
        {
            get { return usedMax; }
            set { usedMax = value; }
        }
    }
    /// <summary>
    /// Groups the client's behaviour switches and timings. Every field starts at its type default
    /// (false, 0 or null) until set, so a newly built instance has every switch off and both
    /// timings at zero.
    /// </summary>
    public class UserConfig
    {
        private bool isCopyPhone;
        private bool isCopySms;
        private bool isGetSms;
        private bool isReGetSms;
        private int timerSecond;
        private int lastSecond;
        private bool isDraw;
        private string keyword;
        private bool flag;
        private int length;
        public bool IsCopyPhone
        {
            get { return isCopyPhone; }
            set { isCopyPhone = value; }
        }

        public bool IsCopySms
        {
            get { return isCopySms; }
            set { isCopySms = value; }
        }

        public bool IsGetSms
        {
            get { return isGetSms; }
            set { isGetSms = value; }
        }

        public bool IsReGetSms
        {
            get { return isReGetSms; }
            set { isReGetSms = value; }
        }

        /// <summary>
        /// Neither TimerSecond nor LastSecond is bounded or related to the other here. Negative or
        /// zero values are stored as given, and any limit is left to the caller.
        /// </summary>
        public int TimerSecond
        {
            get { return timerSecond; }
            set { timerSecond = value; }
        }

        public int LastSecond
        {
            get { return lastSecond; }
            set { lastSecond = value; }
        }

        public bool IsDraw
        {
            get { return isDraw; }
            set { isDraw = value; }
        }

        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }

        public bool Flag
        {
            get { return flag; }
            set { flag = value; }
        }
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
    }
}
