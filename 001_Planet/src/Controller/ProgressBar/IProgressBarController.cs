namespace Planet.Controller.ProgressBar
{
    /// <summary>
    ///     Represents a contract for controllers of Progress Bar window in each game process.
    /// </summary>
    public interface IProgressBarController : IInteractableViewController
    {
        /// <summary>
        ///     Gets or sets value of progress so that the value will be <i>invalidated</i> in the other thread but visualized in
        ///     the main thread.
        /// </summary>
        int ProgressBarValue { get; set; }

        void Show();

        /// <summary>
        /// SetProgress sets an absolute value; ChangeProgress adds a signed amount.
        /// </summary>
        void SetProgress(int value);

        void ChangeProgress(int diff);

        /// <summary>
        /// Tells the window the state of the escape or back key.
        /// </summary>
        void ProcessEscapePress(bool state);

        void EnableBackButton(bool value);
    }
}
