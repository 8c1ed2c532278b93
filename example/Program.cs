/*
 * Demo that runs the Customer_CreateTable statement through the "example" mapper, then uses a
 * broker to empty the table, insert rows singly and as a list, rename one, delete another and
 * print the rows that remain.
 */
using System;
using System.Collections.Generic;

namespace Obvovia.Dao.EntityBroker.Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // The mapped statement gets a null parameter object, so it can hold no #name#
            // placeholders.
            DaoManager.Instance.GetSqlMapper("example").Update("Customer_CreateTable", null);

            EntityDaoBroker<Customer> broker = new EntityDaoBroker<Customer>();
            broker.DeleteAll();
            broker.Create(new Customer { Id = 1, Name = "Alice" });
            broker.Create(new List<Customer> { new Customer { Id = 2, Name = "Bob" }, new Customer { Id = 3, Name = "Carol" } });
            broker.Update(new Customer { Id = 2, Name = "Robert" });
            Console.WriteLine("Find(1): " + broker.Find(1).Name);
            // Deletes whatever Find(3) returns, which is Carol, inserted above.
            broker.Delete(broker.Find(3));

            foreach (Customer customer in broker.FindAll())
                Console.WriteLine(customer.Id + " " + customer.Name);
        }
    }
}
