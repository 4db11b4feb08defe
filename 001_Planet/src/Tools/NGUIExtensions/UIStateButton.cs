namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// A button with an on and off state (sneak, fly), shown by its background tint.
    /// </summary>
    public class UIStateButton : UIIconButton
    {
        private bool _active;

        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                SetSelectedState(value);
            }
        }
    }
}
