/*
 * Reads every Team and every Round row through SqliteRepository.Select. Each property access runs
 * a fresh query, so nothing is cached between reads.
 */
using System.Collections.Generic;

namespace MvcApplication3.Models
{
    public class ActiviteRepository : SqliteRepository
    {
        public List<Team> Teams
        {
            get { return Select<Team>("SELECT * FROM Team"); }
        }

        public List<Round> Rounds
        {
            get { return Select<Round>("SELECT * FROM Round"); }
        }
    }
}
