/*
 * An inventory entry with a name, a use action and a removal callback.
 */
namespace Inventory {

    #region

    using global::Inventory.Args;

    #endregion

    public interface IItem {

        string Name { get; }

        void Use(IItemUsageArgs args);

        void ItemRemovedFromInventory();
    }
}
