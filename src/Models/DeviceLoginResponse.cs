using SyneZo.Core.Models;

namespace SyneZo.Remote.Models {
    /// <summary>
    /// 瀏覽器登入請求回應
    /// </summary>
    public class DeviceLoginResponse : BaseResponse {
        /// <summary>
        /// 登入結果。
        /// - true：登入成功。
        /// - false：登入失敗，可透過 ErrInfo 獲取詳細錯誤資訊。
        /// </summary>
        public bool LoginResult { get; set; }
        /// <summary>
        /// 登入失敗時的錯誤資訊。
        /// - 當 LoginResult 為 false 時，此欄位包含錯誤原因說明。
        /// - 若登入成功，則為 null。
        /// </summary>
        public string? ErrInfo { get; set; }
    }
}
