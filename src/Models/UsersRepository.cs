using System.Linq;

namespace MvcApplication3.Models
{
    public class UsersRepository : SqliteRepository
    {
        // An unknown login or a wrong password gives a user who is not an admin.
        public Users Logon(string login, string password)
        {
            return Select<Users>("SELECT * FROM Users WHERE Login = @p0 AND Password = @p1", login, password).FirstOrDefault() ?? new Users();
        }
    }
}
