namespace Planet.View
{
    /// <summary>
    /// The modal windows' own stack; it works as the main view stack does, kept apart so that
    /// modal windows do not take part in the main stack's show and hide rules.
    /// </summary>
    public class ModalViewStack : ViewStack, IModalViewStack
    {
    }
}
