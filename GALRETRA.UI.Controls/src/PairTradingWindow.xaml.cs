/*
 * Edits a pair-trading strategy in a modal dialog. Show gives the window a JSON copy of the
 * strategy. The dialog returns that copy only when Save's check of the basis formula passes.
 * CheckFormula rewrites leg references to numbers and tests the result against an arithmetic
 * pattern, reading the same TipsMap that supplies typing suggestions. Export and Import move only
 * StrategyParameters through a JSON file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using APIStructs = GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// PairTradingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PairTradingWindow : WindowBase
    {
        public PairTradingWindow(EditorType editorType, APIStructs.TRXPairTradingStrategy pairTradingStrategy)
        {
            InitializeComponent();
            Title = editorType.GetDescription(null, true) + "策略";
            DataContext = new PairTradingWindowViewModel(editorType, pairTradingStrategy);
        }

        /// <summary>
        /// 返回编辑后的策略, 取消时为null
        /// </summary>
        /// <param name="editorType"></param>
        /// <param name="pairTradingStrategy"></param>
        /// <returns></returns>
        public static APIStructs.TRXPairTradingStrategy Show(EditorType editorType,APIStructs.TRXPairTradingStrategy pairTradingStrategy = null)
        {
            // A null strategy starts a fresh one. Otherwise the dialog works on a JSON round-trip
            // copy, so edits made before a cancel never reach the caller's object.
            if (pairTradingStrategy == null)
            {
                pairTradingStrategy = new APIStructs.TRXPairTradingStrategy();
            }
            else
            {
                //此处需要拷贝出来
                // Replace keeps the copied legs from being added to the two default legs (as in
                // DoImport).
                pairTradingStrategy = JsonConvert.DeserializeObject<APIStructs.TRXPairTradingStrategy>(JsonConvert.SerializeObject(pairTradingStrategy),
                    new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
            }
            // ShowDialog is true only after DoSave sets DialogResult, so DoCancel or closing the
            // window yields null.
            return new PairTradingWindow(editorType,pairTradingStrategy).ShowDialog() == true ? pairTradingStrategy : null;
        }
    }

    /// <summary>
    /// ViewModel
    /// </summary>
    public partial class PairTradingWindowViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// 编辑类型
        /// </summary>
        private EditorType editorType;

        public PairTradingWindowViewModel(EditorType editorType, APIStructs.TRXPairTradingStrategy pairTradingStrategy)
        {
            this.editorType = editorType;
            this.PairTradingStrategy = pairTradingStrategy;
            Add = new RelayCommand(DoAdd);
            Cancel = new RelayCommand<Window>(DoCancel);
            Delete = new RelayCommand(DoDelete);
            Export = new RelayCommand(DoExport);
            Import = new RelayCommand(DoImport);
            Save = new RelayCommand<Window>(DoSave);
            CompareSignList = this.Enums<com.galretra.api.impl.TRXCompareSign>().Where(i => i != com.galretra.api.impl.TRXCompareSign.UnknownCompareSign).ToList();
            // CheckFormula reads TipsMap["."], so the map must exist before Save can run.
            InitTipsMap();
            
        }

        /// <summary>
        /// 添加腿
        /// </summary>
        public RelayCommand Add { get; }

        /// <summary>
        /// 取消
        /// </summary>
        public RelayCommand<Window> Cancel { get; }

        /// <summary>
        /// 比较符号
        /// </summary>
        public List<com.galretra.api.impl.TRXCompareSign> CompareSignList { get; }

        /// <summary>
        /// 删除腿
        /// </summary>
        public RelayCommand Delete { get; }

        /// <summary>
        /// 导出
        /// </summary>
        public RelayCommand Export { get; }

        /// <summary>
        /// 导入
        /// </summary>
        public RelayCommand Import { get; }

        /// <summary>
        /// 多品种套利策略
        /// </summary>
        public APIStructs.TRXPairTradingStrategy PairTradingStrategy { get; set; }

        /// <summary>
        /// 保存
        /// </summary>
        public RelayCommand<Window> Save { get; }

        /// <summary>
        /// Maps the last character typed in the formula to the suggestions for what may follow;
        /// CheckFormula also takes the price field names from it.
        /// </summary>
        public Dictionary<string, Func<IEnumerable<string>>> TipsMap { get; set; }

        /// <summary>
        /// 检查
        /// </summary>
        /// <returns></returns>
        private bool Check()
        {
            // Only the basis formula is validated; no other field blocks saving.
            if (!CheckFormula(PairTradingStrategy.StrategyParameters.BasisFormula))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查公式
        /// </summary>
        /// <returns></returns>
        private bool CheckFormula(string words)
        {
            List<string> charcters = new List<string>();
            foreach (var tip in TipsMap)
            {
                charcters.AddRange(tip.Value());
            }
            // With legs whose StrategyIds are 1 and 2, the pattern is [12][.](?:买一价|卖一价|最新价|盘口均价),
            // so "1.买一价-2.卖一价" becomes "2-2"; the local string changes, not BasisFormula.
            var pattern = "[" + string.Join("", GetIndexs()) + "][.](?:" + string.Join("|", TipsMap["."]()) + ")";
            words = Regex.Replace(words, pattern,"2");
            // A formula that reduces to one number, such as "5" or a lone leg reference, skips the
            // arithmetic test.
            if (double.TryParse(words,out var value)!=true)
            {
                //判断四则运算
                var 四则运算 = "^(((?<o>\\()[-+]?([0-9]+[-+*/])*)+[0-9]+((?<-o>\\))([-+*/][0-9]+)*)+($|[-+*/]))*(?(o)(?!))$";
                // The added brackets let the balanced group o treat the whole formula as one
                // bracket: "(2-2)" matches, and (?(o)(?!)) rejects any bracket left open.
                if (!Regex.IsMatch("("+words+")", 四则运算))
                {
                    Toast.Show("基差公式错误,不满足四则运算");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 添加腿
        /// </summary>
        private void DoAdd()
        {
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="window"></param>
        private void DoCancel(Window window)
        {
            window.DialogResult = false;
        }

        /// <summary>
        /// 删除腿
        /// </summary>
        private void DoDelete()
        {
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void DoExport()
        {
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "Json Files|*.json"
            };
            if (dialog.ShowDialog() == true)
            {
                // Only StrategyParameters are written, as indented JSON, the shape DoImport reads
                // back.
                File.WriteAllText(dialog.FileName, PairTradingStrategy.StrategyParameters.ToJson(Formatting.Indented));
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void DoImport()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "Json Files|*.json"
            };
            if (dialog.ShowDialog() != true)
            {
                return;
            }
            try
            {
                // Replace keeps the file's legs from being added to the two default legs. The
                // strategy's name and IDs stay as they are.
                var parameters = JsonConvert.DeserializeObject<APIStructs.TRXPairTradingStrategyParameters>(File.ReadAllText(dialog.FileName),
                    new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
                // A file holding JSON null gives null here and leaves the current parameters in
                // place.
                if (parameters != null)
                {
                    PairTradingStrategy.StrategyParameters = parameters;
                    // The PairTradingStrategy object itself is unchanged, so the notification is
                    // raised by hand to make bindings re-read the nested parameters.
                    RaisePropertyChanged(nameof(PairTradingStrategy));
                }
            }
            catch (Exception ex)
            {
                // Unreadable files and malformed JSON land here before any assignment, so the
                // parameters stay as they were.
                Toast.Show($"[{Path.GetFileName(dialog.FileName)}]导入失败:{ex.Message}");
                AppLog.ShellLogger.Error(ex);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void DoSave(Window window)
        {
            // A failed Check has already shown a toast, and the window stays open for correction.
            if (Check())
            {
                window.DialogResult = true;
            }
        }

        /// <summary>
        /// Read on every call, so suggestions and validation follow the current leg list, including
        /// one replaced by DoImport.
        /// </summary>
        private string[] GetIndexs()
        {
            return
            PairTradingStrategy.StrategyParameters.PairTradingLegList.Select(i => i.StrategyId.ToString()).ToArray();
        }

        private void InitTipsMap()
        {
            TipsMap = new Dictionary<string, Func<IEnumerable<string>>>();
            // After an operator, an opening bracket, a space or an empty formula, a leg comes
            // next; GetIndexs is stored as a delegate, not called now.
            foreach (var c in new[] { "+", "-", "*", "/", "(", " ", string.Empty })
            {
                TipsMap.Add(c, GetIndexs);
            }
            TipsMap.Add(")", () => new[] { "+", "-", "*", "/" });
            // These price fields follow a leg reference and "."; CheckFormula builds its
            // alternation from this entry.
            TipsMap.Add(".", () => new[] { "买一价", "卖一价", "最新价", "盘口均价" });
        }
    }
}
