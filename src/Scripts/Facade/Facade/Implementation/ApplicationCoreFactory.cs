/*
 * Builds the application core with an Autofac container. The configuration object is registered as
 * a ready instance and each logic component under its interface; then the container is built,
 * every component is resolved once and the instances are handed to a new Facade. The registrations
 * are per lifetime scope and every resolve goes through the root container, so each interface
 * yields one shared object.
 */
namespace Facade.Implementation {

    #region

    using Autofac;

    using Communication.Implementation;
    using Communication.Interface;

    using global::Facade.Interface;

    using ItemLogic.Implementation;
    using ItemLogic.Interface;

    using Inventory;

    using Level.Implementation;
    using Level.Interface;

    using AILogic.Implementation;
    using AILogic.Interface;

    using CharacterLogic.Implementation;
    using CharacterLogic.Interface;

    using ControlsLogic.Implementation;
    using ControlsLogic.Interface;

    using ProjectileLogic.Implementation;
    using ProjectileLogic.Interface;

    using UnityAdapter.Args;

    #endregion

    /// <summary>
    /// Dependency injection class
    /// </summary>
    internal class ApplicationCoreFactory {

        #region Public Methods and Operators

        public static IFacade GetProductionApplication(ApplicationCoreConfig config) {
            var applicationCoreBuilder = new ContainerBuilder();

            // Registering the existing object lets any registered constructor that takes an
            // ApplicationCoreConfig receive this exact instance.
            applicationCoreBuilder.RegisterInstance(config);

            applicationCoreBuilder.RegisterType<global::Inventory.Inventory>().As<IInventory>().InstancePerLifetimeScope();

            applicationCoreBuilder.RegisterType<LevelComponent>().As<ILevel>().InstancePerLifetimeScope();

            applicationCoreBuilder.RegisterType<global::Communication.Implementation.Communication>().As<ICommunication>()
                .InstancePerLifetimeScope();

            applicationCoreBuilder.RegisterType<AILogicComponent>().As<IAILogic>().InstancePerLifetimeScope();

            applicationCoreBuilder.RegisterType<CharacterLogicComponent>().As<ICharacterLogic>().InstancePerLifetimeScope();

            applicationCoreBuilder.RegisterType<ItemLogicComponent>().As<IItemLogic>().InstancePerLifetimeScope();

            applicationCoreBuilder.RegisterType<ProjectileLogicComponent>().As<IProjectileLogic>()
                .InstancePerLifetimeScope();

            applicationCoreBuilder.RegisterType<ControlsComponent>().As<IControls>().InstancePerLifetimeScope();
            
            var container = applicationCoreBuilder.Build();

            // Resolves every service once right after building, so each component is constructed
            // here in this order. The AI and projectile logic are not passed to the Facade, so
            // this is the only place this method creates them.
            container.Resolve<IInventory>();
            container.Resolve<ILevel>();
            container.Resolve<ICommunication>();
            container.Resolve<IAILogic>();
            container.Resolve<ICharacterLogic>();
            container.Resolve<IItemLogic>();
            container.Resolve<IProjectileLogic>();
            container.Resolve<IControls>();
            

            // These resolves return the instances created above, not new ones, because they come
            // from the same root container.
            return new Facade(
                container.Resolve<IItemLogic>(), 
                container.Resolve<ICharacterLogic>(), 
                container.Resolve<ILevel>(),
                container.Resolve<IControls>(), 
                container.Resolve<IInventory>(), 
                container.Resolve<ICommunication>());
        }

        #endregion
    }
}
