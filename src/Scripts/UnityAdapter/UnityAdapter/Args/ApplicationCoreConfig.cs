/*
 * Serializable player settings read by CharacterLogicComponent and Character: respawn delay,
 * starting health, layer, spawn position and tag.
 */
namespace UnityAdapter.Args {

    #region

    using System;

    using UnityEngine;

    #endregion

    [Serializable]
    public class ApplicationCoreConfig {

        public float PlayerCharacterRespawnDelay;

        public float PlayerHealth;

        public int PlayerLayer;

        public Vector3 PlayerSpawnPosition;

        public string PlayerTag;
    }
}
