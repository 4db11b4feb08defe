/*
 * Internal contract for top notifications; every ShowNotification flag defaults to true.
 */
namespace Planet.Controller.Shared.TopNotification
{
    internal interface ITopNotificationController : IViewController
    {
        void ShowNotification(string notification, bool nguiFont = true, bool enqueue = true, bool sound = true);
    }
}
