// Stand-in for Android.Database and Android.Database.Sqlite (Mono.Android), handed on to Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Microsoft.Data.Sqlite;

namespace Android.Database
{
    public interface ICursor
    {
        bool MoveToFirst();
        string GetString(int columnIndex);
        int GetInt(int columnIndex);
    }
}

namespace Android.Database.Sqlite
{
    public class SQLiteDatabase
    {
        readonly string connectionString;

        SQLiteDatabase(string path) { connectionString = new SqliteConnectionStringBuilder { DataSource = path }.ToString(); }

        /// <summary>
        /// The factory argument is ignored in this stub, and each later call opens its own
        /// connection to the path.
        /// </summary>
        public static SQLiteDatabase OpenOrCreateDatabase(string path, object factory) => new SQLiteDatabase(path);

        public void ExecSQL(string sql) => Run(sql, null, c => c.ExecuteNonQuery());

        public long Insert(string table, string nullColumnHack, ContentValues values)
        {
            var sql = "INSERT INTO " + table + " (" + string.Join(", ", values.Keys) + ") VALUES (" +
                      string.Join(", ", values.Keys.Select((k, i) => "$" + i)) + ")";
            // Failing SQL throws out of this stub, unlike Android's insert, which catches the
            // error and returns -1.
            return Run(sql + "; SELECT last_insert_rowid()", values.Values.ToArray(), c => (long)c.ExecuteScalar());
        }

        public int Update(string table, ContentValues values, string whereClause, string[] whereArgs)
        {
            int n = values.Count;
            var set = string.Join(", ", values.Keys.Select((k, i) => k + " = $" + i));
            var where = whereClause == null ? "" : " WHERE " + string.Concat(whereClause.Split('?').Select((part, i) => i == 0 ? part : "$" + (n + i - 1) + part));
            return Run("UPDATE " + table + " SET " + set + where, values.Values.Concat(whereArgs ?? new string[0]).ToArray(), c => c.ExecuteNonQuery());
        }

        public ICursor RawQuery(string sql, string[] selectionArgs) => Run(sql, selectionArgs, c =>
        {
            using var reader = c.ExecuteReader();
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            return new Cursor(rows);
        });

        T Run<T>(string sql, object[] args, Func<SqliteCommand, T> execute)
        {
            using var connection = new SqliteConnection(connectionString);
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < (args?.Length ?? 0); i++)
                command.Parameters.AddWithValue("$" + i, args[i] ?? DBNull.Value);
            return execute(command);
        }

        class Cursor : ICursor
        {
            readonly List<object[]> rows;
            int position = -1;

            public Cursor(List<object[]> rows) { this.rows = rows; }

            public bool MoveToFirst() => (position = rows.Count > 0 ? 0 : -1) == 0;
            public string GetString(int columnIndex) => rows[position][columnIndex] as string ?? rows[position][columnIndex]?.ToString();
            public int GetInt(int columnIndex) => Convert.ToInt32(rows[position][columnIndex]);
        }
    }
}
