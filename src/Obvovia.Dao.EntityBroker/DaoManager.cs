/*
 * Process-wide registry that creates one IBatisMapper per configured broker and hands out their
 * SQL mappers by broker name. The single instance is built on first use through a nested holder
 * class, with broker data read from DaoProfile.
 */
using System.Collections.Generic;

using IBatisNet.DataMapper;
using Obvovia.Dao.EntityBroker.Config;
using Obvovia.Log;
using Obvovia.Pattern;

namespace Obvovia.Dao.EntityBroker
{
    public sealed class DaoManager
    {
        private Dictionary<string, IBatisMapper> _mapperDict = null;
        private DaoProfile _profile = null;

        private DaoManager()
        {
            _profile = SingletonProvider<DaoProfile>.Instance;
            CreateMappers();
        }
         
        private void CreateMappers()
        {
            _mapperDict = new Dictionary<string, IBatisMapper>();
            foreach (DaoBrokerData brokerData in _profile.DaoBrokers)
            {
                IBatisMapper ibMapper = new IBatisMapper(brokerData);
                // Broker names must be unique; a repeated name makes Add throw and the manager
                // fails to construct.
                _mapperDict.Add(brokerData.Name, ibMapper);
            }
        }

        public static DaoManager Instance
        {
            get
            {
                return Nested.manager;
            }
        }

        public ISqlMapper GetSqlMapper(string name)
        {
            IBatisMapper mapper;
            // An unknown name leaves mapper null, so callers get null rather than an exception.
            _mapperDict.TryGetValue(name, out mapper);
            if (mapper == null)
                return null;

            return mapper.CurrentSqlMapper;
        }

#region 嵌套类
        /// <summary>
        /// The CLR runs this static initializer once, thread-safely, so all callers share one
        /// manager.
        /// </summary>
        private class Nested
        {
            internal static readonly DaoManager manager = new DaoManager();
        }
#endregion
    }
}
