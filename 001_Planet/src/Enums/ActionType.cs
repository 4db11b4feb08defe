/*
 * Input action kinds; numbering starts at 1, so zero matches none.
 */
namespace Planet.Enums {
    public enum ActionType {
        Click = 1,
        HoldStart,
        HoldFinish,
        ChangeItem,
        StartAiming,
        StopAiming,
        Eat
    }
}
