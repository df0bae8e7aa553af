using System;
using System.ComponentModel;
using System.Globalization;

namespace GALRETRA.UI.CSS {
   /// <summary>
   /// Parses "min,max" or "min,max,include" into a Range; e.g. "1,5,true" gives Range(1, 5, true).
   /// </summary>
   public class IntRangeTypeConverter : TypeConverter {
        /// <summary>
        /// 是否能够转换
        /// </summary>
        /// <param name="context">编译上下文tip：可使用context.Instance来获取编译实例对象。如果context.Instance==null,是在非设计时调用。</param>
        /// <param name="sourceType">待转换的源数据类型</param>
        /// <returns>true:是能够转换</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            return sourceType == typeof( String ) || base.CanConvertFrom( context, sourceType );
        }
        /// <summary>
        /// 转换为目标数据类型
        /// </summary>
        /// <param name="context">编译上下文tip：可使用context.Instance来获取编译实例对象。如果context.Instance==null,是在非设计时调用。</param>
        /// <param name="culture">区域性信息</param>
        /// <param name="value">待转换值</param>
        /// <returns>转换后的值</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value == null)
                return null;
            string _value = value as String;
            if (_value == null)
                return base.ConvertFrom( context, culture, value );
            // Empty text and any part count other than two or three give null instead of throwing.
            if (_value.Length == 0)
                return null;
            string[] SplitArr = _value.Split( ',' );
            //类型为Range,需2~3个参数
            if (SplitArr.Length < 2 || SplitArr.Length > 3) {
                return null;
            }
            bool include = false;
            if (SplitArr.Length == 3) {
                // An unparseable third part leaves include false.
                bool.TryParse(SplitArr[2],out include);
            }

            decimal minimum;
            // Numbers parse as decimal with the invariant culture, as XAML writes them;
            // surrounding spaces are accepted, so "1, 5" works. Minimum is not checked against
            // maximum.
            if (!decimal.TryParse( SplitArr[0], NumberStyles.Number, CultureInfo.InvariantCulture, out minimum ))
                return null;
            decimal maximum;
            if (decimal.TryParse( SplitArr[1], NumberStyles.Number, CultureInfo.InvariantCulture, out maximum ))
                return new Range( minimum, maximum,include );
            return null;
        }
    }
}
