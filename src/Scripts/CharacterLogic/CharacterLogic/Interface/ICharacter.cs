/*
 * Contract for a controllable player character: its Unity object, rigidbody, transform and health,
 * sideways movement and jumping, and kill, respawn and destroy operations. Each delegate passes
 * the character that raised the event, so one handler can serve several characters.
 */
namespace CharacterLogic.Interface {

    #region

    using DamageSystem.Base;

    using UnityEngine;

    using ZeroTypes.EventArguments;

    #endregion

    public delegate void DestroyedEventHandler(ICharacter character);

    public delegate void KilledEventHandler(ICharacter character);

    public delegate void RespawnedEventHandler(ICharacter character);

    public interface ICharacter {

        event DestroyedEventHandler CharacterInstanceDestroyed;

        event KilledEventHandler CharacterKilled;

        event RespawnedEventHandler CharacterRespawned;

        GameObject CharacterGameObject { get; }

        IHealthProperty CharacterHealthProperty { get; }

        Rigidbody CharacterRigidbody { get; }

        Transform CharacterTransform { get; }

        void Jump(JumpArgs args);

        void Kill();

        void Respawn(Vector3 position);

        void StartMoveLeft();

        void StartMoveLeft(float speed);

        void StartMoveRight();

        void StartMoveRight(float speed);

        void StopMoving();
    }
}
