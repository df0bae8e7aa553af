using System.Linq;
using Xunit;

namespace GALRETRA.Tests.Net
{
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Structs.APIStructs;
    using GALRETRA.UI.Utility;

    /// <summary>
    /// 自定义条件's records, through HttpChannel on the fixture's logged-in UIClient.
    /// </summary>
    public partial class NetTests
    {
        /// <summary>
        /// 自定义条件's modify goes out as an add keyed by the condition's ID, which replaces it.
        /// </summary>
        [Fact]
        public void ModifiedConditionReplacesItsCondition()
        {
            Watch<RskCustomizeCondition>(replies =>
            {
                var condition = new RskCustomizeCondition { RuleConditionName = "net condition", UserID = LoginInfo.UserName };
                HttpChannel.AddRskCustomizeCondition(condition);
                WaitFor(replies, r => r.DataOp == DataOp.ADD && r.Data.Single() == condition);

                var modified = condition.DeepCloneJson();
                modified.RuleConditionName = "net condition modified";
                HttpChannel.UpdateRskCustomizeCondition(modified);
                WaitFor(replies, r => r.DataOp == DataOp.ADD && r.Data.Single() == modified);

                HttpChannel.GetRskCustomizeCondition(false);
                var conditions = WaitFor(replies, r => r.DataOp == DataOp.QUYF).Data.Where(c => c.ConditionID == condition.ConditionID);
                Assert.Equal("net condition modified", Assert.Single(conditions).RuleConditionName);
            });
        }
    }
}
