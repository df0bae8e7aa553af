/*
 * Carries one risk rule for a chosen RskTypeEnum value, together with the products, trading units,
 * customers, users and symbol sets attached to it. The constructor stores the type and reads
 * attributes on that enum member by reflection to build the type list. It then builds the sub-type
 * list from a type named by the member's RuleSubType attribute. SetRskType later writes the member
 * name and its RuleType number into Rule, so Rule must be assigned before it is called. The Get
 * methods hand out the attribute data built in the constructor.
 */
using GALRETRA.UI.Structs.APIStructs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 风控规则集：用于传输
    /// </summary>
    public class RskRuleSetItem
    {
        /// <summary>
        /// Filled by the constructor from the attribute on the RskType member; it holds one entry,
        /// or none when that member has no RskTypePropertyAttribute.
        /// </summary>
        public List<RskTypeAttribute> RskTypeAttrList { set; get; }
        /// <summary>
        /// Built from every RskSubTypeAttribute on the type named by the member's RuleSubType
        /// attribute. It is empty when that attribute is absent or when its type carries none.
        /// </summary>
        public List<RskSubTypeAttribute> RskSubTypeAttrList { set; get; }
        #region 属性
        /// <summary>
        /// 传输的集合中存在的证券
        /// </summary>
        public List<EX_Stock> Stock2SetSycn { set; get; }

        /// <summary>
        /// 集合列表域载体
        /// </summary>
        public List<RskSymbolSet> SymbolSetLst { set; get; }

        /// <summary>
        /// 当前集合ID的集合
        /// </summary>
        public List<long> SymbolSetIds { set; get; } = new List<long>();

        /// <summary>
        /// 规则限制类型
        /// </summary>
        public RskTypeEnum RskType { set; get; }

        /// <summary>
        /// 规则
        /// </summary>
        public RskRule Rule { set; get; }

        /// <summary>
        /// 风控产品
        /// </summary>
        public List<CsrProduct> CsrProductLst { set; get; }

        /// <summary>
        /// 交易单元
        /// </summary>
        public List<CsrAccount> CsrAccountLst { set; get; }

        /// <summary>
        /// 数据授权：机构
        /// </summary>
        public List<CsrCustomer> CsrCustomerLst { set; get; }

        /// <summary>
        /// 数据授权：操作员
        /// </summary>
        public List<CsrUser> CsrUserLst { set; get; }
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="rskType"></param> 
        public RskRuleSetItem(RskTypeEnum rskType)
        {
            // RskType is set first because both list builders below are handed it.
            this.RskType = rskType;
            this.RskTypeAttrList = this.GetRskTypeAttrList(this.RskType);
            this.RskSubTypeAttrList = this.GetRskSubTypeAttrList(this.RskType, this.RskTypeAttrList);
            // Only the four Csr lists are created here. Stock2SetSycn, SymbolSetLst and Rule stay
            // null until a caller assigns them, while SymbolSetIds starts empty from its
            // initializer.
            this.CsrProductLst = new List<CsrProduct>();
            this.CsrAccountLst = new List<CsrAccount>();
            this.CsrCustomerLst = new List<CsrCustomer>();
            this.CsrUserLst = new List<CsrUser>();
        }
        #region 方法

        /// <summary>
        /// 设置风控规则业务容器该成员
        /// </summary>
        /// <returns></returns>
        public bool SetRskType()
        {
            // Rule is dereferenced without a check, so it must be assigned before this call.
            // Limit_Type gets the member name, for example RiskType_AO gives "RiskType_AO".
            Rule.Limit_Type = Enum.GetName(RskType.GetType(), RskType);
            #region 获取风控类型的属性
            // If the matching member carries no RskTypePropertyAttribute, ruleType keeps this
            // default, RuleType.Security, whose value is 0.
            RuleType ruleType = default(RuleType);
            // GetFields on an enum type returns its members plus the value__ field of the
            // underlying integer type. The IsEnum test skips value__, and the name test picks the
            // one member equal to RskType.
            FieldInfo[] fields = RskType.GetType().GetFields();
            foreach (FieldInfo field in fields)
            {
                if (field.FieldType.IsEnum)
                {
                    if (field.Name.Equals(RskType.ToString()))
                    {
                        object[] attrs = field.GetCustomAttributes(typeof(RskTypePropertyAttribute), false);
                        if (attrs != null && attrs.Length > 0)
                        {
                            object attr = attrs[0];
                            if (attr != null && attr is RskTypePropertyAttribute)
                            {
                                RskTypePropertyAttribute typeAttr = (RskTypePropertyAttribute)attr;
                                ruleType = typeAttr.RskScopeAttribute;
                            }
                        }
                    }
                }
            }
            #endregion
            // Stored as the decimal text of the enum value, so Security gives "0" and Option gives
            // "2".
            Rule.RuleType = ((int)ruleType).ToString();
            // Every path that completes returns true; a null Rule ends in an exception instead.
            return true;
        }

        /// <summary>
        /// 获取风控类别列表
        /// </summary>
        /// <param name="rskType"></param>
        /// <returns></returns>
        private List<RskTypeAttribute> GetRskTypeAttrList(RskTypeEnum rskType)
        {
            List<RskTypeAttribute> typeAttrList = new List<RskTypeAttribute>();
            RskTypeAttribute itemTypeAtttribute;
            Type enumType = rskType.GetType();
            FieldInfo[] fields = enumType.GetFields();
            RuleType ruleType = default(RuleType);
            foreach (FieldInfo field in fields)
            {
                // Only the RskTypeEnum member named by rskType is used, so there is at most one
                // entry.
                if (field.FieldType == typeof(RskTypeEnum) && field.Name.Equals(rskType.ToString()))
                {
                    // Only the first attribute found is used, even if the member carries more.
                    object[] attrs = field.GetCustomAttributes(typeof(RskTypePropertyAttribute), false);
                    if (attrs != null && attrs.Length > 0)
                    {
                        object attr = attrs[0];
                        if (attr != null && attr is RskTypePropertyAttribute)
                        {
                            RskTypePropertyAttribute typeAttr = (RskTypePropertyAttribute)attr;
                            ruleType = typeAttr.RskScopeAttribute;
                            itemTypeAtttribute = new RskTypeAttribute();
                            // Range holds the RuleType as an integer, for example Option becomes
                            // 2.
                            itemTypeAtttribute.Range = (int)ruleType;
                            // The entry gets the name of rskType and the Range of its attribute.
                            itemTypeAtttribute.Type = Enum.GetName(rskType.GetType(), rskType);
                            typeAttrList.Add(itemTypeAtttribute);
                        }
                    }
                }
            }
            // Empty when the member lacks the attribute; GetRskTypeAttribute then returns a fresh
            // RskTypeAttribute with nothing copied into it.
            return typeAttrList;
        }

        /// <summary>
        /// 获取风控规则的子类别
        /// </summary>
        /// <param name="rskType"></param>
        /// <returns></returns>
        private List<RskSubTypeAttribute> GetRskSubTypeAttrList(RskTypeEnum rskType, List<RskTypeAttribute> typeAttrList)
        {
            List<RskSubTypeAttribute> rskSubTypeAttrList = new List<RskSubTypeAttribute>();
            RskSubTypeAttribute itemSubTypeAttribute;
            Type enumType = rskType.GetType();
            FieldInfo[] fields = enumType.GetFields();
            Type rskSubType;
            foreach (FieldInfo field in fields)
            {
                if (field.FieldType == typeof(RskTypeEnum) && field.Name.Equals(rskType.ToString()))
                {
                    // The member's RuleSubType attribute names another type through
                    // SubTypeAttribute, and the sub-type attributes are read from that type, not
                    // from the enum member.
                    object[] attrs = field.GetCustomAttributes(typeof(RuleSubType), false);
                    if (attrs != null && attrs.Length > 0)
                    {
                        object attr = attrs[0];
                        if (attr != null && attr is RuleSubType)
                        {
                            RuleSubType ruleSubType = (RuleSubType)attr;
                            rskSubType = ruleSubType.SubTypeAttribute;
                            object[] eattrs = rskSubType.GetCustomAttributes(typeof(RskSubTypeAttribute), false);
                            if (eattrs != null && eattrs.Length > 0)
                            {
                                // Every RskSubTypeAttribute on that type becomes an entry, in the
                                // order GetCustomAttributes returns them.
                                foreach (object rsk in eattrs)
                                {
                                    itemSubTypeAttribute = (RskSubTypeAttribute)rsk;
                                    // Each entry's enum-typed settings are copied into int-valued
                                    // twins (RuleControlType, RuleCalType, RuleWarnSign,
                                    // RuleStopSign), so the entry carries the numbers as well as
                                    // the enum values.
                                    itemSubTypeAttribute.RuleControlType = (int)itemSubTypeAttribute.RskControlType;
                                    itemSubTypeAttribute.RuleCalType = (int)itemSubTypeAttribute.RskCalType;
                                    itemSubTypeAttribute.RuleWarnSign = (int)itemSubTypeAttribute.RskWarnSign;
                                    itemSubTypeAttribute.RuleStopSign = (int)itemSubTypeAttribute.RskStopSign;
                                    rskSubTypeAttrList.Add(itemSubTypeAttribute);
                                }
                            }
                        }
                    }
                }
            }
            return rskSubTypeAttrList;
        }

        public bool CalMaxValue(int priorityLev, bool isFormArround = false)
        {
            return true;
        }
        #endregion

        #region 风控属性
        /// <summary>
        /// 风控基类获取基类属性内容
        /// </summary>
        /// <returns></returns>
        public RskTypeAttribute GetRskTypeAttribute()
        {
            RskTypeAttribute typeAttribute = new RskTypeAttribute();
            // RskTypeAttrList holds at most one entry, so the loop copies that entry or nothing.
            // Range is set to 0 rather than copied, and of the copied fields only Type is filled
            // in by GetRskTypeAttrList.
            foreach (var value in RskTypeAttrList)
            {
                typeAttribute.Range = 0;
                typeAttribute.RuleSubType = value.RuleSubType;
                typeAttribute.Type = value.Type;
                typeAttribute.Value = value.Value;
                typeAttribute.RuleSubTypes = value.RuleSubTypes;
            }
            return typeAttribute;
        }
        /// <summary>
        /// 获取风控子类型属性
        /// </summary>
        public List<RskSubTypeAttribute> GetRskSubTypeAttribute()
        {
            // ToList returns a new list, so callers can add or remove entries without changing
            // RskSubTypeAttrList, though the entries themselves are shared.
            return RskSubTypeAttrList.ToList();
        }
        #endregion
    }
}
