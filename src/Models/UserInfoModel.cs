/*
 * Holds a user's account, name, password and activation flag as settable properties.
 */
namespace SyneZo.Remote.Models
{
    public class UserInfoModel
    {
        public string UserAccount { get; set; }
        public string UserName { get; set; }
        public string UserPwd { get; set; }
        public bool UserActivate { get; set; }

    }
}
