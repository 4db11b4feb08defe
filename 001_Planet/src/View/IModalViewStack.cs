namespace Planet.View
{
    /// <summary>
    /// The stack of modal windows shown over the main view stack.
    /// </summary>
    public interface IModalViewStack : IViewStack
    {
    }
}
