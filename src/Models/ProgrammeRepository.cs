/*
 * Inserts, updates and deletes Programme rows keyed by ProgrammeId. It offers no read of its own,
 * and Saveprogramme leaves the new id in prog.
 */
namespace MvcApplication3.Models
{
    public class ProgrammeRepository : SqliteRepository
    {
        public void Saveprogramme(Programme prog)
        {
            Insert(prog, "ProgrammeId");
        }

        public void Modifyprogramme(Programme prog)
        {
            Update(prog, "ProgrammeId");
        }

        public void Deleteprogramme(Programme prog)
        {
            Delete(prog, "ProgrammeId");
        }
    }
}
