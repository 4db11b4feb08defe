/*
 * Color drop-down item over exchange store items, initialized with an optional purchased amount
 * and count that both default to -1.
 */
using Planet.Model.Store;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject;

namespace Planet.View.Store.SkinList.SkinListDropDown.SkinListDropDownItem
{
	public interface ISkinListDropDownItem : IColorDropDownItem<IExchangeStoreItem>
	{
		void Initialize(ITransform parent, IExchangeStoreItem model, int purchasedAmount = -1, int count = -1);
	}
}
