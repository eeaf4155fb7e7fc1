/*
 * Declares an item store: a name-ordered listing, counts per item type, lookup by name or type,
 * removal with or without telling the item, and using an item with arguments.
 */
namespace Inventory {

    #region

    using System.Collections.Generic;
    using System.Linq;

    using global::Inventory.Args;

    #endregion

    public interface IInventory {

        IDictionary<string, int> ItemTypeCounts { get; }

        IOrderedEnumerable<IItem> Items { get; }

        void AddItem(IItem item);

        IItem GetItem(string name);

        IList<T> GetItemsOfType<T>() where T : IItem;

        void RemoveAllItemsFromInventory(bool callItemRemovedFromInventory);

        void RemoveAllItemsFromInventory();

        IItem RemoveItem(string itemName);

        IItem RemoveItem(string itemName, bool callItemRemovedFromInventory);

        IItem RemoveItem(IItem item, bool callItemRemovedFromInventory);

        IItem RemoveItem(IItem item);

        void UseItem(string name, IItemUsageArgs args);

        void UseItem(IItem item, IItemUsageArgs args);
    }
}
