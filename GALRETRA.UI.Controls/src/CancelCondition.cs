/*
 * Holds one automatic order-cancel rule: an account, a check time, flags, and condition text
 * written with the descriptions of ConditionItem values. Assigning Condition registers each item
 * whose description appears in the text in ConditionValues with a zero value, then validates the
 * text and writes a readable message into Error. Validation and Evaluate both rewrite descriptions
 * into enum identifiers and pass the text to an NCalc Expression whose parameters come from
 * ConditionValues. Evaluate uses whatever values ConditionValues holds at the time of the call.
 * Every property change on any instance is forwarded to one static event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using NCalc;
using Newtonsoft.Json;
namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 撤单条件
    /// </summary>
    public class CancelCondition : NotifyPropertyChanged
    {
        /// <summary>
        /// Shared by all instances and raised whenever any instance raises PropertyChanged, without
        /// saying which instance or property changed.
        /// </summary>
        internal static event Action OnPropertyChanged;

        public CancelCondition()
        {
            PropertyChanged += (sender, e) => OnPropertyChanged?.Invoke();
        }
        /// <summary>
        /// Chains to the parameterless constructor so this overload also forwards PropertyChanged.
        /// </summary>
        public CancelCondition(IList<ConditionMenuItem> conditionMenuItems) : this()
        {
            ConditionMenuItems = conditionMenuItems;
        }

        /// <summary>
        /// Matches a line:column pair of digits in a parser message.
        /// </summary>
        private const string lineRow = "[0-9]+:[0-9]+";
        private int accountId;
        /// <summary>
        /// 资金账户
        /// </summary>
        public int AccountId
        {
            get
            {
                return this.accountId;
            }
            set
            {
                Set(ref accountId, value);
            }
        }

        private string condition;
        /// <summary>
        /// 撤单条件
        /// </summary>
        public string Condition
        {
            get
            {
                return condition;
            }
            set
            {
                Set(ref condition, value);
                if (!value.IsEmpty())
                {
                    // Registers each item whose description appears anywhere in the text, with 0
                    // as a placeholder. Matching is by substring, and entries are never removed
                    // here, so items later deleted from the text stay in ConditionValues.
                    foreach (var item in conditionNames)
                    {
                        if (value.Contains(item.Key) && !ConditionValues.ContainsKey(item.Value))
                        {
                            ConditionValues.Add(item.Value, 0);
                        }
                    }
                }
                // This setter calls Set, so PropertyChanged is raised for Condition itself when the
                // text changes. Validation still runs on every assignment and updates Error.
                this.ConditionValid();
            }
        }

        /// <summary>
        /// 条件项
        /// </summary>
        [JsonIgnore]
        public IList<ConditionMenuItem> ConditionMenuItems { get; set; }

        private bool enabled;
        /// <summary>
        /// 规则是否启用
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                Set(ref enabled, value);
            }
        }

        /// <summary>
        /// 条件值，程序内部使用
        /// </summary>
        internal Dictionary<ConditionItem, double> ConditionValues = new Dictionary<ConditionItem, double>();

        private string error;
        /// <summary>
        /// 错误提示
        /// </summary>
        [JsonIgnore]
        public string Error
        {
            get
            {
                return error;
            }
            set
            {
                if (!value.IsEmpty())
                {
                    // Translates English parser phrases and enum identifiers into readable text,
                    // in the dictionary's enumeration order, before the line:column pairs are
                    // rewritten.
                    foreach (var item in errorTrans)
                    {
                        value = value.Replace(item.Key, item.Value);
                    }
                    // For example, 2:7 in a message becomes 行:2列:7.
                    foreach (Match matches in Regex.Matches(value, lineRow))
                    {
                        value = value.Replace(matches.Value, "行:" + matches.Value.Replace(":", "列:"));
                    }
                }
                Set(ref error, value);
            }
        }

        /// <summary>
        /// 撤单中错误后的错误信息替换
        /// </summary>
        private static Dictionary<string, string> errorTrans = new Dictionary<string, string>() {
            {"<EOF>","在结尾处" },
            { "extraneous input ","多余输入"},
            { "expecting EOF at line","错误位置 "},
            { "no viable alternative at input","无效值"},
            {"at line","位置 " }
        };

        /// <summary>
        /// 只撤销触发的合约
        /// </summary>
        private bool isSingleSymbol;
        public bool IsSingleSymbol
        {
            get
            {
                return isSingleSymbol;
            }
            set
            {
                Set(ref isSingleSymbol, value);
            }
        }

        private TimeSpan timeSpan;

        /// <summary>
        /// 执行条件检查的时间，物理时间，时:分:秒
        /// </summary>
        public TimeSpan TimeSpan
        {
            get { return timeSpan; }
            set
            {
                Set(ref timeSpan, value);
            }
        }

        /// <summary>
        /// Maps each ConditionItem's description to its value; ToDictionary throws during type
        /// initialization if two items share a description.
        /// </summary>
        private static Dictionary<string, ConditionItem> conditionNames = LinqExtend.Enums<ConditionItem>(null).ToDictionary(x => x.GetDescription(), x => x);
        /// <summary>
        /// Runs after the static field initializers, so errorTrans already exists. Adding
        /// identifier-to-description pairs lets parser messages that quote parameter names show the
        /// descriptions instead.
        /// </summary>
        static CancelCondition()
        {
            foreach (var item in LinqExtend.Enums<ConditionItem>(null))
            {
                errorTrans[item.ToString()] = item.GetDescription();
            }
        }

        /// <summary>
        /// 验证条件是否可以识别,同时会将条件中的项赋值
        /// </summary>
        /// <returns></returns>
        public bool ConditionValid()
        {
            // Checked first, so a rule without an account reports this error even when its
            // condition text is also invalid.
            if (AccountId == 0)
            {
                Error = "资金账号不能为空";
                return false;
            }

            //组合撤单条件
            var condition = AssembleCondition();

            if (condition.IsEmpty())
            {
                Error = "撤单条件为空";
                return false;
            }

            //检测撤单条件是否可以识别
            Expression expression = new Expression(condition);
            // Parameter names are the enum identifiers produced by AssembleCondition, bound to the
            // current values, which are 0 right after the setter registers them.
            expression.Parameters.AddRange(ConditionValues.Select(i => new KeyValuePair<string, object>(i.Key.ToString(), i.Value)));
            // Only parses the text, so names the parameters do not supply are not reported here.
            bool hasErrors = expression.HasErrors();
            // Always overwrites the previous message, so a successful parse replaces an earlier
            // error with the parser's message, which is absent on success.
            Error = expression.Error?.Message;
            return !hasErrors;
        }

        /// <summary>
        /// 判断撤单条件是否满足撤单
        /// </summary>
        /// <returns></returns>
        public bool Evaluate()
        {
            //组合撤单条件
            var condition = AssembleCondition();

            // Empty text counts as not satisfied rather than as an error.
            if (condition.IsEmpty())
            {
                return false;
            }

            Expression expression = new Expression(condition);
            // Uses the values stored at call time; exceptions thrown by NCalc while evaluating
            // reach the caller.
            expression.Parameters.AddRange(ConditionValues.Select(i => new KeyValuePair<string, object>(i.Key.ToString(), i.Value)));
            //判断条件是否满足
            var ret = expression.Evaluate();
            // Only a boolean true means the condition is met; a numeric result such as 5 yields
            // false.
            return (ret is bool && (bool)ret);
        }

        public override string ToString()
        {
            // Lists each registered item by description with its current value, for example D:0
            // for an item whose description is D.
            return string.Format("资金账户:{0},在撤单时间{1},撤单条件:{2},其中{3}",
                AccountId, TimeSpan, Condition, string.Join(",", from i in ConditionValues select $"{i.Key.GetDescription()}:{i.Value}"));
        }

        /// <summary>
        /// 组合撤单条件
        /// </summary>
        /// <returns></returns>
        private string AssembleCondition()
        {
            var condition = Condition;
            // Only items registered in ConditionValues are rewritten. The replacement is plain
            // text, so a description is replaced wherever it occurs, even inside a longer
            // description.
            foreach (var conditionValue in ConditionValues)
            {
                condition = condition.Replace(conditionValue.Key.GetDescription(), conditionValue.Key.ToString());
            }
            return condition;
        }
    }

    /// <summary>
    /// 条件信息
    /// </summary>
    public class ConditionMenuItem
    {
        /// <summary>
        /// Pairs one ConditionItem with the ICommand associated with it.
        /// </summary>
        public ConditionMenuItem(ConditionItem conditionItem, ICommand command)
        {
            ConditionItem = conditionItem;
            this.Command = command;
        }

        public ICommand Command { get; set; }
        public ConditionItem ConditionItem { get; set; }
    }
}
