/*
 * Implements the member-less IProjectileLogic and adds no behaviour.
 */
namespace ProjectileLogic.Implementation {

    #region

    using ProjectileLogic.Interface;

    #endregion

    public class ProjectileLogicComponent : IProjectileLogic {
    }
}
