/*
 * Kafang-specific extension settings: a LimitAction choice and an AfterAction flag, each raising a
 * shared change event when set.
 */
using System.Collections.Generic;

namespace GALRETRA.UI.Framework.DataStructs
{
    public class KafangExtend : BaseExtend
    {
        private LimitAction limitAction;
        private bool afterAction;
        /// <summary>
        /// Static, so one event covers all instances; AlgoTemplate subscribes to it to re-raise its
        /// own KafangExtend notification.
        /// </summary>
        public static event AlgoExtendChangedHandler AlgoExtendChanged;

        public KafangExtend() : base(null)
        {
        }

        /// <summary>
        /// Properties whose names appear as keys in the map are filled by the base constructor.
        /// </summary>
        public KafangExtend(IReadOnlyDictionary<string, string> valuePairs) : base(valuePairs)
        {

        }
        public LimitAction LimitAction
        {
            get => limitAction;
            set
            {
                Set(() => LimitAction, ref limitAction, value);
                AlgoExtendChanged?.Invoke();
            }
        }

        /// <summary>
        /// 活跃时段内执行
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(BoolNumConverter))]
        public bool AfterAction
        {
            get => afterAction;
            set
            {
                Set(() => AfterAction, ref afterAction, value);
                AlgoExtendChanged?.Invoke();
            }
        }
    }
}
