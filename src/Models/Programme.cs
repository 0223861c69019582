/*
 * Row shape of the Programme table, keyed by a database-assigned ProgrammeId.
 */
namespace MvcApplication3.Models
{
    public class Programme
    {
        public int ProgrammeId { get; set; }
        public string Nom { get; set; }
    }
}
