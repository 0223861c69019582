using System.Web.Mvc;
using MvcApplication3.Models;
using System.Web.Routing;

namespace MvcApplication3.Controllers
{
    public class BaseController : Controller
    {
        public BaseController()
        {
        }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            base.OnActionExecuting(filterContext);
            var username = filterContext.ActionParameters["login"].ToString();
            var pass = filterContext.ActionParameters["password"].ToString();
            var userRepos = new UsersRepository();
            var user = userRepos.Logon(username, pass);
            if (!user.IsAdmin)
            {
                filterContext.Result = new RedirectResult("~/");
            }

        }
    }
}
