/*
 * Runs BundleConfig.RegisterBundles on a fresh BundleCollection and checks the two bundles, their
 * files and the ignore patterns it leaves behind.
 */
using System;
using System.Linq;
using System.Web.Optimization;
using Xunit;

namespace MvcApplication3.Tests
{
    public class BundleConfigTests
    {
        [Fact]
        public void RegistersTheVendorScriptsTheStylesAndOnlyTheDefaultIgnorePatterns()
        {
            var bundles = new BundleCollection();
            // This pattern is preloaded but is missing from the asserted list, so registration
            // must clear existing ignore patterns before adding the defaults.
            bundles.IgnoreList.Ignore("*.old.js");

            BundleConfig.RegisterBundles(bundles);

            Assert.Equal(new[] { "~/scripts/vendor", "~/Content/css" }, bundles.Select(b => b.Path));
            // The vendor script bundle must list exactly seven files.
            Assert.Equal(7, bundles[0].Files.Count);
            Assert.Equal("~/Content/app.css", bundles[1].Files.Last());
            Assert.Equal(new[] { "*.intellisense.js", "*-vsdoc.js" }, bundles.IgnoreList);
            Assert.Throws<ArgumentNullException>(() => BundleConfig.AddDefaultIgnorePatterns(null));
        }
    }
}
