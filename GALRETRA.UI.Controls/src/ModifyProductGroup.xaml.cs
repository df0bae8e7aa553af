/*
 * Hosts the product-group editor as a modal dialog for one account type, bound to a
 * ModifyProductGroupViewModel. It also defines an attribute that tags a member with either an
 * array of Side values or an array of GroupTargetType values.
 */
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// ModifyProductGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ModifyProductGroup : WindowBase
    {

        public ModifyProductGroup(AccountType accountType)
        {
            this.InitializeComponent();

            this.DataContext = new ModifyProductGroupViewModel(accountType);
        }

        /// <summary>
        /// Blocks until the dialog closes and returns nothing, because adds and deletes are applied
        /// through the view model while the user works.
        /// </summary>
        public static void Show(AccountType accountType)
        {
            var window = new ModifyProductGroup(accountType);
            window.ShowDialog();
        }
    }

    /// <summary>
    /// Each instance sets only one of the two arrays; the other stays null, depending on which
    /// constructor ran.
    /// </summary>
    public class GroupTargetTypeAttribute : Attribute
    {
        public GroupTargetTypeAttribute(params Side[] sides)
        {
            this.Sides = sides;
        }

        public GroupTargetTypeAttribute(params GroupTargetType[] groupTargetTypes) 
        {
            this.GroupTargetTypes = groupTargetTypes;
        }

        public Side[] Sides { get; }
        public GroupTargetType[] GroupTargetTypes { get; }
    }
}
