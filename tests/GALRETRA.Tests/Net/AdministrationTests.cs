using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GALRETRA.Tests.Net
{
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Structs.APIStructs;

    /// <summary>
    /// The administration screens' deletes by filter and uploads without a key, through
    /// HttpChannel on the fixture's logged-in UIClient.
    /// </summary>
    public partial class NetTests
    {
        /// <summary>
        /// The program's records carry enum fields by name (App.OnStartup gives Newtonsoft a
        /// StringEnumConverter, which the tests cannot set for the whole process); the set is
        /// added as UploadRskSymbolSet's JSON would then be.
        /// </summary>
        [Fact]
        public void SymbolSetIsDeletedByTheFilterNamingItsSetType()
        {
            var set = new RskSymbolSet { RuleID = 71, MdSymbol = "600000", SetType = RuleSetType.White, CustomerID = 1 };
            var byName = JsonSerializer.Create(new JsonSerializerSettings { Converters = { new StringEnumConverter() } });
            fixture.Client.SendJsonRequest("RskSymbolSet_ADD", new JsonReqMsg<JObject>(DataOp.ADD, 0, JObject.FromObject(set, byName)) { OpPrimaryKey = "71" });
            Watch<RskSymbolSet>(replies =>
            {
                HttpChannel.DeleteRskSymbolSet(set);
                Assert.Equal(ResultFlag.OK, WaitFor(replies, r => r.DataOp == DataOp.DEL).Flag);
            });
        }

        /// <summary>
        /// DataCoach loads the risk types with GetRskTypeByEnable, whose filter names the
        /// server's enabled column that the client's RskType doesn't carry.
        /// </summary>
        [Fact]
        public void AddedRiskTypeIsAmongTheEnabledTypes()
        {
            Watch<RskType>(replies =>
            {
                HttpChannel.AddRskType(new RskType { TypeCode = "NT", TypeName = "net test" });
                Assert.Equal(ResultFlag.OK, WaitFor(replies, r => r.DataOp == DataOp.ADD).Flag);

                HttpChannel.GetRskTypeByEnable("NetTests.RskType");
                Assert.Contains(WaitFor(replies, r => r.Source == "NetTests.RskType").Data, t => t.TypeCode == "NT");
            });
        }

        [Fact]
        public void OptionTypeUploadReplacesTheTypeOfItsCode()
        {
            Watch<EX_OptionType>(replies =>
            {
                HttpChannel.AddOPtionType(new EX_OptionType { OptionTypeCode = OptionTypeCode.PUT, OptionTypeName = "put" });
                HttpChannel.UploadOptionType(new EX_OptionType { OptionTypeCode = OptionTypeCode.PUT, OptionTypeName = "put option" });
                Assert.Equal(ResultFlag.OK, WaitFor(replies, r => r.DataOp == DataOp.UPDF).Flag);

                HttpChannel.GetOptionType("NetTests.OptionType");
                Assert.Equal("put option", WaitFor(replies, r => r.Source == "NetTests.OptionType").Data.Single(t => t.OptionTypeCode == OptionTypeCode.PUT).OptionTypeName);
            });
        }

        [Fact]
        public void UploadedSysConfigIsQueried()
        {
            Watch<SysConfig>(replies =>
            {
                HttpChannel.UploadSysConfig(new SysConfig { Env = "TEST", Version = "1.0" });
                Assert.Equal(ResultFlag.OK, WaitFor(replies, r => r.DataOp == DataOp.UPDP).Flag);

                HttpChannel.GetSysConfig("NetTests.SysConfig");
                var config = WaitFor(replies, r => r.Source == "NetTests.SysConfig").Data.Single();
                Assert.Equal("TEST", config.Env);
                Assert.Equal("1.0", config.Version);
            });
        }

        /// <summary>
        /// 自定义条件: the ConditionID typed into the editor is the added condition's key, and the
        /// modify (UpdateRskCustomizeCondition, an add with that key) replaces the condition.
        /// </summary>
        [Fact]
        public void AddKeepsATypedKeyAndAnAddWithAKeptKeyReplacesTheRecord()
        {
            Watch<RskCustomizeCondition>(replies =>
            {
                HttpChannel.AddRskCustomizeCondition(new RskCustomizeCondition { ConditionID = 7006, RuleConditionName = "typed" });
                Assert.Equal(7006, WaitFor(replies, r => r.DataOp == DataOp.ADD).Data.Single().ConditionID);

                HttpChannel.UpdateRskCustomizeCondition(new RskCustomizeCondition { ConditionID = 7006, RuleConditionName = "modified" });
                WaitFor(replies, r => r.DataOp == DataOp.ADD && r.Data.Single().RuleConditionName == "modified");
                HttpChannel.GetRskCustomizeCondition(false);
                Assert.Equal("modified", WaitFor(replies, r => r.DataOp == DataOp.QUYF).Data.Single(c => c.ConditionID == 7006).RuleConditionName);
            });
        }
    }
}
