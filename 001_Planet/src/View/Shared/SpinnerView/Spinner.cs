using Uniject;
using UnityEngine;

namespace Planet.View.Shared.SpinnerView
{
    /// <summary>
    /// A spinning icon inside a panel (a list that is loading): shown and turning while started,
    /// hidden while stopped.
    /// </summary>
    public class Spinner : TestableComponent, ISpinner
    {
        /// <summary>
        /// Degrees the icon turns per second, as the full-screen spinner.
        /// </summary>
        private const float RotationSpeed = 360f;

        public Spinner(TestableGameObject obj) : base(obj)
        {
        }

        public void Start()
        {
            Obj.SetActive(true);
        }

        public void Stop()
        {
            Obj.SetActive(false);
        }

        public override void Update()
        {
            Obj.Transform.Rotate(new Vector3(0f, 0f, -RotationSpeed * Time.deltaTime));
        }
    }
}
