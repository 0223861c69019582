/*
 * Checks the admin gate that BaseController runs before each action. A stored admin's login and
 * password let the action run, and every other case is redirected to the site root.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using MvcApplication3.Controllers;
using Xunit;

namespace MvcApplication3.Tests
{
    public class BaseControllerTests : DatabaseTest
    {
        /// <summary>
        /// An empty subclass, so the gate runs exactly as BaseController defines it.
        /// </summary>
        private class AdminController : BaseController
        {
        }

        private static ActionResult Gate(string login, string password)
        {
            return Gate(new Dictionary<string, object> { { "login", login }, { "password", password } });
        }

        /// <summary>
        /// Calls OnActionExecuting directly through IActionFilter; a null Result afterwards means
        /// the action would go ahead.
        /// </summary>
        private static ActionResult Gate(IDictionary<string, object> parameters)
        {
            var context = new ActionExecutingContext { ActionParameters = parameters };
            ((IActionFilter)new AdminController()).OnActionExecuting(context);
            return context.Result;
        }

        [Fact]
        public void LetsAnAdminOnAndRedirectsAnyoneElseToTheRoot()
        {
            Sql("INSERT INTO Users VALUES ('chef', 'secret', 1), ('coach', 'secret', 0)");

            Assert.Null(Gate("chef", "secret"));
            // Covers a non-admin, a wrong password, an unknown login, null credentials and no
            // parameters at all.
            foreach (var result in new[] { Gate("coach", "secret"), Gate("chef", "wrong"), Gate("nobody", "secret"), Gate(null, null), Gate(new Dictionary<string, object>()) })
            {
                Assert.Equal("~/", Assert.IsType<RedirectResult>(result).Url);
            }
        }
    }
}
