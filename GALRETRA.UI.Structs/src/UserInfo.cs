using Chloe.Annotations;
using Newtonsoft.Json;

namespace GALRETRA.UI.Structs
{
    /// <summary> 用户资料 </summary>
    public class UserInfo
    {
        /// <summary> 修改用户 </summary>
        public string NewPassword { get; set; }
        /// <summary>
        /// Excluded from JSON so it is never sent; only NewPassword is serialized.
        /// </summary>
        [JsonIgnore]
        /// <summary> 读取用户新口令 </summary>
        public string ReadNewPassword { get; set; }

        /// <summary> 用户ID </summary>
        public int UserID { get; set; }
    }
}
