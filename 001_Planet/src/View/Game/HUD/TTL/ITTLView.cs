/*
 * Declares the TTL HUD view contract: drop-down click and open-state events, the drop-down
 * transform, and setters for rent mode, chunk counts, color, offset and TTL text.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.View.Shared.DropDown.DropDownItem;
using UnityEngine;
using Uniject;
using Planet.View.Game.HUD;

namespace Planet.View.Game.HUD.TTL
{
	public interface ITTLView : IWidgetView, IView
	{
        event Action<RentChunkButtonType> DropDownItemClicked;
        event Action<bool> DropDownStateChange;

        ITransform DropDownTransform { get; }

        void Initialize(bool rentEnabled);
        void UpdateExpiredChunksIndicator(int expiredChunksCount);
        /// <summary>
        /// hideDropDown defaults to false.
        /// </summary>
        void SetDropDownListItems(List<IDropDownItem<RentChunkButtonType>> list, bool hideDropDown = false);
        void SetOffset(int offset);
        void UpdateHudColors(Color color);
        /// <summary>
        /// rentStatus defaults to ChunkRentStatus.AvailableForRent when omitted.
        /// </summary>
        void UpdateTTLInfo(string ttl, ChunkRentStatus rentStatus = ChunkRentStatus.AvailableForRent);
	}
}
