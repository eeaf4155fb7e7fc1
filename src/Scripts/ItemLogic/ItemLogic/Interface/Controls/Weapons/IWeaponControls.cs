/*
 * Declares weapon handling: choosing the active weapon by name, by instance or by stepping forward
 * and back, adding ammunition, firing the active weapon, and checking whether a weapon is in the
 * inventory.
 */
namespace ItemLogic.Interface.Controls.Weapons {

    #region

    using System.Collections.Generic;

    using Inventory.ItemTypes;

    using ItemLogic.Interface.EventArguments;

    #endregion

    public interface IWeaponControls {

        IWeapon ActiveWeapon { get; }

        IList<IWeapon> WeaponsInInventory { get; }

        void AddAmmoToWeapon(string weaponName, int amount);

        void AddAmmoToWeapon(IWeapon weapon, int amount);

        void SelectNextWeapon();

        void SelectPreviousWeapon();

        void SelectWeapon(string weaponName);

        void SelectWeapon(IWeapon weapon);

        void UseCurrentWeapon(IWeaponUsageArgs e);

        bool WeaponContainedInInventory(string weaponName);

        bool WeaponContainedInInventory(IWeapon weapon);
    }
}
