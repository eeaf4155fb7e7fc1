/*
 * Declares level loading by build index or by name.
 */
namespace Level.Interface {

    public interface ILevel {

        void LoadLevel(int numberOfLevel);

        void LoadLevel(string levelName);
    }
}
