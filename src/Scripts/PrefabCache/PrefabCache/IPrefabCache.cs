/*
 * Declares pooled creation of ReusablePrefab instances, optionally at a given position and
 * rotation.
 */
namespace PrefabCache {

    #region

    using UnityEngine;

    #endregion

    public interface IPrefabCache {

        ReusablePrefab Instantiate(ReusablePrefab prefab);

        ReusablePrefab Instantiate(ReusablePrefab prefab, Vector3 position);

        ReusablePrefab Instantiate(ReusablePrefab prefab, Vector3 position, Quaternion rotation);
    }
}
