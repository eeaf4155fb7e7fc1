/*
 * Direction of a movement input: left, right or stop.
 */
namespace ZeroTypes.Enums {

    public enum MovementInputType {

        Left,

        Right,

        Stop
    }
}
