/*
 * Usage arguments for weapons; adds no members to IItemUsageArgs.
 */
namespace ItemLogic.Interface.EventArguments {

    public interface IWeaponUsageArgs : global::Inventory.Args.IItemUsageArgs {
    }
}
