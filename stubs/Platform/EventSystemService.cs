// Stand-in for the events server client: there is no events server, so each call answers a promise that
// is refused.
using System;

namespace TabTale
{
    public class EventSystemService
    {
        public Promise<string> RegisterToEvent(string eventId)
        {
            return Refused<string>(eventId);
        }

        public Promise<EventLeaderboard> GetTopLeaderboard(string eventId)
        {
            return Refused<EventLeaderboard>(eventId);
        }

        public Promise<EventLeaderboard> GetRankAndNeighbours(string eventId)
        {
            return Refused<EventLeaderboard>(eventId);
        }

        private static Promise<T> Refused<T>(string eventId)
        {
            return new Promise<T>(new InvalidOperationException("No events server to ask about " + eventId));
        }
    }

    public class EventLeaderboard
    {
        public int rank;
        public object[] leaderboardData;
    }

    /// <summary>A refused promise: Catch is told why; Done, which waits for a value, is never called back.</summary>
    public class Promise<T>
    {
        private readonly Exception error;

        public Promise(Exception error)
        {
            this.error = error;
        }

        public Promise<T> Catch(Action<Exception> onRefused)
        {
            onRefused(error);
            return this;
        }

        public void Done(Action<T> onResolved)
        {
        }
    }
}
