/*
 * Holds health as a plain settable float with no range checks.
 */
namespace DamageSystem.Base {

    public class HealthProperty : IHealthProperty {

        public float Health { get; set; }
    }
}
