/*
 * Testable cursor that can be shown with a break flag and time, or hidden; @break escapes the
 * keyword.
 */
using Planet.Tools.Map;
using Uniject;

namespace Planet.View.Game
{
    public interface ICubeCursor : ITestableComponent
    {
        void                            Hide();
        void                            Show(bool @break, float breakTime);
    }
}
