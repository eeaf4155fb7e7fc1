/*
 * Keeps items in a list in insertion order and derives the sorted view and the type counts on each
 * read. Name overloads look up the first item with that name and pass it to the instance
 * overloads. So a missing name arrives as null and does nothing. Overloads without a bool notify
 * the item on removal.
 */
namespace Inventory {

    #region

    using System.Collections.Generic;
    using System.Linq;

    using global::Inventory.Args;

    #endregion

    public class Inventory : IInventory {

        private readonly List<IItem> items = new();

        public IDictionary<string, int> ItemTypeCounts {

            // Groups by runtime class name, not Name: three Weapon items named A, B and C give
            // Weapon: 3.
            get { return this.items.GroupBy(item => item.GetType().Name).ToDictionary(group => group.Key, group => group.Count()); }
        }

        public IOrderedEnumerable<IItem> Items {

            get { return this.items.OrderBy(item => item.Name); }
        }

        public void AddItem(IItem item) {
            this.items.Add(item);
        }

        public IItem GetItem(string name) {
            return this.items.FirstOrDefault(item => item.Name == name);
        }

        public IList<T> GetItemsOfType<T>() where T : IItem {
            return this.items.OfType<T>().ToList();
        }

        public void RemoveAllItemsFromInventory(bool callItemRemovedFromInventory) {
            // Loops over a copy because RemoveItem changes the list, which would break enumeration
            // of the list itself.
            foreach (var item in this.items.ToArray()) {
                this.RemoveItem(item, callItemRemovedFromInventory);
            }
        }

        public void RemoveAllItemsFromInventory() {
            this.RemoveAllItemsFromInventory(true);
        }

        public IItem RemoveItem(string itemName) {
            return this.RemoveItem(itemName, true);
        }

        public IItem RemoveItem(string itemName, bool callItemRemovedFromInventory) {
            return this.RemoveItem(this.GetItem(itemName), callItemRemovedFromInventory);
        }

        public IItem RemoveItem(IItem item, bool callItemRemovedFromInventory) {
            // Removes only the first occurrence. An absent item, such as null from a failed name
            // lookup, is not notified, and null comes back.
            var removed = this.items.Remove(item);
            if (removed && callItemRemovedFromInventory) {
                item.ItemRemovedFromInventory();
            }

            return removed ? item : null;
        }

        public IItem RemoveItem(IItem item) {
            return this.RemoveItem(item, true);
        }

        public void UseItem(string name, IItemUsageArgs args) {
            this.UseItem(this.GetItem(name), args);
        }

        public void UseItem(IItem item, IItemUsageArgs args) {
            if (this.items.Contains(item)) {
                item.Use(args);
            }
        }
    }
}
