using System;
using System.Collections.Generic;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Options
{
    /// <summary>
    /// The signed-in player as the server last described him: id, nickname, skin, coins, bonus
    /// time, exchanged items and rewarded tasks. Init starts a session (its secret lets a lost
    /// connection restore it); ClearSession ends it. Updated follows every change of the server's
    /// description, rented chunks included; ChunkExpiring relays each rented chunk's Expiring.
    /// </summary>
    public class Account : IAccount
    {
        private readonly List<IRentedChunk> _rentedChunks = new List<IRentedChunk>();
        private List<pExchangedItem> _exchangedItems = new List<pExchangedItem>();
        private List<pPayableTask> _rewardedActivities = new List<pPayableTask>();

        public event Action<IRentedChunk, bool> ChunkExpiring;
        public event Action Updated;

        /// <summary>
        /// Milliseconds until the next bonus, as the server last said.
        /// </summary>
        public long BonusTimeLeft { get; private set; }

        public long Coins { get; private set; }

        /// <summary>
        /// Never null: a null list is kept as an empty one.
        /// </summary>
        public List<pExchangedItem> ExchangedItems
        {
            get { return _exchangedItems; }
            set { _exchangedItems = value ?? new List<pExchangedItem>(); }
        }

        /// <summary>
        /// True from Init until ClearSession.
        /// </summary>
        public bool IsLoggedIn { get; private set; }

        public bool MapJoined { get; set; }

        public long PlayerId { get; private set; }

        public string PlayerName { get; set; }

        public List<IRentedChunk> RentedChunks
        {
            get { return _rentedChunks; }
        }

        public long SessionSecret { get; private set; }

        public int Skin { get; set; }

        public bool HasExpiredChunks
        {
            get { return _rentedChunks.Exists(c => c.TimeLeft <= TimeSpan.Zero); }
        }

        /// <summary>
        /// A rent that ends within the hour counts as ending soon.
        /// </summary>
        public bool HasChunksExpiringSoon
        {
            get { return _rentedChunks.Exists(c => c.TimeLeft > TimeSpan.Zero && c.TimeLeft <= TimeSpan.FromHours(1)); }
        }

        /// <summary>
        /// Never null: a null list is kept as an empty one.
        /// </summary>
        public List<pPayableTask> RewardedActivities
        {
            get { return _rewardedActivities; }
            set { _rewardedActivities = value ?? new List<pPayableTask>(); }
        }

        public bool RegistrationStarted { get; set; }

        public void ClearSession()
        {
            IsLoggedIn = false;
            SessionSecret = 0;
            MapJoined = false;
        }

        public void Init(pUserAccountInfo userAccountInfo, long sessionSecret)
        {
            SessionSecret = sessionSecret;
            IsLoggedIn = true;
            UpdateInfo(userAccountInfo);
        }

        public void UpdateInfo(pUserAccountInfo userAccountInfo)
        {
            if (userAccountInfo == null)
            {
                return;
            }

            PlayerId = userAccountInfo.user_id;
            PlayerName = userAccountInfo.nickname;
            Skin = userAccountInfo.skin;
            Coins = userAccountInfo.coins;
            // A description without the bonus time leaves the last one known.
            if (userAccountInfo.bonus_time_leftSpecified)
            {
                BonusTimeLeft = userAccountInfo.bonus_time_left;
            }

            ExchangedItems = new List<pExchangedItem>(userAccountInfo.exchanged_items);
            RewardedActivities = new List<pPayableTask>(userAccountInfo.payable_tasks);

            _rentedChunks.ForEach(c => c.Expiring -= OnChunkExpiring);
            _rentedChunks.Clear();
            foreach (pRentedChunk rentedChunk in userAccountInfo.rented_chunks)
            {
                var chunk = new RentedChunk((Vector2i) rentedChunk.position, rentedChunk.rent_time_left,
                    rentedChunk.daily_rent_price, rentedChunk.title);
                chunk.Expiring += OnChunkExpiring;
                _rentedChunks.Add(chunk);
            }

            OnUpdated();
        }

        private void OnChunkExpiring(IRentedChunk rentedChunk, bool expired)
        {
            var handler = ChunkExpiring;
            if (handler != null)
            {
                handler(rentedChunk, expired);
            }
        }

        private void OnUpdated()
        {
            var handler = Updated;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
