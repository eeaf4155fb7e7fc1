/*
 * A member-less interface implemented by ItemLogicComponent.
 */
namespace ItemLogic.Interface {

    public interface IItemLogic {
    }
}
