/*
 * Row shape of the Round table; Id and Nom match its columns.
 */
namespace MvcApplication3.Models
{
    public class Round
    {
        public int Id { get; set; }
        public string Nom { get; set; }
    }
}
