/*
 * Shows a red damage overlay that points toward the attacker. The constructor builds the overlay
 * mesh from a generated texture and the damage atlas, then anchors the widget to the UI root. Show
 * converts the enemy position into a screen-relative angle and anchors and rotates the widget
 * toward one of eight screen edges or corners. It then fades the color from transparent to opaque
 * red. When the fade finishes, OnDamageSpriteFinished hides the object and unsubscribes, and
 * _isDamageSpriteShowing rejects new Show calls until then.
 */
using System.Collections.Generic;
using Planet.Model.Atlas;
using Planet.Model.Environment;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Uniject.Interface;

namespace Planet.View.Game.Survival
{
    public class DamageSpriteView : TestableComponent, IDamageSpriteView
    {
        /// <summary>
        /// All three of these fields are looked up on the same DamageTexture child.
        /// </summary>
        [Specify("DamageTexture")]
        private TweenColor _damageTween;

        [Specify("DamageTexture")]
        private MeshFilter _meshFilter;

        [Specify("DamageTexture")]
        private MeshRenderer _renderer;

        [Specify("")]
        private UIWidget _widget;
        private bool _isDamageSpriteShowing;

        /// <summary>
        /// Same red with alpha 0 and 1, so the tween fades the overlay in.
        /// </summary>
        private static readonly Color FadeFromColor = new Color(1, 0, 0, 0);
        private static readonly Color FadeToColor = new Color(1, 0, 0, 1);

        public DamageSpriteView(
            [Resource("Prefabs/View/Game/HUD/DamageSprite", ScenePath = "UI Root/Game/Survival")] TestableGameObject obj,
            IUIRootInheritor uiRoot, ITextureGenerator textureGenerator, IAtlasResources atlasResources
        ) : base(obj)
        {
            // Hidden until the first Show.
            Obj.SetActive(false);
            var templateMeshData = textureGenerator.RenderTexture(
                textureGenerator.GenerateTexture(20, 0.5f), atlasResources.DamageAtlas
                );
            templateMeshData.ToMesh(_meshFilter.mesh, _renderer);
            _renderer.sortingOrder = 1;

            _widget.SetUnifiedAnchor(uiRoot.Transform);
        }

        /// <summary>
        /// Return angle to enemy.
        /// </summary>
        /// <param name="myPos">Player position</param>
        /// <param name="myAngle">Player Y axes angle in radians</param>
        /// <param name="enemyPos">Enemy position</param>
        private float GetAngleToEnemy(Vector3 myPos, float myAngle, Vector3 enemyPos)
        {
            // Measures the enemy's bearing in the XZ plane from +X, mirrored so that +Z is 270,
            // and makes it relative to the player's yaw. For example, with myAngle 90° and the
            // enemy straight along +X, the angle is 360 - 0 = 360, then (360 - 0) % 360 = 0, which
            // is the top sector. With the enemy along +Z the result is 270, which is the left
            // sector.
            myAngle *= Mathf.Rad2Deg;

            Vector3 dir = new Vector3(enemyPos.x - myPos.x, 0, enemyPos.z - myPos.z);
            Vector3 axisDir = new Vector3(1, 0, 0);
            // Acos only yields 0 to 180 degrees, so which side the enemy is on is decided from
            // dir.z below.
            float angle = Mathf.Rad2Deg * Mathf.Acos(Vector3.Dot(dir, axisDir) / (Vector3.Magnitude(dir) * Vector3.Magnitude(axisDir)));

            if (myAngle < 0)
            {
                myAngle += 360;
            }
            if (dir.z >= 0)
            {
                angle = 360 - angle;
            }

            // The C# % operator keeps the sign of a negative operand, which is why negative
            // results are wrapped by adding 360 afterwards.
            angle = (angle - (myAngle - 90)) % 360;

            if (angle < 0)
            {
                angle += 360;
            }

            return angle;
        }

        public void Show(Vector3 playerPos, float playerDir, Vector3 enemyPos)
        {
            // While a fade is running, further hits are ignored and the overlay stays where it
            // was.
            if (_isDamageSpriteShowing)
                return;

            _isDamageSpriteShowing = true;

            _damageTween.FadeTo(FadeFromColor, FadeToColor);

            Obj.SetActive(true);

            // A zero enemy position means the direction is unknown. The angle is then 0, and the
            // full-screen branch below replaces the directional anchors.
            var angleToEnemy = enemyPos != Vector3.zero ? GetAngleToEnemy(playerPos, playerDir, enemyPos) : 0;

            // The transform is reset on every call because an earlier Show may have left it
            // rotated by 180 or scaled by 50.
            Obj.Transform.LocalScale = Vector3.one;
            Obj.Transform.LocalPosition = Vector3.zero;
            Obj.Transform.Rotation = Quaternion.Euler(0, 0, 0);

            // if enemy is behind make image 180 degree rotated
            if (angleToEnemy >= 67.5f && angleToEnemy < 292.5f)
            {
                Obj.Transform.Rotation = Quaternion.Euler(0, 0, 180);
            }

            // unknown angle
            if (enemyPos == Vector3.zero)
            {
                // scale damage sprite to full screen
                Obj.Transform.LocalScale *= 50;
            }
            else if (angleToEnemy >= 337.5f || angleToEnemy < 22.5f)
            {
                // Eight 45-degree sectors are centered on 0 (top), 45, 90 and so on, clockwise.
                // Relative anchor values of 0, 0.5 or 1 pin the widget to the left, center or
                // right and to the bottom, middle or top. For example, an angle of 100 falls in
                // 67.5 to 112.5, which gives the right edge at half height.
                _widget.leftAnchor.relative = _widget.rightAnchor.relative = 0.5f;
                _widget.topAnchor.relative = _widget.bottomAnchor.relative = 1f;
            }
            else if (angleToEnemy >= 22.5f && angleToEnemy < 67.5f)
            {
                _widget.leftAnchor.relative = _widget.rightAnchor.relative = 1f;
                _widget.topAnchor.relative = _widget.bottomAnchor.relative = 1f;
            }
            else if (angleToEnemy >= 67.5f && angleToEnemy < 112.5f)
            {
                _widget.leftAnchor.relative = _widget.rightAnchor.relative = 1f;
                _widget.topAnchor.relative = _widget.bottomAnchor.relative = 0.5f;
            }
            else if (angleToEnemy >= 112.5f && angleToEnemy < 157.5f)
            {
                _widget.leftAnchor.relative = _widget.rightAnchor.relative = 1f;
                _widget.topAnchor.relative = _widget.bottomAnchor.relative = 0f;
            }
            else if (angleToEnemy >= 157.5f && angleToEnemy < 202.5f)
            {
                _widget.leftAnchor.relative = _widget.rightAnchor.relative = 0.5f;
                _widget.topAnchor.relative = _widget.bottomAnchor.relative = 0f;
            }
            else if (angleToEnemy >= 202.5f && angleToEnemy < 247.5f)
            {
                _widget.leftAnchor.relative = _widget.rightAnchor.relative = 0f;
                _widget.topAnchor.relative = _widget.bottomAnchor.relative = 0f;
            }
            else if (angleToEnemy >= 247.5f && angleToEnemy < 292.5f)
            {
                _widget.leftAnchor.relative = _widget.rightAnchor.relative = 0f;
                _widget.topAnchor.relative = _widget.bottomAnchor.relative = 0.5f;
            }
            else if (angleToEnemy >= 292.5f && angleToEnemy < 337.5f)
            {
                _widget.leftAnchor.relative = _widget.rightAnchor.relative = 0f;
                _widget.topAnchor.relative = _widget.bottomAnchor.relative = 1f;
            }

            // Subscribed on each Show and removed in OnDamageSpriteFinished. Because Show is
            // blocked until then, only one handler is attached at a time.
            EventDelegate.Add(_damageTween.onFinished, OnDamageSpriteFinished);
        }

        private void OnDamageSpriteFinished()
        {
            _isDamageSpriteShowing = false;
            Obj.SetActive(false);
            EventDelegate.Remove(_damageTween.onFinished, OnDamageSpriteFinished);
        }

        public IList<IReleasable> Release()
        {
            Obj.Destroy();

            // Nothing beyond the destroyed object is handed back for release.
            return null;
        }
    }
}
