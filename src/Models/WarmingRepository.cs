/*
 * Reads all Warming, Team and Round rows, and inserts, updates or deletes Warming rows keyed by
 * WarmingId through SqliteRepository. The lists are returned separately, so pairing each warm-up
 * with its team and round is left to the caller.
 */
using System.Collections.Generic;

namespace MvcApplication3.Models
{
    public class WarmingRepository : SqliteRepository
    {
        public List<Warming> Warming
        {
            get { return Select<Warming>("SELECT * FROM Warming"); }
        }

        public List<Team> Team
        {
            get { return Select<Team>("SELECT * FROM Team"); }
        }

        public List<Round> Round
        {
            get { return Select<Round>("SELECT * FROM Round"); }
        }

        /// <summary>
        /// Afterwards wam.WarmingId holds the new row's id.
        /// </summary>
        public void Save(Warming wam)
        {
            Insert(wam, "WarmingId");
        }

        public void ModifyWarming(Warming wam)
        {
            Update(wam, "WarmingId");
        }

        public void DeleteWarming(Warming wam)
        {
            Delete(wam, "WarmingId");
        }
    }
}
