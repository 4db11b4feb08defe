/*
 * Describes one rented chunk: its position, the TimeSpan left, its title and its Int64 daily
 * price, plus an Expiring event that passes the chunk itself and a Boolean.
 */
using System;
using Planet.Tools.Map;

namespace Planet.Model.Options
{
    public interface IRentedChunk
    {
        event Action<IRentedChunk, Boolean> Expiring;

        Vector2i Position { get; }

        TimeSpan TimeLeft { get; }

        String Title { get; }

        Int64 DailyRentPrice { get; }
    }
}
