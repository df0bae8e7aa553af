/*
 * Request body that posts organisation details to the user-creation path.
 */
namespace GALRETRA.Plugin.Appoint.Signature
{
    public class CreateOrgUser : RequestBase
    {
        public CreateOrgUser()
        {
            this.Url = "/esp/user/create";

        }

        public SigOrgInfo user { get; set; }
    }
}
