/*
 * Holds one account and product entry of a group, with a checked flag and a usage ratio. AccountID
 * and ProductID are stored as keys, and setting either one looks up the matching object through
 * DataCoach. The public setters write the item back to the durable store only when it was built
 * with isDbCreat set to false. The Set methods change a value and raise a notification without any
 * write.
 */
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System.Linq.Expressions;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 合约组明细
    /// </summary>
    [Table]
    public class ProductGroupItem : NotifyPropertyChanged
    {
        /// <summary>
        /// With the parameterless constructor this stays true, so Update never writes for such an
        /// object.
        /// </summary>
        readonly bool isDbCreat = true;

        bool isChecked = false;

        double proportion = 1;

        public ProductGroupItem()
        {

        }

        public ProductGroupItem(bool isDbCreat)
        {
            this.isDbCreat = isDbCreat;
        }

        [NotMapped]
        public CsrAccount Account { get; set; }

        [Column(IsPrimaryKey = true)]
        public int AccountID
        {
            get
            {
                // If the lookup in the setter returned null, this reads back as 0 rather than the
                // ID that was set.
                return Account?.AccountID ?? default(int);
            }
            set
            {
                Account = DataCoach.Instance.GetAccount(value);
            }
        }

        [Column(IsPrimaryKey = true)]
        public string ForeignID { get; set; }

        public bool IsChecked
        {
            get => isChecked;
            set
            {
                // Update is called even when the value did not change, because the result of Set
                // is not checked.
                Set(() => IsChecked, ref isChecked, value);
                Update();
            }
        }

        [NotMapped]
        public CsrProduct Product { get; set; }

        [Column(IsPrimaryKey = true)]
        public int ProductID
        {
            get
            {
                return Product?.ProductID ?? default(int);
            }
            set
            {
                Product = DataCoach.Instance.GetProduct(value);
            }
        }

        public double Proportion
        {
            get => proportion;
            set
            {
                // A negative value shows a toast and leaves the old ratio in place. Zero is
                // accepted.
                if (value < 0)
                {
                    Toast.Show("[占用比例]不能为[负值]");
                    return;
                }
                Set(() => Proportion, ref proportion, value);
                Update();
            }
        }

        public int Sort { get; set; }

        public void SetIsChecked(bool isChecked)
        {
            Set(() => IsChecked, ref this.isChecked, isChecked);
        }


        public void SetProportion(double proportion)
        {
            Set(() => Proportion, ref this.proportion, proportion);
        }

        private void Update()
        {
            if (!isDbCreat)
            { SqliteHelper.Instance(DBFileType.Durable).Update(this); }
        }
    }
}
