/*
 * Ten tutorial steps in declared order, Movement 0 to Finish 9.
 */
namespace Planet.Enums {
    public enum TutorialGoalType {
        Movement,
        Look,
        Jump,
        Dig,
        Mine,
        Craft,
        Drop,
        Chest,
        PutBlock,
        Finish
    }
}
