/*
 * Exposes the world point the player aims at.
 */
namespace ControlsLogic.Implementation.Controls.Aiming {

    #region

    using UnityEngine;

    #endregion

    public interface IPlayerAim {

        Vector3 PlayerAimPosition { get; }
    }
}
