/*
 * Lists, inserts, updates and deletes Wods rows, always passing Id as the key. SaveWod leaves the
 * database-assigned id in wod.Id.
 */
using System.Collections.Generic;

namespace MvcApplication3.Models
{
    public class WodsRepository : SqliteRepository
    {
        public List<Wods> Wods
        {
            get { return Select<Wods>("SELECT * FROM Wods"); }
        }

        public void SaveWod(Wods wod)
        {
            Insert(wod, "Id");
        }

        public void ModifyWod(Wods wod)
        {
            Update(wod, "Id");
        }

        public void DeleteWod(Wods wod)
        {
            Delete(wod, "Id");
        }
    }
}
