/*
 * Holds the futures order defaults (reference price, up/down adjustment, default quantity, fixed
 * count and tick count) as a row mapped to a table through Chloe. It also offers a static event by
 * which any caller can broadcast a changed config to every subscriber.
 */
using Chloe.Annotations;
using Chloe.SQLite;
using GALRETRA.UI.Utility;
using System;
namespace GALRETRA.UI.Controls
{
    [Chloe.Annotations.Table]
    public class FutureConfig
    {
        public static event Action<FutureConfig> OnChanged;

        /// <summary>
        /// Primary key; a new instance carries "99999" until another ID is assigned.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string ID { get; set; } = "99999";
        /// <summary>
        /// 下单参考价格
        /// </summary>
        public FutureSettingOrderPriceType FutureSettingOrderPriceType { get; set; }
        /// <summary>
        /// 下单参考价格设置(上浮，下浮)
        /// </summary>
        public FutureSettingOrderPriceOperationType FutureSettingOrderPriceOperationType { get; set; }
        /// <summary>
        /// 下单默认数量
        /// </summary>
        public FutureSettingOrderQtyType FutureSettingOrderQtyType { get; set; }
        /// <summary>
        /// 固定价(绝对值)
        /// </summary>
        public int FixCount { get; set; }
        /// <summary>
        /// 最小变动价位绝对值
        /// </summary>
        public int TickCount { get; set; }

        /// <summary>
        /// Raises OnChanged with the given config; does nothing when there are no subscribers.
        /// </summary>
        public static void SendChanged(FutureConfig futureConfig)
        {
            if (OnChanged != null)
            {
                OnChanged(futureConfig);
            }
        }
    }
}
