// Stand-in for iBATIS.NET's data mapper: runs each mapped statement on SQLite through Microsoft.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;

using Microsoft.Data.Sqlite;

namespace IBatisNet.DataMapper
{
    internal class SqlMapper: ISqlMapper
    {
        private string _connectionString = string.Empty;
        private Dictionary<string, string> _statements = null;

        public SqlMapper(string connectionString, Dictionary<string, string> statements)
        {
            _connectionString = connectionString;
            _statements = statements;
        }

        public int Insert(string statementName, object parameterObject)
        {
            return Execute(statementName, parameterObject);
        }

        public int Update(string statementName, object parameterObject)
        {
            return Execute(statementName, parameterObject);
        }

        public int Delete(string statementName, object parameterObject)
        {
            return Execute(statementName, parameterObject);
        }

        public T QueryForObject<T>(string statementName, object parameterObject)
        {
            IList<T> list = QueryForList<T>(statementName, parameterObject);
            return list.Count > 0 ? list[0] : default(T);
        }

        public IList<T> QueryForList<T>(string statementName, object parameterObject)
        {
            List<T> list = new List<T>();
            using (SqliteConnection connection = new SqliteConnection(_connectionString))
            using (SqliteDataReader reader = CreateCommand(connection, statementName, parameterObject).ExecuteReader())
            {
                while (reader.Read())
                {
                    T item = Activator.CreateInstance<T>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns map to T's properties by case-insensitive name whatever
                        // resultClass or resultMap the statement names, which iBATIS.NET would
                        // honour.
                        PropertyInfo property = typeof(T).GetProperty(reader.GetName(i),
                            BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        if (property != null && !reader.IsDBNull(i))
                        {
                            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                            property.SetValue(item, Convert.ChangeType(reader.GetValue(i), type), null);
                        }
                    }
                    list.Add(item);
                }
            }
            return list;
        }

        private int Execute(string statementName, object parameterObject)
        {
            using (SqliteConnection connection = new SqliteConnection(_connectionString))
            {
                return CreateCommand(connection, statementName, parameterObject).ExecuteNonQuery();
            }
        }

        private SqliteCommand CreateCommand(SqliteConnection connection, string statementName, object parameterObject)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = Regex.Replace(_statements[statementName], "#(\\w+)#", delegate(Match match)
            {
                string name = match.Groups[1].Value;
                PropertyInfo property = parameterObject == null ? null : parameterObject.GetType().GetProperty(name);
                object value = property == null ? parameterObject : property.GetValue(parameterObject, null);
                command.Parameters.AddWithValue("@" + name, value ?? DBNull.Value);
                return "@" + name;
            });
            connection.Open();
            return command;
        }
    }
}
