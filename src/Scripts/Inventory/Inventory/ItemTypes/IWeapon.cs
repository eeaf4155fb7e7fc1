/*
 * An inventory item that also carries a settable ammunition count.
 */
namespace Inventory.ItemTypes {

    public interface IWeapon : IItem {

        int Ammo { get; set; }
    }
}
