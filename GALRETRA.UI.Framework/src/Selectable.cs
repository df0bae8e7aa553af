/*
 * Tree node whose tri-state IsSelected summarizes its children, while explicit selection changes
 * are announced through a static event shared by every node of the same T.
 */
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Utility;
using Chloe.Annotations;

namespace GALRETRA.UI.Framework
{
    public class Selectable<T> : ObservableNode<T> where T : Selectable<T>
    {
        public Selectable()
        {
        }
        public static event IsSelectedChangedHandler PreviewOnIsSelectedChanged;
        [NotMapped]
        public override IList<T> Children
        {
            get { return children; }
            set
            {
                Set(() => Children, ref children, value);
                // Only children whose IsSelected is true are counted: 1 of 3 selected gives null,
                // 0 of 3 gives false, and an empty list gives 0 == 0, so true.
                var selectedCount = Children.Count(i => i.IsSelected == true);
                bool? _isSelected = selectedCount == Children.Count;
                if (selectedCount > 0 && _isSelected == false)
                    _isSelected = null;
                // The field is written through Set, so this recalculation does not raise
                // PreviewOnIsSelectedChanged.
                Set(() => IsSelected, ref this._isSelected, _isSelected);
            }
        }

        IList<T> children = new DispatcherObservableCollection<T>();


        bool? _isSelected = true;
        [NotMapped]
        public bool? IsSelected
        {
            get { return _isSelected; }
            set
            {
                Set(() => IsSelected, ref this._isSelected, value);
                // Handlers receive false when the value is null.
                PreviewOnIsSelectedChanged?.Invoke(this, value.GetValueOrDefault());
            }
        }

        public virtual bool IsItemSelected
        {
            get; set;
        }


        public void SetIsSelected(bool isSelected)
        {
            Set(() => IsSelected, ref this._isSelected, isSelected);
            PreviewOnIsSelectedChanged?.Invoke(this, isSelected);
        }

    }

}
