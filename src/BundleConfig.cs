/*
 * Registers the script and style bundles that pages load, after resetting which files bundle
 * matching skips. RegisterBundles clears the ignore list and refills it through
 * AddDefaultIgnorePatterns, so only the two patterns added there apply.
 */
using System;
using System.Web;
using System.Web.Optimization;

namespace MvcApplication3
{
    public class BundleConfig
    {
        // For more information on Bundling, visit http://go.microsoft.com/fwlink/?LinkId=301862
        public static void RegisterBundles(BundleCollection bundles)
        {
            // Clearing first drops any patterns already on the list, so the list holds exactly
            // what the next call adds.
            bundles.IgnoreList.Clear();
            AddDefaultIgnorePatterns(bundles.IgnoreList);

            // The {version} token matches a file name carrying any version number, so replacing a
            // library file needs no change here. Files are emitted in include order.
            bundles.Add(new ScriptBundle("~/scripts/vendor")
                            .Include("~/scripts/jquery-{version}.js")
                            .Include("~/scripts/knockout-{version}.debug.js")
                            .Include("~/scripts/toastr.js")
                            .Include("~/scripts/Q.js")
                            .Include("~/scripts/breeze.debug.js")
                            .Include("~/scripts/bootstrap.js")
                            .Include("~/scripts/moment.js"));

            bundles.Add(new StyleBundle("~/Content/css")
                            .Include("~/Content/ie10mobile.css")
                            .Include("~/Content/bootstrap.css")
                            .Include("~/Content/bootstrap-responsive.css")
                            .Include("~/Content/durandal.css")
                            .Include("~/Content/toastr.css")
                            .Include("~/Content/app.css"));
        }

        public static void AddDefaultIgnorePatterns(IgnoreList ignoreList)
        {
            // A null list throws instead of silently skipping the patterns.
            if (ignoreList == null)
            {
                throw new ArgumentNullException("ignoreList");
            }
            ignoreList.Ignore("*.intellisense.js");
            ignoreList.Ignore("*-vsdoc.js");
        }
    }
}
