/*
 * Declares the menu groups in MenuType, each tied by a Menu attribute to an icon key, a caption
 * and a NavType area. It also declares small enums for order price and quantity choices, the
 * DrapType drag modes, and an unread-count contract that raises property-change notifications.
 */
using GALRETRA.UI.Controls.ConUtils;
using GALRETRA.UI.Controls.ViewModel;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.ComponentModel;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// Handler signature carrying the MessageMenuUserControl sender and its unDoCount integer.
    /// </summary>
    public delegate void MenuMessageChangedHandle(MessageMenuUserControl sender, int unDoCount);

    /// <summary>
    /// 菜单类型
    /// </summary>
    public enum MenuType
    {
        /// <summary>
        /// SysManager is the only group using NavType.Config and the only one passing a fourth true
        /// argument; MenuItemType.SysConfig points to this group.
        /// </summary>
        [Menu("gi-nav-sy", "配置区", NavType.Config, true)]
        SysManager = -1,

        [Menu("gi-nav-hq", "证券交易", NavType.Up)]
        StockTrade = 0,

        [Menu("Margin", "融资融券", NavType.Up)]
        MarginTrade = 1,

        [Menu("HKStock", "港股交易", NavType.Up)]
        HKStockTrade = 2,

        [Menu("basket", "篮子交易", NavType.Up)]
        BasketTrade = 3,

        [Menu("ETF", "基金交易", NavType.Up)]
        ETF = 4,

        [Menu("Future", "期货交易", NavType.Up)]
        FuturesTrade = 5,

        [Menu("gi-nav-hq", "期权交易", NavType.Up)]
        OptionTrade = 6,

        [Menu("instruct", "指令交易", NavType.Up)]
        Instruct = 7,

        [Menu("Synthesize", "综合业务", NavType.Up)]
        Synthesize = 8,

        [Menu("OrderApproval", "订单审批", NavType.Up)]
        OrderApproval = 9,

        [Menu("StrategyOrder", "策略交易", NavType.Up)]
        StrategyOrder = 10,

        [Menu("history", "综合查询", NavType.Up)]
        History = 11,

        [Menu("Liquidation", "清算管理", NavType.Down)]
        ClearManage = 12,

        [Menu("monitor", "系统监控", NavType.Down)]
        Monitor = 13,

        [Menu("RiskManage", "风险管理", NavType.Down)]
        RiskManage = 14,

        /// <summary>
        /// Icon keys and captions repeat across groups: gi-nav-tj serves InstituteManage and
        /// ProductManage, and history serves History and SystemQuery. Only the enum value
        /// identifies a group.
        /// </summary>
        [Menu("gi-nav-tj", "机构管理", NavType.Down)]
        InstituteManage = 15,

        [Menu("gi-nav-tj", "账号管理", NavType.Down)]
        ProductManage = 16,

        [Menu("gi-vol", "基础数据", NavType.Down)]
        BaseData = 17,
        [Menu("SystemAdmin", "系统管理", NavType.Down)]
        SystemManage = 18,
        [Menu("history", "系统查询", NavType.Down)]
        SystemQuery = 19,
        [Menu("Appoint", "约券管理", NavType.Down)]
        Appoint = 20,
    }

    public enum OrderPriceType
    {
        [Description("最小")]
        Min = 0,
        [Description("最大")]
        Max = 1
    }

    /// <summary>
    /// 订单数量枚举类型
    /// </summary>
    public enum QuantityType
    {
        /// <summary>
        /// Values 0 to 5 follow declaration order; each Description holds the label text, for
        /// example OneThird = 2 with the label 1/3.
        /// </summary>
        [Description("全部")]
        All = 0,
        [Description("1/2")]
        OneHalf = 1,
        [Description("1/3")]
        OneThird = 2,
        [Description("1/4")]
        OneFourth = 3,
        [Description("1/5")]
        OneFifth = 4,
        [Description("最小")]
        Min = 5
    }




    public interface IMenuMessage : INotifyPropertyChanged
    {
        int UnDoCount { get; set; }

    }

    /// <summary>
    /// Out and Copy take the implicit values 0 and 1. MenuItemType entries pick one of them through
    /// MenuItemDrap, and entries without that attribute pick neither.
    /// </summary>
    public enum DrapType
    {
        Out,
        Copy
    }
}
