// Stand-in for System.Web.Optimization, which no registry here serves: it holds the bundles
// that BundleConfig registers, their files and the ignore patterns.
using System.Collections.Generic;

namespace System.Web.Optimization
{
    public static class BundleTable
    {
        private static readonly BundleCollection bundles = new BundleCollection();

        public static BundleCollection Bundles
        {
            get { return bundles; }
        }
    }

    public class BundleCollection : List<Bundle>
    {
        private readonly IgnoreList ignoreList = new IgnoreList();

        public IgnoreList IgnoreList
        {
            get { return ignoreList; }
        }
    }

    public class IgnoreList : List<string>
    {
        public void Ignore(string pattern)
        {
            Add(pattern);
        }
    }

    public class Bundle
    {
        public Bundle(string virtualPath)
        {
            Path = virtualPath;
            Files = new List<string>();
        }

        public string Path { get; private set; }
        public List<string> Files { get; private set; }

        public Bundle Include(params string[] virtualPaths)
        {
            Files.AddRange(virtualPaths);
            return this;
        }
    }

    public class ScriptBundle : Bundle
    {
        /// <summary>
        /// Here no minifying transform is attached, unlike the library's ScriptBundle and
        /// StyleBundle, which minify their scripts and styles.
        /// </summary>
        public ScriptBundle(string virtualPath) : base(virtualPath) { }
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath) { }
    }
}
