/*
 * A member-less interface implemented by ProjectileLogicComponent.
 */
namespace ProjectileLogic.Interface {

    public interface IProjectileLogic {
    }
}
