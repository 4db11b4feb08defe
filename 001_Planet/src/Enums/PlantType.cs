/*
 * Seven plant kinds by setting, Plains 0 through Crop 6.
 */
namespace Planet.Enums {
    public enum PlantType {
        Plains,
        Desert,
        Beach,
        Cave,
        Water,
        Nether,
        Crop
    }
}
