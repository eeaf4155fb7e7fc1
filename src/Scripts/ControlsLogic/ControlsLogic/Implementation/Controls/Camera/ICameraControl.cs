/*
 * Declares following a target transform at an offset, with separate smoothing delays for position
 * and view direction, and a timed camera shake.
 */
namespace ControlsLogic.Implementation.Controls.Camera {

    #region

    using UnityEngine;

    #endregion

    public interface ICameraControl {

        Transform CameraCurrentFollowTarget { get; }

        Vector3 CameraFollowTargetDistance { get; set; }

        float CameraFollowingTargetDelay { get; set; }

        float CameraLookAtTargetDelay { get; set; }

        void CameraFollowTarget(Transform target);

        void CameraStopFollow();

        void ShakeCamera(Vector3 amount, float duration);
    }
}
