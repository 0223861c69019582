/*
 * Bundle registration is hooked into application pre-start through WebActivator. A separate MVC
 * route is also defined whose defaults send requests to the HotTowel controller's Index action.
 */
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;
using MvcApplication3;

[assembly: WebActivator.PreApplicationStartMethod(
    typeof(MvcApplication3.App_Start.HotTowelConfig), "PreStart")]

namespace MvcApplication3.App_Start {
    //The bundles will be applied
    public static class HotTowelConfig {
        public static void PreStart() {
            BundleConfig.RegisterBundles(BundleTable.Bundles);
        }
    }

    public static class HotTowelRouteConfig {
        public static void RegisterHotTowelPreStart() {
            // Controller and action have defaults and id is optional, so a request for the site
            // root resolves to HotTowel/Index.
            RouteTable.Routes.MapRoute(
                "HotTowelMvc",
                "{controller}/{action}/{id}",
                new { controller = "HotTowel", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
