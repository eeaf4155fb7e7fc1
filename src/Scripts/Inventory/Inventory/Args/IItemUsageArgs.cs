/*
 * Marker interface for arguments passed to IItem.Use; it declares no members.
 */
namespace Inventory.Args {

    public interface IItemUsageArgs {
    }
}
