/*
 * Generic data-access base for an entity type T that runs iBATIS statements named after T's simple
 * type name. At construction it finds the broker mapping T's assembly, fetches that broker's SQL
 * mapper from DaoManager and stores the statement names; each virtual operation then passes one
 * name and its argument to the mapper. Subclasses can override any operation or change the
 * protected fields.
 */
using System;
using System.Collections.Generic;

using IBatisNet.DataMapper;

using Obvovia.Log;
using Obvovia.Pattern;
using Obvovia.Dao.EntityBroker.Config;

namespace Obvovia.Dao.EntityBroker
{
    public class EntityDaoBroker<T> where T: class
    {
        protected ISqlMapper _mapper = null;
        protected LogHelper _logger = null;
        protected string _brokerName = string.Empty;
        protected string _typeName = string.Empty;

        protected string _insertStatement = string.Empty;
        protected string _updateStatement = string.Empty;
        protected string _deleteStatement = string.Empty;
        protected string _deleteAllStatement = string.Empty;
        protected string _findByIdStatement = string.Empty;
        protected string _findAllStatement = string.Empty;

        public EntityDaoBroker()
        {
            // Logging is keyed to the runtime type, so a subclass logs under its own name.
            _logger = new LogHelper(this.GetType());

            _typeName = typeof(T).Name;

            // For an entity class Order the names become Order_Insert, Order_Update, Order_Delete,
            // Order_DeleteAll, Order_SelectAll and Order_SelectById, and the SQL map must define
            // each one that gets used.
            _insertStatement = _typeName + "_Insert";
            _updateStatement = _typeName + "_Update";
            _deleteStatement = _typeName + "_Delete";
            _deleteAllStatement = _typeName + "_DeleteAll";
            _findAllStatement = _typeName + "_SelectAll";
            _findByIdStatement = _typeName + "_SelectById";

            DaoProfile profile = SingletonProvider<DaoProfile>.Instance;
            // The lookup uses the simple assembly name, not the full display name, and throws if
            // no broker maps it.
            _brokerName = profile.GetNameFromAssembly(typeof(T).Assembly.GetName().Name);
            _mapper = DaoManager.Instance.GetSqlMapper(_brokerName);
            // A missing mapper is only logged; construction still completes.
            if (_mapper == null)
                _logger.Log(new InvalidOperationException("Cann't get SqlMapper from DaoSessionManager"), true);
        }

        #region 数据操作模版方法
        public virtual void Create(T instance)
        {
            _mapper.Insert(_insertStatement, instance);
        }

        /// <summary>
        /// Items go one statement per call in list order, with no transaction opened here.
        /// </summary>
        public virtual void Create(IList<T> items)
        {
            foreach (T item in items)
                _mapper.Insert(_insertStatement, item);
        }

        public virtual void Update(T instance)
        {
            _mapper.Update(_updateStatement, instance);
        }

        public virtual void Update(IList<T> items)
        {
            foreach (T item in items)
                _mapper.Update(_updateStatement, item);
        }

        public virtual void Delete(T instance)
        {
            _mapper.Delete(_deleteStatement, instance);
        }

        public virtual void Delete(IList<T> items)
        {
            foreach (T item in items)
                _mapper.Delete(_deleteStatement, item);
        }

        public virtual void DeleteAll()
        {
            // A null parameter object is passed, so the statement receives no parameters.
            _mapper.Delete(_deleteAllStatement, null);
        }

        public virtual T Find(object id)
        {
            // id is passed through as the statement's parameter object, and the mapper returns the
            // single matching row mapped to T.
            return _mapper.QueryForObject<T>(_findByIdStatement, id);
        }

        public virtual List<T> FindAll()
        {
            return (List<T>)_mapper.QueryForList<T>(_findAllStatement, null);
        }
        #endregion
    }
}
