/*
 * Entity with an integer Id and a Name, which the broker stores and reads.
 */
namespace Obvovia.Dao.EntityBroker.Example
{
    public class Customer
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
