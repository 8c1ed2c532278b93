/*
 * xUnit tests of EntityDaoBroker<Customer> against the example database. Each test's constructor
 * runs the table-creating statement, empties the table and seeds Alice (1) and Bob (2), so every
 * test starts from the same two rows. Names joins the names that FindAll returns, in its order,
 * into one string such as "Alice,Bob", so the assertions check the whole table and its order at
 * once.
 */
using System;
using System.Collections.Generic;

using Xunit;

using Obvovia.Dao.EntityBroker.Example;

namespace Obvovia.Dao.EntityBroker.Tests
{
    /// <summary>
    /// Empty class; the last test expects that building a broker for it throws
    /// InvalidOperationException.
    /// </summary>
    public class BrokenEntity
    {
    }

    public class EntityDaoBrokerTests
    {
        private EntityDaoBroker<Customer> _broker = null;

        public EntityDaoBrokerTests()
        {
            DaoManager.Instance.GetSqlMapper("example").Update("Customer_CreateTable", null);
            _broker = new EntityDaoBroker<Customer>();
            _broker.DeleteAll();
            _broker.Create(new List<Customer> { new Customer { Id = 1, Name = "Alice" }, new Customer { Id = 2, Name = "Bob" } });
        }

        private string Names()
        {
            // ConvertAll needs FindAll to return a List<Customer>.
            return string.Join(",", _broker.FindAll().ConvertAll(delegate(Customer c) { return c.Name; }));
        }

        [Fact]
        public void CreateOneAndListThenFindAllGivesEveryRow()
        {
            _broker.Create(new Customer { Id = 3, Name = "Carol" });
            Assert.Equal("Alice,Bob,Carol", Names());
        }

        [Fact]
        public void FindGivesTheRowOrNull()
        {
            Assert.Equal("Bob", _broker.Find(2).Name);
            // An unknown key gives null rather than throwing.
            Assert.Null(_broker.Find(99));
        }

        [Fact]
        public void UpdateChangesOnlyThatRow()
        {
            _broker.Update(new Customer { Id = 2, Name = "Robert" });
            Assert.Equal("Alice,Robert", Names());
        }

        [Fact]
        public void DeleteRemovesThatRowAndDeleteAllTheRest()
        {
            // Only Id is set, and the test expects that to be enough to delete row 1.
            _broker.Delete(new Customer { Id = 1 });
            Assert.Equal("Bob", Names());
            _broker.DeleteAll();
            Assert.Empty(_broker.FindAll());
        }

        [Fact]
        public void GetSqlMapperForUnknownNameGivesNull()
        {
            Assert.Null(DaoManager.Instance.GetSqlMapper("none"));
        }

        [Fact]
        public void BrokerWhoseSettingsFileCannotLoadThrows()
        {
            Assert.Throws<InvalidOperationException>(delegate() { new EntityDaoBroker<BrokenEntity>(); });
        }
    }
}
