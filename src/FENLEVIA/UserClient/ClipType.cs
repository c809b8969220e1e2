namespace FENLEVIA.UserClient
{
    /// <summary>
    /// 复制到剪切板的内容类别
    /// </summary>
    public enum ClipType
    {
        Phone,
        Sms
    }
}
