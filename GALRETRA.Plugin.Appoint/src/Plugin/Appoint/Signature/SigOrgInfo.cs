/*
 * Organisation or person details for user creation; userType defaults to 1, personal.
 */
namespace GALRETRA.Plugin.Appoint.Signature
{
    public class SigOrgInfo
    {
        public string orgName { get; set; }
        public string orgCode { get; set; }
        /// <summary>
        /// 10:企业 1:个人
        /// </summary>
        public int userType { get; set; } = 1;
    }
}
