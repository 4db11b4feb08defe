namespace Planet.Tools.Pool
{
    /// <summary>
    /// An object a pool hands out more than once. The pool calls these as the object leaves and
    /// comes back, so the object can show, hide and reset itself.
    /// </summary>
    public interface IPoolable
    {
        void OnGetFromPool();

        void OnPutToPool();
    }
}
