/*
 * Reads all Skills, Team and Round rows, and inserts, updates or deletes Skills keyed by SkillsId,
 * each call on its own connection through SqliteRepository. The three lists come back separately
 * and unjoined, so matching a skill to its team and round happens outside this class.
 */
using System.Collections.Generic;

namespace MvcApplication3.Models
{
    public class SkillsRepository : SqliteRepository
    {
        public List<Skills> Skill
        {
            get { return Select<Skills>("SELECT * FROM Skills"); }
        }

        public List<Team> Team
        {
            get { return Select<Team>("SELECT * FROM Team"); }
        }

        public List<Round> Round
        {
            get { return Select<Round>("SELECT * FROM Round"); }
        }

        public void Save(Skills ski)
        {
            Insert(ski, "SkillsId");
        }

        public void ModifySkill(Skills ski)
        {
            Update(ski, "SkillsId");
        }

        public void DeleteSkill(Skills ski)
        {
            Delete(ski, "SkillsId");
        }
    }
}
