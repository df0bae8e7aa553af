/*
 * Maps option position types to display labels for XAML bindings.
 */
using com.galretra.api.impl;
using System;
using System.Collections.Generic;

namespace GALRETRA.UI.Controls.OptionCore
{
    public class TRXOptionPositionTypeConverter : EnumConverter<TRXOptionPositionType>
    {
        /// <summary>
        /// Each markup use in XAML gets its own new converter instance.
        /// </summary>
        public override object ProvideValue(System.IServiceProvider serviceProvider)
        {
            return new TRXOptionPositionTypeConverter();
        }

        public override System.Collections.Generic.Dictionary<TRXOptionPositionType, string> Dict
        {
            // A new dictionary is built on every read of Dict, including each lookup that the base
            // Convert makes.
            get
            {
                return new System.Collections.Generic.Dictionary<TRXOptionPositionType, string>()
                    {
                        {TRXOptionPositionType.LongPosition,"权利方" },
                        {TRXOptionPositionType.ShortPosition,"义务方" },
                        {TRXOptionPositionType.CoveredPosition,"备兑方" },
                        {TRXOptionPositionType.UnknownOptionPositionType,"-" }
                };
            }
        }
    }

}
