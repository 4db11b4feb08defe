/*
 * Debug panel view whose Update takes six integers: a task count and five further counters named
 * main, mainMove, highest, high and normal.
 */
using Uniject;
using Uniject.Interface;
using Planet.View.Shared;

namespace Planet.View.Game.DebugPanelView
{
    public interface IDebugPanelView : IView, ITestableComponent, IReleasable 
    {
        void Update(int tasksCount, int main, int mainMove, int highest, int high, int normal);
    }
}
