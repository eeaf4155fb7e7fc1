/*
 * Immutable event data holding the vertical velocity that Character.Jump applies.
 */
namespace ZeroTypes.EventArguments {

    #region

    using System;

    #endregion

    public class JumpArgs : EventArgs {

        public JumpArgs(float force) {
            this.Force = force;
        }

        public float Force { get; }
    }
}
