/*
 * Behaviour on the main camera that hands its own transform to ControlsComponent.MoveCamera every
 * LateUpdate.
 */
namespace ControlsLogic.Implementation.Controls.Camera {

    #region

    using UnityEngine;

    #endregion

    public class CameraControl : MonoBehaviour {

        public ControlsComponent Controls;

        public void LateUpdate() {
            this.Controls.MoveCamera(this.transform);
        }
    }
}
