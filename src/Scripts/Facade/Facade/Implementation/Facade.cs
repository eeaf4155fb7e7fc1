/*
 * Gives the rest of the game one object through which character, weapon, level, camera, inventory,
 * prefab and messaging calls pass, each member forwarding to the component injected for that
 * concern. BuildApplicationCore fills a static instance by asking the factory to build the
 * container and wire the components together; until that call, Instance is null. Members that need
 * a narrower interface than the stored one cast the component at call time. Player-character
 * members fetch the current character instance from the character logic on each call. Movement and
 * jump commands first broadcast a named event through the communication component, then act on the
 * character.
 */
namespace Facade.Implementation {

    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CharacterLogic.Interface;

    using Communication.Implementation;
    using Communication.Interface;

    using ControlsLogic.Implementation.Controls.Aiming;
    using ControlsLogic.Implementation.Controls.Camera;
    using ControlsLogic.Interface;

    using global::Facade.Interface;

    using Inventory;
    using Inventory.ItemTypes;

    using ItemLogic.Interface;
    using ItemLogic.Interface.Controls.Weapons;
    using ItemLogic.Interface.EventArguments;

    using Level.Interface;

    using PrefabCache;

    using UnityEngine;

    using ZeroTypes.Enums;
    using ZeroTypes.EventArguments;

    #endregion

    /// <summary>
    /// Handles all the logic and serves as singular entry point for other components.
    /// </summary>
    public class Facade : IFacade, IItemLogic, IWeaponControls, ICharacterLogic, ICharacter, ILevel, IControls, IPlayerAim, ICameraControl, ICommunication, IInventory, IPrefabCache {

        #region Static Fields

        /// <summary>
        /// Set only by BuildApplicationCore, so it stays null, and Instance returns null, until
        /// that has run.
        /// </summary>
        private static IFacade _instance;

        #endregion

        #region Fields

        private readonly ICharacterLogic _characterLogic;

        private readonly IControls _controls;

        private readonly IInventory _inventory;

        private readonly IItemLogic _itemLogic;

        private readonly ILevel _level;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Receives the components resolved by the factory; the communication component goes to the
        /// field declared at the bottom of the class.
        /// </summary>
        public Facade(
            IItemLogic itemLogic,
            
            ICharacterLogic characterLogic,
            
            ILevel level,
            
            IControls controls,
            
            IInventory inventory,
            
            ICommunication communication) {
            _controls = controls;
            this._characterLogic = characterLogic;


            this._itemLogic = itemLogic;
            this._inventory = inventory;
            this._level = level;
            this.communication = communication;
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Each accessor reads PlayerCharacterInstance at the moment of subscribing or
        /// unsubscribing, so a handler is attached to the character instance current at that time.
        /// A handler removed after that instance has changed is removed from the new instance, not
        /// from the one it was added to.
        /// </summary>
        public event DestroyedEventHandler CharacterInstanceDestroyed {

            add { this._characterLogic.PlayerCharacterInstance.CharacterInstanceDestroyed += value; }

            remove { this._characterLogic.PlayerCharacterInstance.CharacterInstanceDestroyed -= value; }
        }

        public event KilledEventHandler CharacterKilled {

            add { this._characterLogic.PlayerCharacterInstance.CharacterKilled += value; }

            remove { this._characterLogic.PlayerCharacterInstance.CharacterKilled -= value; }
        }

        public event RespawnedEventHandler CharacterRespawned {

            add { this._characterLogic.PlayerCharacterInstance.CharacterRespawned += value; }

            remove { this._characterLogic.PlayerCharacterInstance.CharacterRespawned -= value; }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Static accessor for the facade built by BuildApplicationCore, typed as IFacade rather
        /// than the concrete class.
        /// </summary>
        public static IFacade Instance {

            get { return _instance; }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Each call builds a fresh container and replaces the stored facade, so references taken
        /// earlier from Instance keep pointing at the old components.
        /// </summary>
        public static void BuildApplicationCore(UnityAdapter.Args.ApplicationCoreConfig config) {
            _instance = ApplicationCoreFactory.GetProductionApplication(config);
        }

        #endregion

        #region IItemLogic Implementation

        /// <summary>
        /// The weapon members cast the item logic to IWeaponControls on every call; if the injected
        /// object does not implement that interface, the cast throws InvalidCastException.
        /// </summary>
        public void AddAmmoToWeapon(string weaponName, int amount) {
            ((IWeaponControls)this._itemLogic).AddAmmoToWeapon(weaponName, amount);
        }

        public void AddAmmoToWeapon(IWeapon weapon, int amount) {

            ((IWeaponControls)this._itemLogic).AddAmmoToWeapon(weapon, amount);
        }

        public void SelectNextWeapon() {

                ((IWeaponControls)this._itemLogic).SelectNextWeapon();
        }

        public void SelectPreviousWeapon() {

                ((IWeaponControls)this._itemLogic).SelectPreviousWeapon();
            }

        public void SelectWeapon(string weaponName) {

                ((IWeaponControls)this._itemLogic).SelectWeapon(weaponName);
            }

        public void SelectWeapon(IWeapon weapon) {

                ((IWeaponControls)this._itemLogic).SelectWeapon(weapon);
            }

        public void UseCurrentWeapon(IWeaponUsageArgs e) {

                ((IWeaponControls)this._itemLogic).UseCurrentWeapon(e);
            }

        public bool WeaponContainedInInventory(string weaponName) {
            return ((IWeaponControls)this._itemLogic).WeaponContainedInInventory(weaponName);
        }

        public bool WeaponContainedInInventory(IWeapon weapon) {
            return ((IWeaponControls)this._itemLogic).WeaponContainedInInventory(weapon);
        }

        public IWeapon ActiveWeapon {

            get { return ((IWeaponControls)this._itemLogic).ActiveWeapon; }
        }

        public IList<IWeapon> WeaponsInInventory {

            get { return ((IWeaponControls)this._itemLogic).WeaponsInInventory; }
        }

        #endregion

        #region ICharacterLogic Implementation

        public bool PlayerCharacterAlive {

            get { return this._characterLogic.PlayerCharacterAlive; }
        }

        public ICharacter PlayerCharacterInstance {

            get { return this._characterLogic.PlayerCharacterInstance; }
        }

        public float PlayerCharacterRespawnDelay {

            get { return this._characterLogic.PlayerCharacterRespawnDelay; }
        }

        public int PlayerLayer {

            get { return this._characterLogic.PlayerLayer; }
        }

        public string PlayerTag {

            get { return this._characterLogic.PlayerTag; }
        }

        public void RespawnPlayerCharacter(Vector3 position) {
            this._characterLogic.RespawnPlayerCharacter(position);
        }

        #endregion

        #region ILevel Implementation

        public void LoadLevel(int numberOfLevel) {
            this._level.LoadLevel(numberOfLevel);
        }

        public void LoadLevel(string levelName) {
            this._level.LoadLevel(levelName);
        }

        /// <summary>
        /// Although it is grouped with the level members, spawning is handled by the character
        /// logic, not the level component.
        /// </summary>
        public void SpawnNewPlayerCharacter() {
            this._characterLogic.SpawnNewPlayerCharacter();
        }

        public void SpawnNewPlayerCharacter(Vector3 position) {
            this._characterLogic.SpawnNewPlayerCharacter(position);
        }

        #endregion

        #region ICharacter Implementation

        /// <summary>
        /// These properties look up PlayerCharacterInstance on every read, so they follow whichever
        /// character the character logic currently holds.
        /// </summary>
        public GameObject CharacterGameObject {

            get { return this._characterLogic.PlayerCharacterInstance.CharacterGameObject; }
        }

        public DamageSystem.Base.IHealthProperty CharacterHealthProperty {

            get { return this._characterLogic.PlayerCharacterInstance.CharacterHealthProperty; }
        }

        public Rigidbody CharacterRigidbody {

            get { return this._characterLogic.PlayerCharacterInstance.CharacterRigidbody; }
        }

        public Transform CharacterTransform {

            get { return this._characterLogic.PlayerCharacterInstance.CharacterTransform; }
        }

        /// <summary>
        /// Announces the jump as a JumpInput event before the character acts, so listeners are told
        /// about the input first and receive the same args object the character gets.
        /// </summary>
        public void Jump(JumpArgs args) {
           this.BroadcastEvent("JumpInput", args);
            this._characterLogic.PlayerCharacterInstance.Jump(args);
        }

        public void Kill()
        {
            this._characterLogic.PlayerCharacterInstance.Kill();
        }

        public void Respawn(Vector3 position) {
            this._characterLogic.PlayerCharacterInstance.Respawn(position);
        }

        /// <summary>
        /// Without a speed argument, the broadcast reports 1.0 as the speed for Left, while the
        /// character's parameterless call receives no speed at all.
        /// </summary>
        public void StartMoveLeft() {
            this.BroadcastEvent("MovementInput", new MovementInputEventArgs(1.0f, MovementInputType.Left));
            this._characterLogic.PlayerCharacterInstance.StartMoveLeft();
        }

        /// <summary>
        /// Broadcasts the caller's speed unchanged: for example, StartMoveLeft(0.5f) sends a
        /// MovementInput event carrying 0.5 and Left, then moves the character with 0.5.
        /// </summary>
        public void StartMoveLeft(float speed) {
            this.BroadcastEvent("MovementInput", new MovementInputEventArgs(speed, MovementInputType.Left));
            this._characterLogic.PlayerCharacterInstance.StartMoveLeft(speed);
        }

        public void StartMoveRight() {
            this.BroadcastEvent("MovementInput", new MovementInputEventArgs(1.0f, MovementInputType.Right));
            this._characterLogic.PlayerCharacterInstance.StartMoveRight();
        }

        public void StartMoveRight(float speed) {
            this.BroadcastEvent("MovementInput", new MovementInputEventArgs(speed, MovementInputType.Right));
            this._characterLogic.PlayerCharacterInstance.StartMoveRight(speed);
        }

        /// <summary>
        /// Stopping is broadcast with speed 0.0 and type Stop on the same MovementInput event name
        /// as the moves, so one subscriber can follow all movement input.
        /// </summary>
        public void StopMoving() {
            this.BroadcastEvent("MovementInput", new MovementInputEventArgs(0.0f, MovementInputType.Stop));
            this._characterLogic.PlayerCharacterInstance.StopMoving();
        }

        #endregion

        #region IControls Implementation

        /// <summary>
        /// Camera members cast the controls component to ICameraControl at each call, and
        /// PlayerAimPosition casts it to IPlayerAim, so that component must implement both for
        /// these members to work. The setters write straight through without checks.
        /// </summary>
        public Transform CameraCurrentFollowTarget {

            get { return ((ICameraControl)this._controls).CameraCurrentFollowTarget; }
        }

        public Vector3 CameraFollowTargetDistance {

            get {
                return ((ICameraControl)this._controls).CameraFollowTargetDistance;
            }

            set {
                ((ICameraControl)this._controls).CameraFollowTargetDistance = value;
            }
        }

        public float CameraFollowingTargetDelay {

            get { return ((ICameraControl)this._controls).CameraFollowingTargetDelay; }

            set {
                ((ICameraControl)this._controls).CameraFollowingTargetDelay = value;
            }
        }

        public float CameraLookAtTargetDelay {

            get { return ((ICameraControl)this._controls).CameraLookAtTargetDelay; }

            set {
               ((ICameraControl)this._controls).CameraLookAtTargetDelay = value;
            }
        }

        public void CameraFollowTarget(Transform target) {
            ((ICameraControl)this._controls).CameraFollowTarget(target);
        }

        public void CameraStopFollow() {
            ((ICameraControl)this._controls).CameraStopFollow();
        }

        public Vector3 PlayerAimPosition {

            get { return ((IPlayerAim)this._controls).PlayerAimPosition; }
        }

        public void ShakeCamera(Vector3 amount, float duration) {
            ((ICameraControl)this._controls).ShakeCamera(amount, duration);
        }

     
        #endregion

        #region IInventory Implementation

        public IDictionary<string, int> ItemTypeCounts {

            get { return this._inventory.ItemTypeCounts; }
        }

        public IOrderedEnumerable<IItem> Items {

            get { return this._inventory.Items; }
        }

        public void AddItem(IItem item) {
            this._inventory.AddItem(item);
        }

        public IItem GetItem(string name) {
            return this._inventory.GetItem(name);
        }

        public IList<T> GetItemsOfType<T>() where T : IItem {
            return this._inventory.GetItemsOfType<T>();
        }

        public void RemoveAllItemsFromInventory(bool callItemRemovedFromInventory) {
            this._inventory.RemoveAllItemsFromInventory(callItemRemovedFromInventory);
        }

        public void RemoveAllItemsFromInventory() {
            this._inventory.RemoveAllItemsFromInventory();
        }

        public IItem RemoveItem(string itemName) {
            return this._inventory.RemoveItem(itemName);
        }

        public IItem RemoveItem(string itemName, bool callItemRemovedFromInventory) {
            return this._inventory.RemoveItem(itemName, callItemRemovedFromInventory);
        }

        public IItem RemoveItem(IItem item, bool callItemRemovedFromInventory) {
            return this._inventory.RemoveItem(item, callItemRemovedFromInventory);
        }

        /// <summary>
        /// This explicit IInventory implementation returns the removed item, while the public void
        /// overload below makes the same call and discards the result. Callers holding a Facade
        /// reference therefore get the void version, and callers holding an IInventory get the
        /// item.
        /// </summary>
        IItem IInventory.RemoveItem(IItem item) {
            return this._inventory.RemoveItem(item);
        }

        public void RemoveItem(IItem item) {
            this._inventory.RemoveItem(item);
        }

        public void UseItem(string name, global::Inventory.Args.IItemUsageArgs args) {
            this._inventory.UseItem(name, args);
        }

        public void UseItem(IItem item, global::Inventory.Args.IItemUsageArgs args) {
            this._inventory.UseItem(item, args);
        }

        #endregion

        #region IPrefabCache Implementation

        /// <summary>
        /// Prefab creation does not use an injected component; it goes to the static
        /// PrefabCache.Instance on each call.
        /// </summary>
        public ReusablePrefab Instantiate(ReusablePrefab prefab) {
            return global::PrefabCache.PrefabCache.Instance.Instantiate(prefab);
        }

        public ReusablePrefab Instantiate(ReusablePrefab prefab, Vector3 position) {
            return global::PrefabCache.PrefabCache.Instance.Instantiate(prefab, position);
        }

        public ReusablePrefab Instantiate(ReusablePrefab prefab, Vector3 position, Quaternion rotation) {
            return global::PrefabCache.PrefabCache.Instance.Instantiate(prefab, position, rotation);
        }

        #endregion

        #region ICommunication Implementation

        /// <summary>
        /// Used by the movement and jump members above as well as by outside callers; the name and
        /// args are passed through unchanged.
        /// </summary>
        public void BroadcastEvent<T>(string eventName, T args) where T : EventArgs {
            this.communication.BroadcastEvent(eventName, args);
        }

        public void SubscribeToEvent<T>(string eventName, global::Communication.Implementation.Communication.EventListener<T> listenerDelegate) where T : EventArgs {
            this.communication.SubscribeToEvent(eventName, listenerDelegate);
        }

        public void UnSubscribeFromEvent<T>(string eventName, global::Communication.Implementation.Communication.EventListener<T> listenerDelegate) where T : EventArgs {
            this.communication.UnSubscribeFromEvent(eventName, listenerDelegate);
        }

        #endregion

        /// <summary>
        /// Assigned once in the constructor; it is declared apart from the other fields but serves
        /// every ICommunication member and the input broadcasts.
        /// </summary>
        private readonly ICommunication communication;
    }
}
