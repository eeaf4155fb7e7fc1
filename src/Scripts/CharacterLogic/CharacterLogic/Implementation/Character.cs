/*
 * Models one player character as a game object with a rigidbody and a health value, all built from
 * the shared config. Horizontal moves rewrite only the x of the rigidbody velocity, and Jump
 * rewrites only its y. So a jump keeps sideways motion, and a stop keeps a jump. Kill, Respawn and
 * Destroy change state first and raise their event afterwards, so handlers see the new state.
 */
namespace CharacterLogic.Implementation {

    #region

    using CharacterLogic.Interface;

    using DamageSystem.Base;

    using UnityAdapter.Args;

    using UnityEngine;

    using ZeroTypes.EventArguments;

    #endregion

    public class Character : ICharacter {

        private readonly ApplicationCoreConfig config;

        public Character(ApplicationCoreConfig config, Vector3 position) {
            this.config = config;
            // The game object must exist before the next line, since CharacterTransform reads its
            // transform.
            this.CharacterGameObject = new GameObject("Player") { tag = config.PlayerTag, layer = config.PlayerLayer };
            this.CharacterTransform.position = position;
            this.CharacterRigidbody = this.CharacterGameObject.AddComponent<Rigidbody>();
            this.CharacterHealthProperty = new HealthProperty { Health = config.PlayerHealth };
        }

        public event DestroyedEventHandler CharacterInstanceDestroyed;

        public event KilledEventHandler CharacterKilled;

        public event RespawnedEventHandler CharacterRespawned;

        public GameObject CharacterGameObject { get; }

        public IHealthProperty CharacterHealthProperty { get; }

        public Rigidbody CharacterRigidbody { get; }

        public Transform CharacterTransform {

            get { return this.CharacterGameObject.transform; }
        }

        public void Destroy() {
            Object.Destroy(this.CharacterGameObject);
            this.CharacterInstanceDestroyed?.Invoke(this);
        }

        public void Jump(JumpArgs args) {
            var velocity = this.CharacterRigidbody.velocity;
            this.CharacterRigidbody.velocity = new Vector3(velocity.x, args.Force, velocity.z);
        }

        public void Kill() {
            this.CharacterHealthProperty.Health = 0;
            this.StopMoving();
            this.CharacterKilled?.Invoke(this);
        }

        public void Respawn(Vector3 position) {
            this.CharacterTransform.position = position;
            // Restores the config's starting health, which is why the config is kept in a field.
            this.CharacterHealthProperty.Health = this.config.PlayerHealth;
            this.StopMoving();
            this.CharacterRespawned?.Invoke(this);
        }

        public void StartMoveLeft() {
            this.StartMoveLeft(1.0f);
        }

        public void StartMoveLeft(float speed) {
            // Left is right with the sign flipped: StartMoveLeft(2) sets the x velocity to -2.
            this.StartMoveRight(-speed);
        }

        public void StartMoveRight() {
            this.StartMoveRight(1.0f);
        }

        public void StartMoveRight(float speed) {
            var velocity = this.CharacterRigidbody.velocity;
            this.CharacterRigidbody.velocity = new Vector3(speed, velocity.y, velocity.z);
        }

        public void StopMoving() {
            // Zeroes only x, so velocity (4,6,0) becomes (0,6,0).
            this.StartMoveRight(0);
        }
    }
}
