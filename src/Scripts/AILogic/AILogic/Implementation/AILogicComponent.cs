/*
 * Implements the member-less IAILogic interface and adds no state or behaviour of its own.
 */
namespace AILogic.Implementation {

    #region

    using AILogic.Interface;

    #endregion

    public class AILogicComponent : IAILogic {
    }
}
