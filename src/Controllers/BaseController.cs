/*
 * Gives derived controllers an admin check that runs before each action. It reads login and
 * password from the action's bound parameters and redirects to the site root unless the Logon
 * result is an admin.
 */
using System;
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
            // If a parameter is missing, the value stays null, and Convert.ToString turns null
            // into an empty string, so Logon is still called.
            object login, password;
            filterContext.ActionParameters.TryGetValue("login", out login);
            filterContext.ActionParameters.TryGetValue("password", out password);
            var username = Convert.ToString(login);
            var pass = Convert.ToString(password);
            var userRepos = new UsersRepository();
            var user = userRepos.Logon(username, pass);
            if (!user.IsAdmin)
            {
                // Setting Result keeps the action itself from running.
                filterContext.Result = new RedirectResult("~/");
            }

        }
    }
}
