/*
 * Base for tests that touch SQLite. The constructor points DataDirectory at a new temporary
 * folder, and the helpers run raw SQL and turn controller results into JSON tokens. Parallel runs
 * are disabled because DataDirectory is one app-domain setting shared by every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Mono.Data.Sqlite;
using MvcApplication3.Models;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MvcApplication3.Tests
{
    // Each test gets a throwaway database, made by the site's own schema.
    public abstract class DatabaseTest
    {
        protected DatabaseTest()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            // Any query opens a connection, which runs the schema and creates box.sqlite; ToString
            // only discards the list.
            new ActiviteRepository().Teams.ToString();
        }

        protected static object Sql(string sql)
        {
            using (var connection = new SqliteConnection("Data Source=|DataDirectory|box.sqlite"))
            {
                connection.Open();
                // Returns the first column of the first row, or null when the SQL returns no rows.
                return new SqliteCommand(sql, connection).ExecuteScalar();
            }
        }

        protected static JToken Json(ActionResult result)
        {
            var content = result as ContentResult;
            // Accepts either a ContentResult holding JSON text or a JsonResult whose Data is
            // serialized.
            return content != null ? JToken.Parse(content.Content) : JToken.FromObject(((JsonResult)result).Data);
        }

        protected static string Concat(JToken items, string name)
        {
            // For example, items whose name values are b and c give bc.
            return string.Concat(items.Select(x => (string)x[name]));
        }
    }
}
