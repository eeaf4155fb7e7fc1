/*
 * Loads a level by build index or by name, passing each call straight to Application.LoadLevel.
 */
namespace Level.Implementation {

    #region

    using Level.Interface;

    using UnityEngine;

    #endregion

    public class LevelComponent : ILevel {

        public void LoadLevel(int numberOfLevel) {
            Application.LoadLevel(numberOfLevel);
        }

        public void LoadLevel(string levelName) {
            Application.LoadLevel(levelName);
        }
    }
}
