using Planet.Model.StatusEffects;
using Planet.View.Game.Shared;
using Uniject;

namespace Planet.View.Shared.StatusEffectItem
{
    /// <summary>
    /// Base of the pooled items that show one status effect: it keeps the effect and shows its
    /// icon; subclasses name the icon sprite and show the rest.
    /// </summary>
    public abstract class StatusEffectItemBase : RuntimeInstantiatedItem, IStatusEffectItemBase
    {
        protected StatusEffectItemBase(TestableGameObject obj) : base(obj)
        {
        }

        /// <summary>
        /// The sprite that shows the effect's icon.
        /// </summary>
        protected abstract UISprite Icon { get; set; }

        public abstract float Height { get; }

        public StatusEffect Model { get; private set; }

        /// <summary>
        /// Hangs the item under parent, named after the effect type, and shows the effect.
        /// </summary>
        public void Initialize(ITransform parent, StatusEffect model)
        {
            Initialize(parent, model.Type.ToString());
            Update(model);
        }

        /// <summary>
        /// Keeps the newer state of the effect and shows its icon.
        /// </summary>
        public virtual void Update(StatusEffect statusEffect)
        {
            Model = statusEffect;
            if (Icon != null)
            {
                Icon.spriteName = statusEffect.IconName;
            }
        }

        public virtual void OnGetFromPool()
        {
            Obj.SetActive(true);
        }

        public virtual void OnPutToPool()
        {
            Model = null;
            Obj.SetActive(false);
        }
    }
}
