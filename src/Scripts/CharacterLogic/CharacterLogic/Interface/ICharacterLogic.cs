/*
 * Contract for spawning and respawning the single player character, reading it and its alive
 * state, and the player's respawn delay, layer and tag.
 */
namespace CharacterLogic.Interface {

    #region

    using UnityEngine;

    #endregion

    public interface ICharacterLogic {

        bool PlayerCharacterAlive { get; }

        ICharacter PlayerCharacterInstance { get; }

        float PlayerCharacterRespawnDelay { get; }

        int PlayerLayer { get; }

        string PlayerTag { get; }

        void RespawnPlayerCharacter(Vector3 position);

        void SpawnNewPlayerCharacter();

        void SpawnNewPlayerCharacter(Vector3 position);
    }
}
