/*
 * Request body with user details, sent to the same user-creation path.
 */
namespace GALRETRA.Plugin.Appoint.Signature
{
    public class CreateUserUser : RequestBase
    {
        public CreateUserUser()
        {
            this.Url = "/esp/user/create";
        }

        public SigOrgInfo user { get; set; }
    }
}
