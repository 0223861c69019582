/*
 * Maps a Web API route under breeze/{controller}/{action} at application pre-start, so the
 * controller and the action both come from the URL.
 */
using System.Web.Http;

[assembly: WebActivator.PreApplicationStartMethod(
    typeof(MvcApplication3.App_Start.BreezeWebApiConfig), "RegisterBreezePreStart")]

namespace MvcApplication3.App_Start {
    public static class BreezeWebApiConfig {

        public static void RegisterBreezePreStart() {
            GlobalConfiguration.Configuration.Routes.MapHttpRoute(
                "BreezeApi", "breeze/{controller}/{action}");
        }
    }
}
