/*
 * A member-less interface implemented by ControlsComponent.
 */
namespace ControlsLogic.Interface {

    public interface IControls {
    }
}
