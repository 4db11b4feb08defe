/*
 * Holds the player's account state: id, name, coins, bonus time, skin, session secret, rented
 * chunks, exchanged items and rewarded activities. Init takes the account info together with a
 * session secret, while UpdateInfo takes the account info alone. Views can listen to Updated and
 * ChunkExpiring.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Model.Options
{
    public interface IAccount
    {
        /// <summary>
        /// Has the same Action&lt;IRentedChunk, bool&gt; shape as IRentedChunk.Expiring, so a
        /// chunk's event can be forwarded without adapting it.
        /// </summary>
        event Action<IRentedChunk, bool> ChunkExpiring;
        event Action Updated;

        long BonusTimeLeft { get; }
        long Coins { get; }

        List<protocol.pExchangedItem> ExchangedItems { get; set; }

        bool IsLoggedIn { get; }

        bool MapJoined { get; set; }

        long PlayerId { get; }

        string PlayerName { get; set; }

        List<IRentedChunk> RentedChunks { get; }

        long SessionSecret { get; }

        int Skin { get; set; }

        bool HasExpiredChunks { get; }

        bool HasChunksExpiringSoon { get; }
        List<protocol.pPayableTask> RewardedActivities { get; set; }

        bool RegistrationStarted { get; set; }

        void ClearSession();

        void Init(protocol.pUserAccountInfo userAccountInfo, long sessionSecret);

        void UpdateInfo(protocol.pUserAccountInfo userAccountInfo);
    }
}
