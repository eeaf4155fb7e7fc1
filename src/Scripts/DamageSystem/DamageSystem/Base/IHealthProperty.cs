/*
 * Contract for a readable and writable health value used by characters.
 */
namespace DamageSystem.Base {

    public interface IHealthProperty {

        float Health { get; set; }
    }
}
