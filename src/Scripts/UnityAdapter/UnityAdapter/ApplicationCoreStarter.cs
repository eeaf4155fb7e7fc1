/*
 * Unity entry behaviour that builds the application core from Config when Awake runs, so Config
 * must be set first.
 */
namespace UnityAdapter {

    #region

    using UnityAdapter.Args;

    using UnityEngine;

    #endregion

    public class ApplicationCoreStarter : MonoBehaviour {

        public ApplicationCoreConfig Config;

        public void Awake() {
            global::Facade.Implementation.Facade.BuildApplicationCore(this.Config);
        }
    }
}
