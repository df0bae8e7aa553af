/*
 * Turns an enum value into display text for WPF bindings, and also serves as a markup extension. A
 * value equal to one declared member gives that member's Description text, "-" for members whose
 * name contains "unknow", or fixed captions for BUY and SELL when the parameter is "margin". Any
 * other value is treated as a flag combination: the texts of its set members are joined with " |
 * ". Null, non-enum values and design-mode calls pass through unchanged.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace GALRETRA.UI.Framework
{
    public class EnumToDescription : AutoMarkupExtension, System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (DesignerHelper.IsInDesignModeStatic)
            {
                return value;
            }
            if (value == null)
            {
                return null;
            }
            if (!value.GetType().IsEnum)
            {
                return value;
            }
            List<object> des = new List<object>();
            // The first pass looks for an exact member match, so a single-member value returns
            // here and never reaches the flag pass.
            foreach (dynamic x in Enum.GetValues(value.GetType()))
            {
                if (((Enum)x).Equals(value))
                {
                    if (x.ToString().ToLower().Contains("unknow"))
                    {
                        return "-";
                    }
                    // The attribute is read from value, which equals x at this point.
                    DescriptionAttribute attribute = AttributeExtend.GetAttribute<DescriptionAttribute>(value, true);
                    if ((parameter as string) == "margin")
                    {
                        if ((com.galretra.api.TRXSide)x == com.galretra.api.TRXSide.BUY)
                        {
                            return "担保品买入";
                        }
                        if ((com.galretra.api.TRXSide)x == com.galretra.api.TRXSide.SELL)
                        {
                            return "担保品卖出";
                        }
                    }
                    return attribute != null ? attribute.Description : value;
                }
            }
            // Flag pass: a member is included when all of its bits are set in value. For example,
            // 5 with members 1 and 4 yields both texts, and a zero-valued member always matches
            // because (5 & 0) == 0.
            foreach (dynamic x in Enum.GetValues(value.GetType()))
            {
                if ((value as dynamic & x) == x)
                {
                    if (x.ToString().ToLower().Contains("unknow"))
                    {
                        des.Add("-");
                        continue;
                    }
                    DescriptionAttribute attribute = AttributeExtend.GetAttribute<DescriptionAttribute>(x, true);
                    if ((parameter as string) == "margin")
                    {
                        if ((com.galretra.api.TRXSide)x == com.galretra.api.TRXSide.BUY)
                        {
                            des.Add("担保品买入");
                            continue;
                        }
                        else if ((com.galretra.api.TRXSide)x == com.galretra.api.TRXSide.SELL)
                        {
                            des.Add("担保品卖出");
                            continue;
                        }
                    }
                    // Members without a Description add nothing.
                    if (attribute != null) des.Add(attribute.Description);
                    continue;
                }
            }
            // "-" is dropped only when other text exists, and Remove takes out just its first
            // occurrence.
            if (des.Count > 1 && des.Contains("-"))
            {
                des.Remove("-");
            }
            // With no matching texts, the result is an empty string.
            return string.Join(" | ", des);
        }

        /// <summary>
        /// The conversion is one-way: binding a value back to the source throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
