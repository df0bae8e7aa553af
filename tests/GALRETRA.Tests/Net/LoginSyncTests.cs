using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GALRETRA.Tests.Net
{
    using com.dalbevan.galretra.api.Socket;
    using com.galretra.api.managing;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;

    /// <summary>
    /// The requests of the login's permission step (AppController.SyncUserPermission) for the
    /// fixture's trade user, answered from the stand-in's starting records.
    /// </summary>
    public partial class NetTests
    {
        /// <summary>
        /// CsrUser derives from the CSS BaseViewModel (see NetFixture), so UIClient cannot decode the
        /// user reply under Mono: it is read as it arrives on UIClient's connection.
        /// </summary>
        [Fact]
        public void LoginPermissionStepGetsTheUserItsCustomerAndItsPermissions()
        {
            var users = new ConcurrentQueue<JsonMessage>();
            EventHandler<JsonMessage> onJson = (sender, msg) =>
            {
                if (msg.MessageName == "CsrUser_QUYF")
                {
                    users.Enqueue(msg);
                }
            };
            fixture.Client.Connection.OnJsonMessageArrived += onJson;
            try
            {
                HttpChannel.GetCsrUser(LoginInfo.UserName, "HttpChannel");
                Assert.True(SpinWait.SpinUntil(() => users.Any(), Wait));
            }
            finally
            {
                fixture.Client.Connection.OnJsonMessageArrived -= onJson;
            }
            // HttpChannel.OnCsrUser takes the logged-in user from the answer and asks for its
            // customer; OnCsrCustomer lets the login go on when that is found.
            int customerID = (int)JObject.Parse(users.First().Content)["content"].Single(u => (int)u["UserID"] == 1001)["CustomerID"];
            Watch<CsrCustomer>(replies =>
            {
                HttpChannel.GetCsrCustomer(customerID, "HttpChannel", true);
                Assert.Contains(WaitFor(replies, r => r.Source == "HttpChannel").Data, c => c.CustomerID == customerID);
            });
            // AppController's handler takes the menus and the trade units from the one permission.
            Watch<UserPermission>(replies =>
            {
                HttpChannel.GetUserPermission(fixture.Client);
                var permission = WaitFor(replies, r => r.JsonMsgNames == JsonMsgNames.UserPermission).Data.Single();
                Assert.Contains(0, permission.MenuPermissions);
                Assert.Contains(Permission.Trade, permission.AccountPermission[5001]);
            });
        }

        /// <summary>
        /// The sample users log in with the default password, which the main window has them
        /// change at once (ModifyPassword); the server keeps the new one for the next login.
        /// </summary>
        [Fact]
        public void ChangedPasswordIsTheOneTheNextLoginTakes()
        {
            Watch<UserInfo>(replies =>
            {
                HttpChannel.ModifyUserPwd(LoginInfo.UserName, "Abc@12345", "");
                // ModifyPasswordViewModel.OnUserInfo takes the new password from the UserInfo that
                // comes back.
                Assert.Equal("Abc@12345", WaitFor(replies, r => r.JsonMsgNames == JsonMsgNames.UserPwdModify).Data.Single().ReadNewPassword);
            });
            var next = new ManagingConnection();
            next.Register(new GALRETRA.Tests.Managing.ManagingConnectionTests.Spi());
            var login = GALRETRA.Tests.Managing.TradingServerSession.LoginRequest(fixture.ManagingPort);
            login.Password = "Abc@12345";
            next.Login(login);
            Assert.True(next.IsLogin);
            next.Logout();
        }
    }
}
