/*
 * Row shape of the Team table; Id and Nom match its columns.
 */
namespace MvcApplication3.Models
{
    public class Team
    {
        public int Id { get; set; }
        public string Nom { get; set; }
    }
}
