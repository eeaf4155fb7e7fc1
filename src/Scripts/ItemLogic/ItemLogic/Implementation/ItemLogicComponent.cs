/*
 * Handles weapon choice and ammunition over an inventory passed in at construction. The weapon
 * list is read from the inventory on every call, in insertion order, so checks and stepping follow
 * its current contents. ActiveWeapon is the only state kept here.
 */
namespace ItemLogic.Implementation {

    #region

    using System.Collections.Generic;

    using Inventory;
    using Inventory.ItemTypes;

    using ItemLogic.Interface;
    using ItemLogic.Interface.Controls.Weapons;
    using ItemLogic.Interface.EventArguments;

    #endregion

    public class ItemLogicComponent : IItemLogic, IWeaponControls {

        private readonly IInventory inventory;

        public ItemLogicComponent(IInventory inventory) {
            this.inventory = inventory;
        }

        public IWeapon ActiveWeapon { get; private set; }

        public IList<IWeapon> WeaponsInInventory {

            get { return this.inventory.GetItemsOfType<IWeapon>(); }
        }

        public void AddAmmoToWeapon(string weaponName, int amount) {
            // The as cast gives null for a missing name or a non-weapon, and the overload below
            // then ignores it.
            this.AddAmmoToWeapon(this.inventory.GetItem(weaponName) as IWeapon, amount);
        }

        public void AddAmmoToWeapon(IWeapon weapon, int amount) {
            if (this.WeaponContainedInInventory(weapon)) {
                weapon.Ammo += amount;
            }
        }

        public void SelectNextWeapon() {
            this.StepWeapon(1);
        }

        public void SelectPreviousWeapon() {
            this.StepWeapon(-1);
        }

        public void SelectWeapon(string weaponName) {
            this.SelectWeapon(this.inventory.GetItem(weaponName) as IWeapon);
        }

        public void SelectWeapon(IWeapon weapon) {
            if (this.WeaponContainedInInventory(weapon)) {
                this.ActiveWeapon = weapon;
            }
        }

        public void UseCurrentWeapon(IWeaponUsageArgs e) {
            var weapon = this.ActiveWeapon;
            // Fires only with ammo left and spends a round first: with Ammo 1 the first call uses
            // the weapon, and the second does nothing.
            if (this.WeaponContainedInInventory(weapon) && weapon.Ammo > 0) {
                weapon.Ammo--;
                this.inventory.UseItem(weapon, e);
            }
        }

        public bool WeaponContainedInInventory(string weaponName) {
            return this.inventory.GetItem(weaponName) is IWeapon;
        }

        public bool WeaponContainedInInventory(IWeapon weapon) {
            return this.WeaponsInInventory.Contains(weapon);
        }

        private void StepWeapon(int step) {
            var weapons = this.WeaponsInInventory;
            var index = weapons.IndexOf(this.ActiveWeapon);
            if (index < 0 && step < 0) {
                // With no weapon selected, stepping back starts from Count and lands on the last
                // weapon, while stepping forward from -1 lands on the first.
                index = weapons.Count;
            }

            if (weapons.Count > 0) {
                // Adding Count keeps the index non-negative before the modulo: with two weapons,
                // index 1 and step +1 give (1+1+2)%2 = 0.
                this.ActiveWeapon = weapons[(index + step + weapons.Count) % weapons.Count];
            }
        }
    }
}
