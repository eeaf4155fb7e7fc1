/*
 * Holds at most one player Character and exposes the config's player settings. A new spawn
 * destroys the previous character before building its replacement, so every later call acts on the
 * newest one.
 */
namespace CharacterLogic.Implementation {

    #region

    using CharacterLogic.Interface;

    using UnityAdapter.Args;

    using UnityEngine;

    #endregion

    public class CharacterLogicComponent : ICharacterLogic {

        private readonly ApplicationCoreConfig config;

        private Character character;

        public CharacterLogicComponent(ApplicationCoreConfig config) {
            this.config = config;
        }

        public bool PlayerCharacterAlive {

            // Before any spawn the null-conditional gives a null bool?, and null > 0 is false, so
            // this reads false instead of throwing.
            get { return this.character?.CharacterHealthProperty.Health > 0; }
        }

        public ICharacter PlayerCharacterInstance {

            get { return this.character; }
        }

        public float PlayerCharacterRespawnDelay {

            get { return this.config.PlayerCharacterRespawnDelay; }
        }

        public int PlayerLayer {

            get { return this.config.PlayerLayer; }
        }

        public string PlayerTag {

            get { return this.config.PlayerTag; }
        }

        public void RespawnPlayerCharacter(Vector3 position) {
            // Needs a prior spawn; otherwise the field is null and this throws.
            this.character.Respawn(position);
        }

        public void SpawnNewPlayerCharacter() {
            this.SpawnNewPlayerCharacter(this.config.PlayerSpawnPosition);
        }

        public void SpawnNewPlayerCharacter(Vector3 position) {
            this.character?.Destroy();
            this.character = new Character(this.config, position);
        }
    }
}
