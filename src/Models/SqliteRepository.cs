/*
 * Maps plain model objects to SQLite rows by reflection. Select fills new objects column by
 * column, while Insert, Update and Delete build SQL from a type's properties and a named key
 * column. Every operation opens its own connection through Open, which first runs the schema, so a
 * new database file gets all tables on first use. Values always travel as positional parameters
 * @p0, @p1 and so on, and the SQL text and the value array come from the same property list, so
 * their order lines up. The key name that subclasses pass must match both a property and the
 * table's primary key column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;

namespace MvcApplication3.Models
{
    // Stores the models in one SQLite database in App_Data; a model's table and columns bear
    // its class and property names.
    public abstract class SqliteRepository
    {
        /// <summary>
        /// |DataDirectory| is expanded from the app domain's DataDirectory setting, which the tests
        /// point at a temporary folder.
        /// </summary>
        private const string ConnectionString = "Data Source=|DataDirectory|box.sqlite";

        /// <summary>
        /// Keys declared INTEGER PRIMARY KEY act as rowid aliases, so an omitted key gets the next
        /// number, starting at 1 in an empty table. Users is keyed by its text Login instead.
        /// </summary>
        private const string Schema = @"
            CREATE TABLE IF NOT EXISTS Exercices (ExercicesId INTEGER PRIMARY KEY, NomExercices TEXT);
            CREATE TABLE IF NOT EXISTS Programme (ProgrammeId INTEGER PRIMARY KEY, Nom TEXT);
            CREATE TABLE IF NOT EXISTS Team (Id INTEGER PRIMARY KEY, Nom TEXT);
            CREATE TABLE IF NOT EXISTS Round (Id INTEGER PRIMARY KEY, Nom TEXT);
            CREATE TABLE IF NOT EXISTS Users (Login TEXT PRIMARY KEY, Password TEXT, IsAdmin INTEGER NOT NULL DEFAULT 0);
            CREATE TABLE IF NOT EXISTS Skills (SkillsId INTEGER PRIMARY KEY, Titre TEXT, Date DATETIME, TeamId INTEGER, RoundId INTEGER,
                Exercice1 TEXT, Exercice2 TEXT, Exercice3 TEXT, Exercice4 TEXT);
            CREATE TABLE IF NOT EXISTS Warming (WarmingId INTEGER PRIMARY KEY, Nom TEXT, Titre TEXT, Date DATETIME, TeamId INTEGER, RoundId INTEGER,
                Exercice1 TEXT, Exercice2 TEXT, Exercice3 TEXT, Exercice4 TEXT);
            CREATE TABLE IF NOT EXISTS Wods (Id INTEGER PRIMARY KEY, Nom TEXT, Titre TEXT, Date DATETIME, TeamId INTEGER, RoundId INTEGER,
                Exercice1 TEXT, Exercice2 TEXT, Exercice3 TEXT, Exercice4 TEXT, Exercice5 TEXT, Exercice6 TEXT, Exercice7 TEXT, Exercice8 TEXT);";

        /// <summary>
        /// Runs a query and builds one T per row by setting the property named like each column, so
        /// T needs a parameterless constructor. No rows give an empty list. A NULL column leaves
        /// its property at the default: null, 0 or DateTime.MinValue.
        /// </summary>
        protected List<T> Select<T>(string sql, params object[] values) where T : new()
        {
            var list = new List<T>();
            using (var connection = Open())
            using (var reader = Command(connection, sql, values).ExecuteReader())
            {
                while (reader.Read())
                {
                    var item = new T();
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        var property = typeof(T).GetProperty(reader.GetName(i));
                        if (!reader.IsDBNull(i))
                        {
                            // Convert.ChangeType bridges SQLite's storage types. For example, an
                            // INTEGER read as Int64 fills an int Id, and IsAdmin's stored 1
                            // becomes true.
                            property.SetValue(item, Convert.ChangeType(reader.GetValue(i), property.PropertyType), null);
                        }
                    }
                    list.Add(item);
                }
            }
            return list;
        }

        protected void Insert(object item, string key)
        {
            // The key is left out so the database assigns it.
            var properties = item.GetType().GetProperties().Where(p => p.Name != key).ToList();
            // For Programme this gives: INSERT INTO Programme (Nom) VALUES (@p0); SELECT
            // last_insert_rowid();
            var sql = "INSERT INTO " + item.GetType().Name + " (" + string.Join(", ", properties.Select(p => p.Name))
                + ") VALUES (" + string.Join(", ", properties.Select((p, i) => "@p" + i)) + "); SELECT last_insert_rowid();";
            using (var connection = Open())
            {
                // Both statements share one command and connection because last_insert_rowid is
                // per connection. The INSERT returns no rows, so ExecuteScalar yields the SELECT's
                // value.
                var id = Command(connection, sql, properties.Select(p => p.GetValue(item, null)).ToArray()).ExecuteScalar();
                // The Int64 id is written back to the key property, so callers read the new id
                // from the object they passed in.
                item.GetType().GetProperty(key).SetValue(item, Convert.ToInt32(id), null);
            }
        }

        protected void Update(object item, string key)
        {
            var properties = item.GetType().GetProperties().Where(p => p.Name != key).ToList();
            // For Programme this gives UPDATE Programme SET Nom = @p0 WHERE ProgrammeId = @p1.
            // Every non-key column is written, so properties left unset overwrite stored values
            // with NULL or their defaults.
            var sql = "UPDATE " + item.GetType().Name + " SET " + string.Join(", ", properties.Select((p, i) => p.Name + " = @p" + i))
                + " WHERE " + key + " = @p" + properties.Count;
            // The key value is appended last to match @pN, where N is the count of non-key
            // properties. A key that matches no row changes nothing and raises no error.
            Execute(sql, properties.Select(p => p.GetValue(item, null)).Concat(new[] { item.GetType().GetProperty(key).GetValue(item, null) }).ToArray());
        }

        protected void Delete(object item, string key)
        {
            // Only the key property is read, so an object with just its id set is enough.
            Execute("DELETE FROM " + item.GetType().Name + " WHERE " + key + " = @p0", item.GetType().GetProperty(key).GetValue(item, null));
        }

        private void Execute(string sql, params object[] values)
        {
            // Opens and disposes a connection per statement, so Schema runs again on every call.
            using (var connection = Open())
            {
                Command(connection, sql, values).ExecuteNonQuery();
            }
        }

        private static SqliteConnection Open()
        {
            var connection = new SqliteConnection(ConnectionString);
            connection.Open();
            // Runs the whole Schema on every open; each statement is IF NOT EXISTS, so existing
            // tables and rows are kept.
            new SqliteCommand(Schema, connection).ExecuteNonQuery();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, object[] values)
        {
            var command = new SqliteCommand(sql, connection);
            for (var i = 0; i < values.Length; i++)
            {
                // A null value is bound as DBNull.Value so that it is stored as SQL NULL.
                // Parameter names follow the array index, matching the @pN placeholders built by
                // the callers.
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }
    }
}
