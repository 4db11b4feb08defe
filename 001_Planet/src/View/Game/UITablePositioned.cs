namespace Planet.View.Game
{
    /// <summary>
    /// A table that lays its children out again whenever one of them is shown or hidden, so
    /// hiding a row closes the gap it leaves.
    /// </summary>
    public class UITablePositioned : UITable
    {
        private int _lastActiveChildren = -1;

        protected override void Update()
        {
            var active = 0;
            for (var i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i).gameObject.activeSelf)
                {
                    active++;
                }
            }
            if (active != _lastActiveChildren)
            {
                _lastActiveChildren = active;
                repositionNow = true;
            }
            base.Update();
        }
    }
}
