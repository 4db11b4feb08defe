/*
 * Takes craft list rows from pools and keeps track of them. Each Create method takes a row from
 * its pool, makes sure it has a tool button, initializes it, and records it. _items keeps creation
 * order for indexing and enumeration, and ItemsByCategory groups rows by recipe category. Dummies
 * enter only _items. ClearItems returns every row between rebuilds, and Release hands the pools
 * themselves to the caller.
 */
using System.Collections;
using System.Collections.Generic;
using Ninject;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Craft;
using Planet.Tools.Pool;
using Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem;
using Planet.View.Shared.ToolButton;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Factory.CraftListItemFactory
{
    /// <summary>
    /// Makes the rows of the craft list from pools, one for each kind of row, and keeps them in
    /// the order made (the order the list shows them in) and by category (a category's head
    /// first). Each row gets a tool button for the recipe's result the first time it is made.
    /// ClearItems puts every row back.
    /// </summary>
    internal class CraftListItemFactory : ICraftListItemFactory
    {
        /// <summary>
        /// The same limit goes to all three pools, each of which is created with zero as its second
        /// argument.
        /// </summary>
        private const int MaxFreeItems = 40;

        private readonly IToolButtonFactory _toolButtonFactory;
        private readonly IAtlasResources _atlasResources;
        private readonly GameObjectPool<CraftListItem> _itemPool;
        private readonly GameObjectPool<CategoryCraftListItem> _categoryItemPool;
        private readonly GameObjectPool<CraftListSubItem> _subItemPool;
        /// <summary>
        /// Holds every row in creation order, dummies included; the indexer, Length and enumeration
        /// all read this list.
        /// </summary>
        private readonly List<ICraftListItem> _items = new List<ICraftListItem>();

        public CraftListItemFactory(IKernel kernel, IToolButtonFactory toolButtonFactory, IAtlasResources atlasResources)
        {
            _toolButtonFactory = toolButtonFactory;
            _atlasResources = atlasResources;
            _itemPool = new GameObjectPool<CraftListItem>(kernel, 0, MaxFreeItems);
            _categoryItemPool = new GameObjectPool<CategoryCraftListItem>(kernel, 0, MaxFreeItems);
            _subItemPool = new GameObjectPool<CraftListSubItem>(kernel, 0, MaxFreeItems);
            ItemsByCategory = new Dictionary<ItemCategory, List<ICraftListItem>>();
        }

        public ICraftListItem this[int key]
        {
            // The index follows creation order, and a key outside 0 to Length minus 1 throws from
            // List.
            get { return _items[key]; }
        }

        public Dictionary<ItemCategory, List<ICraftListItem>> ItemsByCategory { get; private set; }

        public int Length
        {
            get { return _items.Count; }
        }

        public void ClearItems()
        {
            _itemPool.PutAll();
            _categoryItemPool.PutAll();
            _subItemPool.PutAll();
            _items.Clear();
            ItemsByCategory.Clear();
        }

        public ICraftListItem CreateCraftListItem(ITransform parent, string name, int itemCount, IRecipe recipe, bool canBeCrafted,
            int size, UIScrollView uiScrollView)
        {
            var item = _itemPool.Get();
            GiveToolButton(item);
            item.Initialize(recipe, _atlasResources.ItemsNGUIAtlas, size, itemCount, canBeCrafted, parent, name, uiScrollView);
            // The row is recorded under its recipe's category as well as in creation order.
            Add(item, recipe.ItemCategory);
            return item;
        }

        /// <summary>
        /// A blank row that only measures texts; it counts among the rows until ClearItems.
        /// </summary>
        public ICraftListItem CreateDummy(ITransform parent)
        {
            var item = _itemPool.Get();
            GiveToolButton(item);
            // A dummy has no recipe and goes only into _items, so it counts in Length and
            // enumeration but belongs to no category.
            item.Initialize(parent, "Dummy", string.Empty, null, FontType.NGUI, null);
            _items.Add(item);
            return item;
        }

        public ICategoryCraftListItem CreateCategoryCraftListItem(ITransform parent, string name, IRecipe recipe, int size,
            UIScrollView uiScrollView)
        {
            var item = _categoryItemPool.Get();
            GiveToolButton(item);
            item.Initialize(recipe, _atlasResources.ItemsNGUIAtlas, size, parent, name, uiScrollView);
            Add(item, recipe.ItemCategory);
            return item;
        }

        public ICraftListSubItem CreateCraftListSubItem(ITransform parent, string name, int itemCount, IRecipe recipe,
            bool canBeCrafted, int size, UIScrollView uiScrollView, bool isLastItem)
        {
            var item = _subItemPool.Get();
            GiveToolButton(item);
            item.Initialize(recipe, _atlasResources.ItemsNGUIAtlas, size, itemCount, canBeCrafted, parent, name, uiScrollView, isLastItem);
            Add(item, recipe.ItemCategory);
            return item;
        }

        public IEnumerator<ICraftListItem> GetEnumerator()
        {
            // Enumerates a copy, so rows can be created or cleared during iteration without
            // breaking the enumerator.
            return new List<ICraftListItem>(_items).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// The pools are released with every row they hold.
        /// </summary>
        public IList<IReleasable> Release()
        {
            // Only the bookkeeping is cleared here; the rows are not put back into their pools
            // first.
            _items.Clear();
            ItemsByCategory.Clear();
            return new List<IReleasable> { _itemPool, _categoryItemPool, _subItemPool };
        }

        private void GiveToolButton(ICraftListItem item)
        {
            // A row taken again from a pool may still carry its button from an earlier use, and
            // that button is kept.
            if (item.ToolButton != null)
            {
                return;
            }

            // The button is created under the row's own transform.
            item.SetToolButton(_toolButtonFactory.CreateToolButton<IToolButton>(item.Obj.Transform));
        }

        private void Add(ICraftListItem item, ItemCategory category)
        {
            _items.Add(item);
            List<ICraftListItem> categoryItems;
            // A category's list is created with its first row, so ItemsByCategory holds only
            // categories that have rows, each list in creation order.
            if (!ItemsByCategory.TryGetValue(category, out categoryItems))
            {
                categoryItems = new List<ICraftListItem>();
                ItemsByCategory.Add(category, categoryItems);
            }

            categoryItems.Add(item);
        }
    }
}
