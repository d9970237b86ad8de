/*
 * Turns a procedure name and argument list into one SQL batch, a CALL with positional placeholders
 * followed by a SELECT of any OUT variables, runs it on a new connection per call, and walks every
 * result set. The OUT row is copied into the ObjectParameter objects, and only the first other set
 * with columns reaches the row reader. Query and Execute both go through Run, and ToType converts
 * values for both.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Objects;
using System.Linq;
using MySqlConnector;

namespace Mitenex.Business.Server.DAO
{
    /// <summary>
    /// Runs a stored procedure with its arguments in order. An ObjectParameter argument is an OUT
    /// parameter: it receives the procedure's OUT value under its Name. Result columns are mapped
    /// to properties of the same name. The connection enlists in an ambient TransactionScope.
    /// </summary>
    public static class DbHelper
    {
        /// <summary>
        /// Rebuilt on every call from configuration; a missing MitenexContext entry throws a
        /// NullReferenceException here.
        /// </summary>
        private static string ConnectionString
        {
            get
            {
                var cs = ConfigurationManager.ConnectionStrings["MitenexContext"].ConnectionString;
                // AllowUserVariables lets the batch use @name session variables for OUT values;
                // without it the connector rejects them as unset parameters.
                return new MySqlConnectionStringBuilder(cs) { AllowUserVariables = true }.ConnectionString;
            }
        }

        public static List<T> Query<T>(string procedure, params object[] args)
        {
            var rows = new List<T>();
            Run(procedure, args, reader =>
            {
                // Looked up once per result set with Type.GetProperty, which matches
                // case-sensitively and finds inherited properties; a column with no property gives
                // null and is skipped.
                var properties = Enumerable.Range(0, reader.FieldCount).Select(i => typeof(T).GetProperty(reader.GetName(i))).ToArray();
                while (reader.Read())
                {
                    // For T = string only the first column is read, each row becoming its text, or
                    // null for NULL.
                    if (typeof(T) == typeof(string))
                    {
                        rows.Add((T)(reader.IsDBNull(0) ? null : (object)reader.GetValue(0).ToString()));
                        continue;
                    }
                    var row = Activator.CreateInstance<T>();
                    // A NULL column leaves the property at its default, so a non-nullable int
                    // stays 0.
                    for (var i = 0; i < properties.Length; i++)
                        if (properties[i] != null && !reader.IsDBNull(i))
                            properties[i].SetValue(row, ToType(reader.GetValue(i), properties[i].PropertyType));
                    rows.Add(row);
                }
            });
            return rows;
        }

        public static int Execute(string procedure, params object[] args)
        {
            return Run(procedure, args, null);
        }

        private static int Run(string procedure, object[] args, Action<MySqlDataReader> readRows)
        {
            var outs = args.OfType<ObjectParameter>().ToList();
            // Example: args (5, "x", OUT totalPage) give the batch "CALL
            // P(@p0,@p1,@totalPage);SELECT @totalPage;".
            var names = args.Select((a, i) => a is ObjectParameter ? "@" + ((ObjectParameter)a).Name : "@p" + i);
            var sql = "CALL " + procedure + "(" + string.Join(",", names) + ");";
            if (outs.Count > 0)
                sql += "SELECT " + string.Join(",", outs.Select(o => "@" + o.Name)) + ";";
            using (var connection = new MySqlConnection(ConnectionString))
            using (var command = new MySqlCommand(sql, connection))
            {
                // Only input arguments are bound, with null sent as DBNull; OUT names stay session
                // variables.
                for (var i = 0; i < args.Length; i++)
                    if (!(args[i] is ObjectParameter))
                        command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    var read = false;
                    do
                    {
                        // Result sets with no columns are skipped.
                        if (reader.FieldCount == 0) continue;
                        // The OUT set is recognised by its first column name, e.g. @totalPage; its
                        // single row fills every OUT value in argument order.
                        if (outs.Count > 0 && reader.GetName(0) == "@" + outs[0].Name)
                        {
                            reader.Read();
                            for (var i = 0; i < outs.Count; i++)
                                outs[i].Value = reader.IsDBNull(i) ? null : ToType(reader.GetValue(i), outs[i].ParameterType);
                        }
                        else if (readRows != null && !read)
                        {
                            // The read flag lets only the first row set through; any later ones
                            // are skipped.
                            readRows(reader);
                            read = true;
                        }
                    } while (reader.NextResult());
                    // Execute returns this count; Query ignores it.
                    return reader.RecordsAffected;
                }
            }
        }

        private static object ToType(object value, Type type)
        {
            // Nullable targets use their underlying type, so int? reads as int; a Guid is parsed
            // from text, and a byte[] becomes UTF-8 text for a string target.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(Guid)) return Guid.Parse(value.ToString());
            if (type == typeof(string) && value is byte[]) return System.Text.Encoding.UTF8.GetString((byte[])value);
            // Other mismatches go through Convert.ChangeType, e.g. a long into an int property; an
            // unconvertible value throws.
            return Convert.ChangeType(value, type);
        }
    }
}
