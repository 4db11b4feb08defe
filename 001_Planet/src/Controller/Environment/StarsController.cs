/*
 * Fades and turns a field of stars over the day-night cycle. The constructor subscribes to the
 * time controller's Tick, picks the starting phase from the current time, builds one combined star
 * mesh and sets the first rotation. Each tick then advances a four-phase cycle, WaitDay, Appear,
 * Show, Disappear and back to WaitDay. Appear and Disappear set the material alpha from where the
 * time falls in their periods, and each visible phase turns the sky about its vertical axis.
 */
using System;
using Planet.Enums.Environment;
using Planet.Model.Environment;
using Planet.Tools;
using Planet.View.Environment;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller.Environment
{
    public class StarsController : TestableComponent, IStarsController
    {
        /// <summary>
        /// Radius of the sphere the stars are placed on in CreateStars.
        /// </summary>
        private const int StarsRadius = 77;
        private const int StarsCount = 100;
        /// <summary>
        /// The four periods pick the phase: fade in from 19:00 to 20:00, night until 4:00, fade out
        /// until 5:00, hidden until 19:00; the night period crosses midnight, so its start is later
        /// than its end.
        /// </summary>
        private static readonly TimeDatePeriod StarsAppearsTimePeriod = new TimeDatePeriod(new TimeDate(19, 0, 0), new TimeDate(20, 0, 0));
        private static readonly TimeDatePeriod NightTimePeriod = new TimeDatePeriod(new TimeDate(20, 0, 0), new TimeDate(4, 0, 0));
        private static readonly TimeDatePeriod StarsDisappearsTimePeriod = new TimeDatePeriod(new TimeDate(4, 0, 0), new TimeDate(5, 0, 0));
        private static readonly TimeDatePeriod DayTimePeriod = new TimeDatePeriod(new TimeDate(5, 0, 0), new TimeDate(19, 0, 0));

        private readonly ITimeController _timeController;
        private readonly IEnvironmentGameObjectFactory _environmentGameObjectFactory;

        [Specify("Stars")]
        private readonly GameObject _gameObject;
        [Specify("Stars")]
        private readonly MeshFilter _meshFilter;
        [Specify("Stars")]
        private readonly MeshRenderer _meshRenderer;

        /// <summary>
        /// Renderer.material gives this renderer its own material instance, so alpha changes reach
        /// only the stars.
        /// </summary>
        private readonly Material _starsMaterial;
        private MoonStarsState _currentStarsState;
        
        public StarsController([Specify(Path = "Sky/Stars")]TestableGameObject obj, ITimeController timeController, IEnvironmentGameObjectFactory environmentGameObjectFactory) : base(obj)
        {
            _timeController = timeController;
            _environmentGameObjectFactory = environmentGameObjectFactory;
            // _meshRenderer is read in the constructor body, so the Specify fields must already be
            // set when it runs.
            _starsMaterial = _meshRenderer.material;

            _timeController.Tick += TimeControllerOnTick;

            SetStartState();
            CreateStars();
            RotateStars(_timeController.Now);
        }

        /// <summary>
        /// Sets the phase and renderer straight from the clock, with no fade. Only the Show branch
        /// sets alpha, to fully opaque; in Appear and Disappear, alpha is set on the next tick. If
        /// no period contains the time, the renderer and the phase stay as they were.
        /// </summary>
        private void SetStartState()
        {
            TimeDate time = _timeController.Now;

            if (DayTimePeriod.Contains(time))
            {
                _meshRenderer.enabled = false;
                _currentStarsState = MoonStarsState.WaitDay;
            }
            else if (StarsAppearsTimePeriod.Contains(time))
            {
                _meshRenderer.enabled = true;
                _currentStarsState = MoonStarsState.Appear;
            }
            else if (NightTimePeriod.Contains(time))
            {
                Color currentColor = _starsMaterial.color;
                currentColor.a = 1;
                _starsMaterial.color = currentColor;
                _meshRenderer.enabled = true;
                _currentStarsState = MoonStarsState.Show;
            }
            else if (StarsDisappearsTimePeriod.Contains(time))
            {
                _meshRenderer.enabled = true;
                _currentStarsState = MoonStarsState.Disappear;
            }
        }

        /// <summary>
        /// Turns the whole sky object on or off; turning it on resets the phase and renderer from
        /// the current time.
        /// </summary>
        public void SetActive(bool state)
        {
            Obj.SetActive(state);
            
            if (state)
            {
                SetStartState();
            }
        }

        /// <summary>
        /// Each tick either continues the current phase or, once its period no longer holds the
        /// time, moves one phase on. If time jumps from day to 22:00, the first tick goes from
        /// WaitDay to Appear and the second from Appear to Show.
        /// </summary>
        private void TimeControllerOnTick()
        {
            TimeDate time = _timeController.Now;

            switch (_currentStarsState)
            {
                case MoonStarsState.WaitDay:
                    if (!DayTimePeriod.Contains(time))
                    {
                        ChangeState(MoonStarsState.Appear);
                    }
                    break;

                case MoonStarsState.Appear:
                    if (StarsAppearsTimePeriod.Contains(time))
                    {
                        Appear(time);
                    }
                    else
                    {
                        ChangeState(MoonStarsState.Show);
                    }
                    break;

                case MoonStarsState.Show:
                    if (NightTimePeriod.Contains(time))
                    {
                        Show(time);
                    }
                    else
                    {
                        ChangeState(MoonStarsState.Disappear);
                    }
                    break;

                case MoonStarsState.Disappear:
                    if (StarsDisappearsTimePeriod.Contains(time))
                    {
                        Disappear(time);
                    }
                    else
                    {
                        ChangeState(MoonStarsState.WaitDay);
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Places StarsCount temporary stars on a sphere, copies their meshes and world matrices
        /// into CombineInstances, destroys them, and merges the result into this object's mesh, so
        /// the whole sky draws as one mesh.
        /// </summary>
        private void CreateStars()
        {
            System.Random rnd = new System.Random(UnityEngine.Random.Range(0, 10000));

            IStarGameObject[] starGameObjectArray = new IStarGameObject[StarsCount];

            for (int i = 0; i < StarsCount; i++)
            {
                // Angles are whole degrees: theta from 0 to 199, phi from 0 to 179.
                int indexOn3600 = rnd.Next(0, 200);
                int indexOn360 = rnd.Next(0, 180);

                float theta = indexOn3600 * Mathf.Deg2Rad;
                float phi = indexOn360 * Mathf.Deg2Rad;

                // Spherical to Cartesian: theta 90 and phi 0 give (77, 0, 0). Because phi stays
                // below 180, y goes negative only when theta is above 180.
                float posX = StarsRadius * MathU.Sin(theta) * MathU.Cos(phi);
                float posY = StarsRadius * MathU.Sin(theta) * MathU.Sin(phi);
                float posZ = StarsRadius * MathU.Cos(theta);
                
                IStarGameObject star = _environmentGameObjectFactory.GetStar();

                star.Transform.LocalPosition = new Vector3(posX, posY, posZ);
                star.LocalScale = Vector3.one * ((float)rnd.NextDouble() * 0.3f + 0.2f);
                star.Transform.Position -= Obj.Transform.Position;
                star.Transform.LookAt(Vector3.zero);
                
                starGameObjectArray[i] = star;
            }

            MeshFilter[] mfArray = new MeshFilter[StarsCount];
            for (int i = 0; i < StarsCount; i++)
            {
                mfArray[i] = starGameObjectArray[i].MeshFilter;
            }

            var combine = new CombineInstance[StarsCount];
            for (int i = 0; i < StarsCount; i++)
            {
                combine[i].mesh = mfArray[i].sharedMesh;
                // The world matrix is taken before the star is destroyed below.
                combine[i].transform = mfArray[i].transform.localToWorldMatrix;

                starGameObjectArray[i].Destroy();
            }

            if (_meshFilter.mesh == null)
            {
                _meshFilter.mesh = new Mesh();
            }
            _meshFilter.mesh.CombineMeshes(combine);            
        }
        
        /// <summary>
        /// Yaw in degrees is Ticks times 0.01, so 36000 ticks make one full turn.
        /// </summary>
        private void RotateStars(TimeDate time)
        {
            Obj.Transform.Rotation = Quaternion.Euler(0, time.Ticks * .01F, 0);
        }

        /// <summary>
        /// Alpha falls across 4:00 to 5:00: if InverseLerp gives 0.25, alpha is 0.75.
        /// </summary>
        private void Disappear(TimeDate time)
        {
            Color currentColor = _starsMaterial.color;
            currentColor.a = 1 - StarsDisappearsTimePeriod.InverseLerp(time);
            _starsMaterial.color = currentColor;
            RotateStars(time);
        }
        
        /// <summary>
        /// Only rotates; alpha stays at what the previous phase or SetStartState left.
        /// </summary>
        private void Show(TimeDate time)
        {
            RotateStars(time);
        }

        private void Appear(TimeDate time)
        {
            Color currentColor = _starsMaterial.color;
            currentColor.a = StarsAppearsTimePeriod.InverseLerp(time);
            _starsMaterial.color = currentColor;
            RotateStars(time);
        }

        /// <summary>
        /// Runs the new phase's entry step, then records the phase. Appear and Disappear apply the
        /// fade at once, so alpha matches the clock on the tick that switches.
        /// </summary>
        private void ChangeState(MoonStarsState nextState)
        {
            switch (nextState)
            {
                case MoonStarsState.WaitDay:
                    _meshRenderer.enabled = false;
                    break;
                case MoonStarsState.Appear:
                    Appear(_timeController.Now);
                    _meshRenderer.enabled = true;
                    break;
                case MoonStarsState.Show:
                    _meshRenderer.enabled = true;
                    break;
                case MoonStarsState.Disappear:
                    Disappear(_timeController.Now);
                    _meshRenderer.enabled = true;
                    break;
            }

            _currentStarsState = nextState;
        }

        /// <summary>
        /// Toggles _gameObject directly and, unlike SetActive, leaves the phase and renderer
        /// unchanged.
        /// </summary>
        public bool IsVisible
        {
            get { return _gameObject.activeSelf; }
            set { _gameObject.SetActive(value); }
        }

        /// <summary>
        /// Removing the handler stops the time controller from calling into this component after it
        /// is destroyed.
        /// </summary>
        public override void OnDestroy()
        {
            if (_timeController != null)
            {
                _timeController.Tick -= TimeControllerOnTick;
            }

            base.OnDestroy();
        }
    }
}
