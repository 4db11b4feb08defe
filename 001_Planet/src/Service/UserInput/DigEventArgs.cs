/*
 * Carries two float timings for a dig event, the dig start time and a delay, both settable after
 * construction.
 */
namespace Planet.Service.UserInput
{
    public class DigEventArgs
    {
        #region Constructors

        public DigEventArgs(float timeDigStart, float digTimeDelay)
        {
            TimeDigStart = timeDigStart;
            DigTimeDelay = digTimeDelay;
        }

        #endregion
        #region public properties
        public float DigTimeDelay { get; set; }

        public float TimeDigStart { get; set; }

        #endregion

    }
}
