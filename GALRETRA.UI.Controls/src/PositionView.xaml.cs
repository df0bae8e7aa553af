/*
 * Control that switches the template of its positionTemplate element to match AccountType. It uses
 * the stockTemplate, futureTemplate or optionTemplate resource for Stock, Future or Option, and
 * does this on each property change and again when the template is applied.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    public partial class PositionView : UserControl
    {
        /// <summary>
        /// Defaults to Stock and binds two-way by default, and every value change re-runs
        /// SetAccountType through the callback.
        /// </summary>
        public static readonly DependencyProperty AccountTypeProperty =
            DependencyProperty.Register("AccountType", typeof(AccountType), typeof(PositionView), new FrameworkPropertyMetadata(
                defaultValue: AccountType.Stock,
                propertyChangedCallback: (x, y) =>
                {
                    (x as PositionView).SetAccountType();
                },
                flags: FrameworkPropertyMetadataOptions.Journal | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
            );

        public PositionView()
        {
            InitializeComponent();
        }

        public AccountType AccountType
        {
            get { return (AccountType)GetValue(AccountTypeProperty); }
            set { SetValue(AccountTypeProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            SetAccountType();
        }

        /// <summary>
        /// Account types other than these three leave the current template alone. A resource that
        /// is missing or not a ControlTemplate sets the template to null.
        /// </summary>
        private void SetAccountType()
        {
            if (AccountType == AccountType.Stock)
            {
                positionTemplate.Template = TryFindResource("stockTemplate") as ControlTemplate;
            }
            else if (AccountType == AccountType.Future)
            {
                positionTemplate.Template = TryFindResource("futureTemplate") as ControlTemplate;
            }
            else if (AccountType == AccountType.Option)
            {
                positionTemplate.Template = TryFindResource("optionTemplate") as ControlTemplate;
            }
        }
    }
}
