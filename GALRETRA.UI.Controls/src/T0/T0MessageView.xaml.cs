/*
 * Code-behind for a control that lists T0 risk messages for one strategy. It creates its own
 * T0MessageViewModel as DataContext, so bindings inside it go to that model rather than to the
 * parent's, and it exposes two bindable properties whose changes push the strategy id into it.
 */
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls.T0
{
    public partial class T0MessageView : UserControl
    {
    

        public T0MessageView()
        {
            InitializeComponent();
            this.DataContext = new T0MessageViewModel();
        }



        /// <summary>
        /// Both property callbacks end in SetStrategyID, which reads only StrategyInstructionEx.
        /// Setting StrategyID therefore re-sends that object's id rather than the string that was
        /// just set.
        /// </summary>
        public static readonly DependencyProperty StrategyInstructionExProperty =
           DependencyProperty.Register("StrategyInstructionEx", typeof(StrategyInstructionEx), typeof(T0MessageView),
           new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
            (x, y) =>
            {
                (x as T0MessageView).SetStrategyID();
            }));

        public StrategyInstructionEx StrategyInstructionEx
        {
            get
            {
                return (StrategyInstructionEx)GetValue(StrategyInstructionExProperty);
            }
            set
            {
                SetValue(StrategyInstructionExProperty, value);
            }
        }


        public static readonly DependencyProperty StrategyIDProperty =
           DependencyProperty.Register("StrategyID", typeof(string), typeof(T0MessageView),
           new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
            (x, y) =>
            {
                (x as T0MessageView).SetStrategyID();
            }));
        public string StrategyID
        {
            get
            {
                return (string)GetValue(StrategyIDProperty);
            }
            set
            {
                SetValue(StrategyIDProperty, value);
            }
        }
        /// <summary>
        /// A null StrategyInstructionEx leaves the view model's filter and list as they were.
        /// Otherwise the id is sent as text, for example 1024 becomes "1024", matching how messages
        /// are compared.
        /// </summary>
        private void SetStrategyID()
        {
            if (this.StrategyInstructionEx != null)
            {
                (this.DataContext as T0MessageViewModel).SetStrategyID(this.StrategyInstructionEx.StrategyId.ToString());
            }
        }
    }
}
