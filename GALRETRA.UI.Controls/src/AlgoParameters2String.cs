/*
 * Turns algorithm order parameters into a one-line, space-separated summary of label:[value] pairs
 * for display through a WPF binding. Convert first maps an AlgoParameters value to
 * TRXAlgoParameters, decodes ExtendParam JSON into two extension views, then picks a layout by the
 * AlgoType derived from AlgoName. Each layout ends with the supplier description read from the
 * AlgoSupplierLimitAttribute on that enum value. Values of any other type pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class AlgoParameters2String : AutoMarkupExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // An AlgoParameters value is mapped by Utils.Convert and then falls into the check
            // below, so both parameter types share one formatting path.
            if (value is AlgoParameters algoParm)
            {
                value = com.galretra.api.impl.Utils.Convert(algoParm);
            }
            if (value is TRXAlgoParameters algoParameters)
            {
                // Both views are built from the same JSON on every call, before the switch, though
                // each layout reads at most one: MOC reads the first, while the STRIKE group and
                // RECLOSETRIKE read the second.
                var zcExt = new ZiChengExtend(JsonHelper.ToObject<Dictionary<string, string>>(algoParameters.ExtendParam));
                var kfExt = new KafangExtend(JsonHelper.ToObject<Dictionary<string, string>>(algoParameters.ExtendParam));
                switch (algoParameters.AlgoName.ToEnum<AlgoType>())
                {
                    // STATION is the only layout that shows Style, cast to AlgoStyle for its
                    // description.
                    case AlgoType.STATION:
                        // Interpolation formats with the thread's current culture, not the culture
                        // argument; N does no percent scaling, so a ParticipationRate of 12.5
                        // shows as 12.50% under a two-decimal culture, and HH:mm:ss keeps only the
                        // 24-hour time.
                        return $"算法名称:[{algoParameters.AlgoName}] " +
                               $"开始时间:[{algoParameters.StartTime:HH:mm:ss}] " +
                               $"结束时间:[{algoParameters.EndTime:HH:mm:ss}] " +
                               $"市场占比:[{algoParameters.ParticipationRate:N}%] " +
                               $"限价内市场占比:[{algoParameters.CountEligibleVolumeLimitPrice.ToBoolString()}] " +
                               $"是否参与开盘竞价:[{algoParameters.AmAuctionFlag.ToBoolString()}] " +
                               $"是否参与收盘竞价:[{algoParameters.CloseAuctionFlag.ToBoolString()}] " +
                               $"执行偏移量:[{((AlgoStyle) algoParameters.Style).GetDescription()}] " +
                               $"算法提供商:[{algoParameters.AlgoName.ToEnum<AlgoType>().GetAttribute<AlgoSupplierLimitAttribute>().AlgoSupplier.GetDescription()}]";
                    // MOC takes its flags and the two-decimal minimum amount from the first
                    // extension view and shows no participation rate.
                    case AlgoType.MOC:
                        return $"算法名称:[{algoParameters.AlgoName}] " +
                               $"开始时间:[{algoParameters.StartTime:HH:mm:ss}] " +
                               $"结束时间:[{algoParameters.EndTime:HH:mm:ss}] " +
                               $"涨跌停是否继续:[{(zcExt.LimitAction ? "是" : "否")}] " +
                               $"过期涨停不撤:[{(zcExt.CancelLimitUpWhenEnd ? "是" : "否")}] " +
                               $"最小交易金额:[{zcExt.MinTradeAmount:N2}] " +
                               $"过期后是否继续:[{(zcExt.AfterAction ? "是" : "否")}] " +
                               $"算法提供商:[{algoParameters.AlgoName.ToEnum<AlgoType>().GetAttribute<AlgoSupplierLimitAttribute>().AlgoSupplier.GetDescription()}]";
                    case AlgoType.VWAP:
                        return $"算法名称:[{algoParameters.AlgoName}] " +
                               $"市场占比:[{algoParameters.ParticipationRate:N}%] " +
                               $"算法提供商:[{algoParameters.AlgoName.ToEnum<AlgoType>().GetAttribute<AlgoSupplierLimitAttribute>().AlgoSupplier.GetDescription()}]";
                    // These four types share one layout whose after-expiry flag and limit setting
                    // come from the second extension view.
                    case AlgoType.STRIKE:
                    case AlgoType.SNIPER:
                    case AlgoType.CLOSE:
                    case AlgoType.WARSHI:
                        return $"算法名称:[{algoParameters.AlgoName}] " +
                               $"开始时间:[{algoParameters.StartTime:HH:mm:ss}] " +
                               $"结束时间:[{algoParameters.EndTime:HH:mm:ss}] " +
                               $"市场占比:[{algoParameters.ParticipationRate:N}%] " +
                               $"过期后是否继续:[{(kfExt.AfterAction ? "是" : "否")}] " +
                               $"涨跌停设置:[{kfExt.LimitAction.GetDescription()}] " +
                               $"算法提供商:[{algoParameters.AlgoName.ToEnum<AlgoType>().GetAttribute<AlgoSupplierLimitAttribute>().AlgoSupplier.GetDescription()}]";
                    // Same as the group above but without the participation rate.
                    case AlgoType.RECLOSETRIKE:
                        return $"算法名称:[{algoParameters.AlgoName}] " +
                               $"开始时间:[{algoParameters.StartTime:HH:mm:ss}] " +
                               $"结束时间:[{algoParameters.EndTime:HH:mm:ss}] " +
                               $"过期后是否继续:[{(kfExt.AfterAction ? "是" : "否")}] " +
                               $"涨跌停设置:[{kfExt.LimitAction.GetDescription()}] " +
                               $"算法提供商:[{algoParameters.AlgoName.ToEnum<AlgoType>().GetAttribute<AlgoSupplierLimitAttribute>().AlgoSupplier.GetDescription()}]";
                    // Every AlgoType without its own case lands here, showing the rate under a
                    // maximum-rate label with the eligible-volume and auction flags.
                    default:
                        return $"算法名称:[{algoParameters.AlgoName}] " +
                               $"开始时间:[{algoParameters.StartTime:HH:mm:ss}] " +
                               $"结束时间:[{algoParameters.EndTime:HH:mm:ss}] " +
                               $"最大市场占比:[{algoParameters.ParticipationRate:N}%] " + 
                               $"限价内市场占比:[{algoParameters.CountEligibleVolumeLimitPrice.ToBoolString()}] " +
                               $"是否参与开盘竞价:[{algoParameters.AmAuctionFlag.ToBoolString()}] " +
                               $"是否参与收盘竞价:[{algoParameters.CloseAuctionFlag.ToBoolString()}] " +
                               $"算法提供商:[{algoParameters.AlgoName.ToEnum<AlgoType>().GetAttribute<AlgoSupplierLimitAttribute>().AlgoSupplier.GetDescription()}]";
                }
            }
            // Null and values of other types, including a Utils.Convert result that is not
            // TRXAlgoParameters, are returned as is.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
