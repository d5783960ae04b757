/*
 * Response model whose single payload is test data as a JSON string.
 */
using SyneZo.Core.Models;

namespace SyneZo.Remote.Models;

public class QueryTestDataToManagerResponse : RemoteBaseResponse
{
    /// <summary>
    /// 查询到的数据
    /// </summary>
    public string? TestDataJson { get; set; }
}
