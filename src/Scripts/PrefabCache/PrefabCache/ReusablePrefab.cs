/*
 * A member-less MonoBehaviour marking objects that PrefabCache can pool.
 */
namespace PrefabCache {

    #region

    using UnityEngine;

    #endregion

    public class ReusablePrefab : MonoBehaviour {
    }
}
