/*
 * Holds one algorithm entry for binding: its AlgoType, label, check state and optional children.
 * None of its properties raise change notifications, and GroupName starts as "Algos".
 */
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Framework {
    public class AlgoBindingItem {
        public AlgoType AlgoType { get; set; }
        public string Content { get; set; }
        public string GroupName { get; set; }
        public bool IsChecked { get; set; }
        public DispatcherObservableCollection<AlgoBindingItem> Childs { get; set; }

        public AlgoBindingItem() {
            this.GroupName = "Algos";
        }
    }
}
