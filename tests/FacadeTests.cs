/*
 * Exercises the application core through the static Facade instance on top of the engine stub, one
 * scenario per test. The scenarios cover inventory order and removal, weapon cycling and ammo, the
 * player's movement and life cycle, level loading, camera follow, shake and aim, and prefab
 * pooling. The constructor runs before each test and sets Camera.main first, because
 * ControlsComponent reads it when constructed.
 */
namespace Tests {

    #region

    using System.Collections.Generic;
    using System.Linq;

    using Communication.Implementation;
    using ControlsLogic.Implementation.Controls.Camera;
    using Facade.Implementation;
    using Inventory.Args;
    using Inventory.ItemTypes;
    using PrefabCache;
    using UnityAdapter;
    using UnityEngine;
    using Xunit;
    using ZeroTypes.EventArguments;

    #endregion

    public class FacadeTests {

        public FacadeTests() {
            Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
            var starter = new GameObject("Core").AddComponent<ApplicationCoreStarter>();
            starter.Config = new UnityAdapter.Args.ApplicationCoreConfig { PlayerHealth = 100, PlayerSpawnPosition = new Vector3(1, 2, 3) };
            starter.Awake();
        }

        private static Facade Core => (Facade)Facade.Instance;

        [Fact]
        public void InventoryKeepsItemsByName() {
            var items = new[] { "C", "A", "B" }.Select(name => new Weapon { Name = name }).ToList();
            items.ForEach(Core.AddItem);
            Assert.Equal("ABC", string.Concat(Core.Items.Select(item => item.Name)));
            Assert.Equal(3, Core.ItemTypeCounts["Weapon"]);
            Core.RemoveItem("A");
            Assert.Null(Core.GetItem("A"));
            // items[1] is the item named A; removal by name notifies it, so its Log reads removed.
            Assert.Equal("removed", items[1].Log);
        }

        [Fact]
        public void WeaponsCycleAndSpendAmmo() {
            var pistol = new Weapon { Name = "Pistol", Ammo = 1 };
            var rifle = new Weapon { Name = "Rifle" };
            Core.AddItem(pistol);
            Core.AddItem(rifle);
            Core.SelectWeapon("Rifle");
            Core.SelectNextWeapon();
            Core.UseCurrentWeapon(null);
            Core.UseCurrentWeapon(null);
            Core.SelectPreviousWeapon();
            Core.AddAmmoToWeapon("Rifle", 2);
            Core.AddAmmoToWeapon(rifle, 3);
            // Selecting Rifle and then next wraps to Pistol. The first use spends its only round
            // and logs used, and the second finds Ammo 0. Previous returns to Rifle, which gets 2
            // plus 3 rounds.
            Assert.Equal(("used", rifle, 5), (pistol.Log, Core.ActiveWeapon, rifle.Ammo));
        }

        [Fact]
        public void PlayerCharacterMovesDiesAndRespawns() {
            var log = new List<object>();
            Communication.EventListener<MovementInputEventArgs> listener = args => log.Add(args.Speed);
            Core.SubscribeToEvent("MovementInput", listener);
            Core.SpawnNewPlayerCharacter();
            Core.StartMoveRight(4);
            Core.Jump(new JumpArgs(6));
            Core.UnSubscribeFromEvent("MovementInput", listener);
            Core.StopMoving();
            // StartMoveRight(4) and a jump of 6 give (4,6,0); stopping clears only x.
            Assert.Equal(new Vector3(0, 6, 0), Core.CharacterRigidbody.velocity);
            Core.CharacterKilled += character => log.Add((Core.PlayerCharacterAlive, character.CharacterTransform.position));
            Core.CharacterRespawned += character => log.Add((Core.PlayerCharacterAlive, character.CharacterTransform.position));
            Core.CharacterInstanceDestroyed += character => log.Add(character.CharacterGameObject.activeSelf);
            // Health is 0 before CharacterKilled fires, so the handler logs false at the spawn
            // position (1,2,3).
            Core.Kill();
            Core.RespawnPlayerCharacter(new Vector3(5, 0, 0));
            // The old character is destroyed before its event fires, so the handler sees an
            // inactive object and logs false.
            Core.SpawnNewPlayerCharacter();
            Assert.Equal(new object[] { 4f, (false, new Vector3(1, 2, 3)), (true, new Vector3(5, 0, 0)), false }, log);
        }

        [Fact]
        public void LevelsReachTheEngine() {
            Core.LoadLevel(3);
            Core.LoadLevel("Caves");
            Assert.Equal((3, "Caves"), (Application.loadedLevel, Application.loadedLevelName));
        }

        [Fact]
        public void CameraFollowsShakesAndAims() {
            var target = new GameObject("Target").transform;
            target.position = new Vector3(10, 0, 0);
            Core.CameraFollowTargetDistance = new Vector3(0, 2, -10);
            Core.CameraFollowingTargetDelay = 1;
            Core.CameraFollowTarget(target);
            Time.deltaTime = 0.25f;
            var camera = Camera.main.gameObject.GetComponent<CameraControl>();
            camera.LateUpdate();
            // A quarter of the way from the origin to (10,2,-10) is (2.5,0.5,-2.5). The look-at
            // delay stays 0, so the view point jumps to (10,0,0) and forward is (7.5,-0.5,2.5).
            Assert.Equal((new Vector3(2.5f, 0.5f, -2.5f), new Vector3(7.5f, -0.5f, 2.5f)), (camera.transform.position, camera.transform.forward));
            Core.CameraStopFollow();
            Core.ShakeCamera(new Vector3(1, 0, 0), 0.5f);
            camera.LateUpdate();
            Input.mousePosition = new Vector3(1, 1, 0);
            // Following has stopped, so the last frame only shook x up to 3.5; the stub adds the
            // mouse point (1,1,0) to that.
            Assert.Equal(new Vector3(4.5f, 1.5f, -2.5f), Core.PlayerAimPosition);
            camera.LateUpdate();
            camera.LateUpdate();
            // The second shake frame subtracts 1 and runs the shake time out to 0; the third frame
            // changes nothing.
            Assert.Equal(new Vector3(2.5f, 0.5f, -2.5f), camera.transform.position);
        }

        [Fact]
        public void PrefabCacheReusesDeactivatedInstances() {
            var prefab = new GameObject("Bullet").AddComponent<ReusablePrefab>();
            var first = Core.Instantiate(prefab);
            Assert.NotSame(first, Core.Instantiate(prefab));
            first.gameObject.SetActive(false);
            // Deactivation returns first to the pool, and this call reuses and reactivates it at
            // the new position.
            Assert.Same(first, Core.Instantiate(prefab, new Vector3(2, 0, 0)));
            Assert.Equal((true, new Vector3(2, 0, 0)), (first.gameObject.activeSelf, first.transform.position));
        }

        private class Weapon : IWeapon {

            public string Log = "";

            public string Name { get; set; }

            public int Ammo { get; set; }

            public void Use(IItemUsageArgs args) => this.Log += "used";

            public void ItemRemovedFromInventory() => this.Log += "removed";
        }
    }
}
