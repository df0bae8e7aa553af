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
    using TRXMarket = com.galretra.api.TRXMarket;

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
                HttpChannel.AddOPtionType(new EX_OptionType { OptionTypeCode = OptionTypeCode.ETF, OptionTypeName = "etf" });
                HttpChannel.UploadOptionType(new EX_OptionType { OptionTypeCode = OptionTypeCode.ETF, OptionTypeName = "etf option" });
                Assert.Equal(ResultFlag.OK, WaitFor(replies, r => r.DataOp == DataOp.UPDF).Flag);

                HttpChannel.GetOptionType("NetTests.OptionType");
                Assert.Equal("etf option", WaitFor(replies, r => r.Source == "NetTests.OptionType").Data.Single(t => t.OptionTypeCode == OptionTypeCode.ETF).OptionTypeName);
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

        /// <summary>
        /// 产品管理's 股东账户: the add's answer is the account's trade unit (the client writes it
        /// back), and a modify (an add with the trade unit's key) replaces the unit's account of
        /// that market.
        /// </summary>
        [Fact]
        public void AddedShareholderAccountKeepsItsTradeUnitAndItsModifyReplacesIt()
        {
            Watch<CsrShareHolder>(replies =>
            {
                HttpChannel.AddCsrShareHolder(new CsrShareHolder { AccountID = 5002, Destination = TRXMarket.SZ_A, StockAccount = "0005002" });
                Assert.Equal(5002, WaitFor(replies, r => r.DataOp == DataOp.ADD).Data.Single().AccountID);

                HttpChannel.UploadCsrShareHolder(new CsrShareHolder { AccountID = 5002, Destination = TRXMarket.SZ_A, StockAccount = "0105002" });
                WaitFor(replies, r => r.DataOp == DataOp.ADD && r.Data.Single().StockAccount == "0105002");
                HttpChannel.GetCsrShareHolder(5002, "NetTests.CsrShareHolder");
                Assert.Equal("0105002", WaitFor(replies, r => r.Source == "NetTests.CsrShareHolder").Data.Single(h => h.Destination == TRXMarket.SZ_A).StockAccount);
            });
        }

        /// <summary>
        /// 风控模板: a template is keyed by its code, so the modify replaces it.
        /// </summary>
        [Fact]
        public void ModifiedRiskTemplateReplacesTheTemplateOfItsCode()
        {
            Watch<RskTemplate>(replies =>
            {
                HttpChannel.AddRskTemplate(new RskTemplate { TemplateCode = "NT01", TypeCode = "NT", TemplateName = "net test" });
                HttpChannel.UploadRskTemplate(new RskTemplate { TemplateCode = "NT01", TypeCode = "NT", TemplateName = "modified" });
                WaitFor(replies, r => r.DataOp == DataOp.ADD && r.Data.Single().TemplateName == "modified");
                HttpChannel.GetRskTemplate("NetTests.RskTemplate");
                Assert.Equal("modified", WaitFor(replies, r => r.Source == "NetTests.RskTemplate").Data.Single(t => t.TemplateCode == "NT01").TemplateName);
            });
        }

        /// <summary>
        /// The risk-rule editors' custom types (GetFullSecurityCustomType) are every customer's
        /// custom types, as 自定义分类 adds them.
        /// </summary>
        [Fact]
        public void FullCustomTypesHoldTheAddedCustomType()
        {
            Watch<FullSecurityCustomType>(replies =>
            {
                HttpChannel.AddExSecurityCustomType(new EX_SecurityCustomType { CustomTypeCode = "NTC", CustomTypeName = "net test", CustomerID = 1 });
                HttpChannel.GetFullSecurityCustomType("NetTests.Full");
                Assert.Contains(WaitFor(replies, r => r.Source == "NetTests.Full" && r.Data.Any()).Data, t => t.CustomTypeCode == "NTC");
            });
        }
    }
}
