// Stand-in for System.Linq.Dynamic, which no registry here serves: OrderBy(string) hands on
// to the served System.Linq.Dynamic.Core.
namespace System.Linq.Dynamic
{
    public static class DynamicQueryable
    {
        public static IQueryable<T> OrderBy<T>(this IQueryable<T> source, string ordering)
        {
            return System.Linq.Dynamic.Core.DynamicQueryableExtensions.OrderBy(source, ordering);
        }
    }
}
