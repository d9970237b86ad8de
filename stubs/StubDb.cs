// Stand-in: the small SQL runner that the stand-in membership and role providers share.
using System;
using System.Collections.Generic;
using System.Configuration;
using MySqlConnector;

namespace Mitenex.Stubs
{
    internal class StubDb
    {
        private readonly string connectionString;

        public StubDb(string connectionStringName)
        {
            connectionString = ConfigurationManager.ConnectionStrings[connectionStringName].ConnectionString;
        }

        /// <summary>Runs sql with @p0, @p1… bound to args; returns the rows as arrays of values.</summary>
        public List<object[]> Rows(string sql, params object[] args)
        {
            var rows = new List<object[]>();
            using (var connection = new MySqlConnection(connectionString))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (var i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                connection.Open();
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        public int Execute(string sql, params object[] args)
        {
            using (var connection = new MySqlConnection(connectionString))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (var i = 0; i < args.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }
}
