// Stand-in for the data layer: column annotation, category key and the category gateway over a SQLite file.
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Domain.Wawi.KundenKategorie;
using Microsoft.Data.Sqlite;

namespace CYLATRO.Data.Contracts.Annotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ListViewColumnSettingsAttribute : Attribute
    {
        public ListViewColumnSettingsAttribute(bool visible, bool editable, int position, int width = 100)
        {
            Visible = visible;
            Position = position;
        }

        public bool Visible { get; }

        public int Position { get; }
    }
}

namespace CYLATRO.Data.Contracts.Keys
{
    public readonly record struct KundenKategorieKey(long Id);
}

namespace CYLATRO.Data.DataGateway.Contracts
{
    public interface IKundenKategorienDataGateway
    {
        IEnumerable<KundenKategorie> GetAll();

        bool Save(KundenKategorienChanges changes);
    }
}

namespace CYLATRO.Data.DataGateway
{
    public class SqliteKundenKategorienDataGateway : Contracts.IKundenKategorienDataGateway
    {
        private readonly string _connectionString;

        public SqliteKundenKategorienDataGateway(string fileName)
        {
            _connectionString = new SqliteConnectionStringBuilder { DataSource = fileName, Pooling = false }.ToString();
            using (var connection = Open())
            {
                Execute(connection, "CREATE TABLE IF NOT EXISTS KundenKategorie (Id INTEGER PRIMARY KEY, Name TEXT NOT NULL)", null);
            }
        }

        public IEnumerable<KundenKategorie> GetAll()
        {
            var result = new List<KundenKategorie>();
            using (var connection = Open())
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT Id, Name FROM KundenKategorie ORDER BY Id";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(new KundenKategorie(new KundenKategorieKey(reader.GetInt64(0)), reader.GetString(1)));
                    }
                }
            }
            return result;
        }

        public bool Save(KundenKategorienChanges changes)
        {
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                try
                {
                    changes.Added.ForEach(k => Execute(connection, "INSERT INTO KundenKategorie (Name) VALUES ($name)", k));
                    changes.Changed.ForEach(k => Execute(connection, "UPDATE KundenKategorie SET Name = $name WHERE Id = $id", k));
                    changes.Deleted.ForEach(k => Execute(connection, "DELETE FROM KundenKategorie WHERE Id = $id", k));
                    transaction.Commit();
                    return true;
                }
                catch (SqliteException)
                {
                    return false;
                }
            }
        }

        private SqliteConnection Open()
        {
            var connection = new SqliteConnection(_connectionString);
            connection.Open();
            return connection;
        }

        private static void Execute(SqliteConnection connection, string sql, KundenKategorie kategorie)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                if (kategorie != null)
                {
                    command.Parameters.AddWithValue("$id", kategorie.KundenKategorieKey.Id);
                    command.Parameters.AddWithValue("$name", (object)kategorie.Name ?? DBNull.Value);
                }
                command.ExecuteNonQuery();
            }
        }
    }
}
