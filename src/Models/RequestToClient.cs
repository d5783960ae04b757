/*
 * Each unlock or query request exists in two forms with the same payload: one derived from
 * RequestToClient, which adds a RequestId, and one derived from RequestInManager, which adds a
 * DeviceName.
 */
using System.Collections.Generic;
using SyneZo.Core.Models;

namespace SyneZo.Remote.Models;

public class RequestToClient : BaseRequest
{
    /// <summary>
    /// 申请Id
    /// </summary>
    public string? RequestId { get; set; }
}

public class RequestInManager : BaseRequest
{
    /// <summary>
    /// 设备名字，客户端自定义
    /// </summary>
    public string? DeviceName { get; set; }
}

/// <summary>
/// The list is nullable, so a receiver must handle a missing list as well as an empty one.
/// </summary>
public class UnlockToClientRequest : RequestToClient
{
    /// <summary>
    /// 需要解锁的数据
    /// </summary>
    public List<string>? SerialNumberList { get; set; }
}

public class UnlockInManagerRequest : RequestInManager
{
    /// <summary>
    /// 需要解锁的SN列表
    /// </summary>
    public List<string>? SerialNumberList { get; set; }
}

public class QueryTestDataToClientRequest : RequestToClient
{
    /// <summary>
    /// 查询的SN
    /// </summary>
    public string? SerialNumber { get; set; }
}

public class QueryTestDataInManagerRequest : RequestInManager
{
    /// <summary>
    /// 查询的SN
    /// </summary>
    public string? SerialNumber { get; set; }
}
