/*
 * Wraps a SQLite database file behind dictionary-based insert, update, delete and select calls.
 * Each method opens its own connection from the stored connection string and disposes it before
 * returning, so no connection or transaction spans two calls. Table names, column names and where
 * clauses go into the SQL text as given. Only values are bound, as parameters named "@" plus each
 * dictionary key, so keys must match the @names used in where clauses. Rows come back as
 * dictionaries keyed by column name, or as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
namespace Render.Libs
{
    public class SqliteHelper
    {
        private readonly string _connectionString;

        /// <summary>
        /// Only builds the connection string; the database is not opened until the first call.
        /// </summary>
        public SqliteHelper(string dbPath)
        {
            _connectionString = $"Data Source={dbPath};Version=3;";
       
        }

        // Insert
        public void Insert(string table, Dictionary<string, object> data)
        {
            // Keys become both the column list and the parameter names in the same order: {name:
            // "a", age: 3} gives INSERT INTO t (name, age) VALUES (@name, @age).
            var columns = string.Join(", ", data.Keys);
            var paramNames = string.Join(", ", data.Keys.Select(k => "@" + k));
            var query = $"INSERT INTO {table} ({columns}) VALUES ({paramNames})";
            ExecuteNonQuery(query, data);
        }

        // Update
        public void Update(string table, Dictionary<string, object> data, string whereClause = null, Dictionary<string, object> whereParams = null)
        {
            // With no whereClause, every row in the table is updated.
            var setClause = string.Join(", ", data.Keys.Select(k => $"{k} = @{k}"));
            var query = $"UPDATE {table} SET {setClause}";
            if (!string.IsNullOrWhiteSpace(whereClause)) query += $" WHERE {whereClause}";

            // Where parameters are merged after the data values, so a where key equal to a column
            // name replaces that column's new value too. For example, data {status: 1} with
            // whereParams {status: 0} binds both @status uses to 0.
            var parameters = new Dictionary<string, object>(data);
            if (whereParams != null)
                foreach (var kv in whereParams) parameters[kv.Key] = kv.Value;

            ExecuteNonQuery(query, parameters);
        }

        // Delete
        public void Delete(string table, string whereClause, Dictionary<string, object> whereParams)
        {
            // whereParams must not be null, since ExecuteNonQuery enumerates it without a check.
            var query = $"DELETE FROM {table} WHERE {whereClause}";
            ExecuteNonQuery(query, whereParams);
        }

        // Select
        public List<Dictionary<string, object>> Select(string table, string whereClause = "", Dictionary<string, object> whereParams = null)
        {
            // An empty or blank whereClause returns the whole table; with no matching rows the
            // result is an empty list, never null.
            string query = $"SELECT * FROM {table}";
            if (!string.IsNullOrWhiteSpace(whereClause)) query += $" WHERE {whereClause}";

            var results = new List<Dictionary<string, object>>();

            using var conn = new SQLiteConnection(_connectionString);
            conn.Open();

            using var cmd = new SQLiteCommand(query, conn);
            if (whereParams != null)
                foreach (var kv in whereParams)
                    cmd.Parameters.AddWithValue("@" + kv.Key, kv.Value);


            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                var row = new Dictionary<string, object>();
                for (int i = 0; i < reader.FieldCount; i++)
                    row[reader.GetName(i)] = reader.GetValue(i);
                results.Add(row);
            }

            return results;
        }
        public List<Dictionary<string, object>> GetRows(string query, Dictionary<string, object> parameters)
        {
            var results = new List<Dictionary<string, object>>();

            using (var conn = new SQLiteConnection(_connectionString))
            {
                conn.Open();

                using (var cmd = new SQLiteCommand(query, conn))
                {
                    if (parameters != null)
                    {
                        foreach (var param in parameters)
                        {
                            // param.Key thường là "@name", ok nếu bạn đã include "@"
                            cmd.Parameters.AddWithValue("@" + param.Key.TrimStart('@'), param.Value);
                        }
                    }

                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string colName = reader.GetName(i);
                                object colValue = reader.GetValue(i);
                                row[colName] = colValue;
                            }
                            results.Add(row);
                        }
                    }
                }
            }

            return results;
        }
        /// <summary>
        /// Fills a DataTable from any query through SQLiteDataAdapter. Keys here must be bare
        /// names, because @ is always prefixed.
        /// </summary>
        public DataTable SelectToDataTable(string query, Dictionary<string, object> parameters = null)
        {
            var dt = new DataTable();

            using (var conn = new SQLiteConnection(_connectionString))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand(query, conn))
                {
                    if (parameters != null)
                        foreach (var param in parameters)
                            cmd.Parameters.AddWithValue("@" + param.Key, param.Value);

                    using (var adapter = new SQLiteDataAdapter(cmd))
                    {
                        adapter.Fill(dt);
                    }
                }
            }

            return dt;
        }
        /// <summary>
        /// Returns only the first matching row, via LIMIT 1, as a column-to-value dictionary.
        /// </summary>
        public Dictionary<string, object> GetInfo(string table, string whereClause, Dictionary<string, object> whereParams = null)
        {
            string query = $"SELECT * FROM {table} WHERE {whereClause} LIMIT 1";

            using (var conn = new SQLiteConnection(_connectionString))
            {
                conn.Open();

                using (var cmd = new SQLiteCommand(query, conn))
                {
                    if (whereParams != null)
                        foreach (var kv in whereParams)
                            cmd.Parameters.AddWithValue("@" + kv.Key, kv.Value);

                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            var row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                                row[reader.GetName(i)] = reader.GetValue(i);

                            return row;
                        }
                    }
                }
            }

            return null; // Không có dòng phù hợp
        }

        /// <summary>
        /// Shared by Insert, Update and Delete. parameters must be non-null, and the affected-row
        /// count from ExecuteNonQuery is discarded.
        /// </summary>
        private void ExecuteNonQuery(string query, Dictionary<string, object> parameters)
        {
            using var conn = new SQLiteConnection(_connectionString);
            conn.Open();

            using var cmd = new SQLiteCommand(query, conn);
            foreach (var param in parameters)
                cmd.Parameters.AddWithValue("@" + param.Key, param.Value);

            cmd.ExecuteNonQuery();
        }
    }

}
