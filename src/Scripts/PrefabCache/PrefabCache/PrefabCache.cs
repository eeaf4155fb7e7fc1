/*
 * Pools instances per source prefab. A call reuses an inactive instance if one exists and creates
 * one otherwise. Callers give an instance back by deactivating its game object.
 */
namespace PrefabCache {

    #region

    using System.Collections.Generic;
    using System.Linq;

    using UnityEngine;

    #endregion

    public class PrefabCache : IPrefabCache {

        public static readonly IPrefabCache Instance = new PrefabCache();

        private readonly Dictionary<ReusablePrefab, List<ReusablePrefab>> instances = new();

        public ReusablePrefab Instantiate(ReusablePrefab prefab) {
            return this.Instantiate(prefab, prefab.transform.position);
        }

        public ReusablePrefab Instantiate(ReusablePrefab prefab, Vector3 position) {
            return this.Instantiate(prefab, position, prefab.transform.rotation);
        }

        public ReusablePrefab Instantiate(ReusablePrefab prefab, Vector3 position, Quaternion rotation) {
            // Creates the prefab's pool list on first use; the assignment expression yields the
            // new list.
            var cached = this.instances.GetValueOrDefault(prefab) ?? (this.instances[prefab] = new());
            var instance = cached.FirstOrDefault(reusable => reusable != null && !reusable.gameObject.activeSelf);
            if (instance == null) {
                cached.Add(instance = Object.Instantiate(prefab, position, rotation));
            }

            instance.transform.position = position;
            instance.transform.rotation = rotation;
            // Activating marks the instance as in use, so later calls skip it until it is
            // deactivated again.
            instance.gameObject.SetActive(true);
            return instance;
        }
    }
}
