/*
 * Row shape of Users; IsAdmin is read from a 0/1 integer column.
 */
namespace MvcApplication3.Models
{
    public class Users
    {
        public string Login { get; set; }
        public string Password { get; set; }
        public bool IsAdmin { get; set; }
    }
}
