/*
 * A member-less interface that declares no operations.
 */
namespace Facade.Interface {

    public interface IFacade {
    }
}
