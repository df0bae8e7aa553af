/*
 * Selects the web page to open, the login page (0) or the market page (1).
 */
using System.ComponentModel;
namespace GALRETRA.UI.Structs.APIStructs
{
    /// <summary>
    /// 网页访问的方式（已登录情况，登录前不可访问WebMarket方式）
    /// </summary>
    public enum WebType:int
    {
        [Description("登录地址")]
        Login=0,
        [Description("行情地址")]
        Market=1,
    }
}
