/*
 * Contract for a dead-player model. Init takes the camera transform, StartDieAnimation takes a
 * Vector3i killer position, and KillerPosition is settable. Skin, armor and light color can be
 * updated.
 */
using Planet.Model.Map;
using Planet.Tools.Map;
using UnityEngine;
using Uniject;

namespace Planet.View.Entity
{
    public interface IPlayerDeath
    {
        void        Init(ITransform camera);
        void        Reset();
        void        ChangeLightLevel(Color color);
        void        ChangeArmor(Model.Map.Item.ItemStack[] armors);
        void        StartDieAnimation(Vector3i killerPosition);
        void        SetDeadPlayerModelSkin(Texture2D texture, Vector2 textureOffset);
        Vector3i    KillerPosition { get; set; }
    }
}
