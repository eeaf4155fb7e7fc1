/*
 * Immutable event data pairing a speed with a movement direction; the tests listen for it under
 * the event name MovementInput.
 */
namespace ZeroTypes.EventArguments {

    #region

    using System;

    using ZeroTypes.Enums;

    #endregion

    public class MovementInputEventArgs : EventArgs {

        public MovementInputEventArgs(float speed, MovementInputType movementInputType) {
            this.Speed = speed;
            this.MovementInputType = movementInputType;
        }

        public float Speed { get; }

        public MovementInputType MovementInputType { get; }
    }
}
