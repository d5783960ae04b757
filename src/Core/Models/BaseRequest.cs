namespace SyneZo.Core.Models
{
    /// <summary>
    /// 请求基类
    /// </summary>
    public class BaseRequest
    {
    }
}
