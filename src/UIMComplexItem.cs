using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Autodesk.UIModel
{
    /// <summary>
    /// An item that holds other items; each item added gets this as its Parent.
    /// </summary>
    public class UIMComplexItem : UIMItem
    {
        public UIMComplexItem()
        {
            Items = _CreateItems();
        }

        public ObservableCollection<UIMItem> Items { get; private set; }

        /// <summary>
        /// Calls action on every descendant, depth first.
        /// </summary>
        public void ForEach(Action<UIMItem> action)
        {
            foreach (UIMItem item in Items)
            {
                action(item);
                (item as UIMComplexItem)?.ForEach(action);
            }
        }

        /// <summary>
        /// The copy gets its own Items, holding a clone of every child.
        /// </summary>
        public override object Clone()
        {
            UIMComplexItem copy = (UIMComplexItem)base.Clone();
            copy.Items = copy._CreateItems();
            foreach (UIMItem item in Items)
            {
                copy.Items.Add((UIMItem)item.Clone());
            }
            return copy;
        }

        private ObservableCollection<UIMItem> _CreateItems()
        {
            ObservableCollection<UIMItem> items = new ObservableCollection<UIMItem>();
            items.CollectionChanged += _Items_CollectionChanged;
            return items;
        }

        private void _Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems == null)
            {
                return;
            }
            foreach (UIMItem item in e.NewItems)
            {
                item.Parent = this;
            }
        }
    }
}
