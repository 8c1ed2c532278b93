/*
 * Wraps one broker's iBATIS SQL mapper, built from the broker's settings file with
 * DomSqlMapBuilder. The constructor tries the build at once; on failure or unusable broker data
 * the error is logged, the mapper stays null, and each later read of CurrentSqlMapper retries
 * under a lock until a build succeeds.
 */
using System;

using IBatisNet.DataMapper;
using Obvovia.Dao.EntityBroker.Config;
using IBatisNet.DataMapper.Configuration;
using Obvovia.Log;

namespace Obvovia.Dao.EntityBroker
{
    internal class IBatisMapper
    {
        private DaoBrokerData _brokerData = null;
        private LogHelper _logger = null;
        private readonly object _syncRoot = null;

        private ISqlMapper _sqlMapper = null;

        public IBatisMapper(DaoBrokerData brokerData)
        {
            if (brokerData != null)
            {
                _brokerData = brokerData;
            }

            _syncRoot = new object();
            _logger = new LogHelper(typeof(IBatisMapper));
            _sqlMapper = CreateSqlMapper();
        }

        public ISqlMapper CurrentSqlMapper
        {
            get
            {
                return GetSqlMapper();
            }
        }

        #region Private Functions
        private ISqlMapper CreateSqlMapper()
        {
            // A null broker or one with no mappings counts as bad configuration and yields null
            // without reading the settings file.
            if (_brokerData == null ||
                _brokerData.Mappings.Count == 0)
            {
                _logger.Log(new System.InvalidOperationException("DaoBrokerSettings section is error."));
                return null;
            }

            try
            {
                DomSqlMapBuilder builder = new DomSqlMapBuilder();
                // Configure failures are logged and swallowed, leaving _sqlMapper unchanged, so
                // null is returned on a first attempt.
                _sqlMapper = builder.Configure(_brokerData.SettingFile);
            }
            catch (System.Exception ex)
            {
                _logger.Log(ex);
            }

            return _sqlMapper;
        }

        private ISqlMapper GetSqlMapper()
        {
            if (_sqlMapper == null)
            {
                // The second null test stops two threads that both saw null from building the
                // mapper twice.
                lock (_syncRoot)
                {
                    if (_sqlMapper == null)
                        _sqlMapper = CreateSqlMapper();
                }
            }
            return _sqlMapper;
        }
        #endregion
    }
}
