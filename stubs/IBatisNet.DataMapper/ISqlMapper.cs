// Stand-in for iBATIS.NET's ISqlMapper: only the members that Obvovia.Dao.EntityBroker calls.
using System.Collections.Generic;

namespace IBatisNet.DataMapper
{
    public interface ISqlMapper
    {
        /// <summary>
        /// Returns int here; iBATIS.NET's Insert returns object, the key from selectKey.
        /// </summary>
        int Insert(string statementName, object parameterObject);
        int Update(string statementName, object parameterObject);
        int Delete(string statementName, object parameterObject);
        T QueryForObject<T>(string statementName, object parameterObject);
        IList<T> QueryForList<T>(string statementName, object parameterObject);
    }
}
