/*
 * Moves the main camera and reports the aim point. The constructor attaches a CameraControl to
 * Camera.main, which must already be set, and that behaviour calls MoveCamera each frame. The
 * follow and shake methods only store state for MoveCamera to use.
 */
namespace ControlsLogic.Implementation {

    #region

    using ControlsLogic.Implementation.Controls.Aiming;
    using ControlsLogic.Implementation.Controls.Camera;
    using ControlsLogic.Interface;

    using UnityEngine;

    #endregion

    public class ControlsComponent : IControls, ICameraControl, IPlayerAim {

        private Vector3 lookAtPoint;

        private Vector3 shakeAmount;

        private float shakeDuration;

        public ControlsComponent() {
            Camera.main.gameObject.AddComponent<CameraControl>().Controls = this;
        }

        public Transform CameraCurrentFollowTarget { get; private set; }

        public Vector3 CameraFollowTargetDistance { get; set; }

        public float CameraFollowingTargetDelay { get; set; }

        public float CameraLookAtTargetDelay { get; set; }

        public Vector3 PlayerAimPosition {

            get { return Camera.main.ScreenToWorldPoint(Input.mousePosition); }
        }

        public void CameraFollowTarget(Transform target) {
            this.CameraCurrentFollowTarget = target;
            this.lookAtPoint = target.position;
        }

        public void CameraStopFollow() {
            this.CameraCurrentFollowTarget = null;
        }

        public void ShakeCamera(Vector3 amount, float duration) {
            this.shakeAmount = amount;
            this.shakeDuration = duration;
        }

        public void MoveCamera(Transform camera) {
            var target = this.CameraCurrentFollowTarget;
            if (target != null) {
                // Each frame covers deltaTime/delay of the remaining distance, clamped to 1 by
                // Lerp. From the origin toward (10,2,-10), with deltaTime 0.25 and delay 1, the
                // camera reaches (2.5,0.5,-2.5). With a positive deltaTime, a delay of 0 jumps
                // straight to the target.
                camera.position = Vector3.Lerp(camera.position, target.position + this.CameraFollowTargetDistance, Time.deltaTime / this.CameraFollowingTargetDelay);
                this.lookAtPoint = Vector3.Lerp(this.lookAtPoint, target.position, Time.deltaTime / this.CameraLookAtTargetDelay);
                camera.LookAt(this.lookAtPoint);
            }

            if (this.shakeDuration > 0) {
                camera.position = camera.position + this.shakeAmount;
                // Flipping the sign makes the shake alternate +amount and -amount, so an even
                // number of shake frames returns the camera to its place.
                this.shakeAmount = this.shakeAmount * -1;
                this.shakeDuration -= Time.deltaTime;
            }
        }
    }
}
