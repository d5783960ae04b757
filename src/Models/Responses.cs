/*
 * Two response types extend the core base response, each adding the same device name and request
 * identifier string properties.
 */
namespace SyneZo.Remote.Models
{
    public class ResponseInClient : SyneZo.Core.Models.BaseResponse
    {
        public string DeviceName { get; set; }
        public string RequestId { get; set; }
    }
    public class ResponseToManager : SyneZo.Core.Models.BaseResponse
    {
        public string DeviceName { get; set; }
        public string RequestId { get; set; }
    }
}
