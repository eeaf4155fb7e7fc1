/*
 * A marker interface with no members, implemented by AILogicComponent.
 */
namespace AILogic.Interface {

    public interface IAILogic {
    }
}
