/*
 * Describes a session rule stored as one table row, with its list of session segments kept as JSON
 * in a single column. Each segment exposes its operations to the UI as a fresh list of check
 * boxes. Toggling a box raises the shared static event of CheckData<Operation>, and a handler
 * registered once in the static constructor routes it to the segment named as the box's Parent.
 * That segment updates Operations and signals OperationList, so the boxes are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;

namespace GALRETRA.UI.Structs
{
    [Table]
    public class EX_SessionRule
    {

        /// <summary>
        /// The Content column is filled through this string: reading serializes Content, and
        /// writing replaces it with a newly deserialized collection, while Content itself stays
        /// unmapped.
        /// </summary>
        [Column("Content")]
        [JsonIgnore]
        public string _Content
        {
            get
            {
                return JsonConvert.SerializeObject(Content);
            }
            set
            {
                Content = JsonConvert.DeserializeObject<DispatcherObservableCollection<EX_SessionRule_Content>>(value);
            }
        }

        public EX_SessionRule()
        {
            // Starts empty, so a new rule serializes as an empty array rather than null.
            Content = new DispatcherObservableCollection<EX_SessionRule_Content>();
        }

        // 类型,开始时间,结束时间,是否可交易,操作类型list

        [NotMapped]
        public DispatcherObservableCollection<EX_SessionRule_Content> Content { get; set; }

        [Column(IsPrimaryKey = true)]
        public SessionRuleType SessionRuleCode { get; set; }
        public string SessionRuleName { get; set; }
    }
    public class EX_SessionRule_Content : BaseViewModel
    {
        static EX_SessionRule_Content()
        {

            // One handler is attached to the static event shared by every CheckData<Operation>;
            // it passes each change on to the window that owns the box, so no instance is held
            // by the event.
            CheckData<Operation>.OnCheckDataIsCheckedChanged += (sender, e, parent) =>
            {
                EX_SessionRule_Content owner = parent as EX_SessionRule_Content;
                if (owner != null)
                {
                    owner.OnOperationCheckedChanged(sender, e);
                }
            };
        }

        public EX_SessionRule_Content()
        {
            Operations = new DispatcherObservableCollection<Operation>();
        }

        private void OnOperationCheckedChanged(object sender, bool e)
        {
            CheckData<Operation> model = (CheckData<Operation>)sender;
            Operation tOperation = model.Content;
            //选中
            if (e)
            {
                // The Contains checks keep this path from adding an operation twice or removing
                // one that is absent.
                if (!Operations.Contains(tOperation))
                {
                    Operations.Add(tOperation);
                }
            }
            else
            {
                if (Operations.Contains(tOperation))
                {
                    Operations.Remove(tOperation);
                }
            }

            //所有操作
            if (tOperation == Operation.UNKNOWN)
            {
                Operations.Clear();
                Operations.Add(tOperation);
            }
            else
            {
                // Any concrete choice drops None, so checking X in {None} gives {None, X} and then
                // {X}.
                if (Operations.Contains(Operation.None))
                {
                    Operations.Remove(Operation.None);
                }
            }
            // Signals that OperationList changed, so a bound view fetches new boxes built from
            // Operations.
            RaisePropertyChanged(() => OperationList);
        }


        // 类型,开始时间,结束时间,是否可交易,操作类型list
        public TimeSpan EndTime { get; set; }

        public bool IsTradable { get; set; }

        [NotMapped]
        [JsonIgnore]
        public List<CheckData<Operation>> OperationList
        {
            get
            {

                // UNKNOWN gets no box, and every box names this segment as Parent so that its
                // toggles come back here.
                List<CheckData<Operation>> ret = this.Enums<Operation>().Where((i) => i != Operation.UNKNOWN).Select((i) => new CheckData<Operation>(i) { Parent = this }).ToList();

                foreach (CheckData<Operation> checkData in ret)
                {
                    if (Operations.Contains(checkData.Content))
                    {
                        // SetIsCheck raises no static event, so building the list does not
                        // re-enter OnOperationCheckedChanged.
                        checkData.SetIsCheck(true);
                    }
                }

                return ret;
            }
        }

        public DispatcherObservableCollection<Operation> Operations { get; set; }

        public TimeSpan StartTime { get; set; }

        public SessionType Type { get; set; }

        public override string ToString()
        {
            return string.Format("类型:{0},开始时间:{1},结束时间:{2},是否可交易:{3},操作列表:{4}",
                 this.Type, this.StartTime, this.EndTime, this.IsTradable, string.Join(" ", this.Operations.ToArray()));
        }

    }
}
