using System.Configuration;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Web.Mvc;
using Stubs;

namespace RenvoRa.com.Models
{
    public class DataClassesDataContext : DataContext
    {
        public DataClassesDataContext()
            : base(new SqlServerConnection(ConfigurationManager.ConnectionStrings["RenvoRaConnectionString"].ConnectionString))
        {
        }

        public Table<Customer> Customers;
        public Table<User> Users;
        public Table<Item> Items;
        public Table<Category> Categories;
    }

    [Table]
    public class Customer
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true), HiddenInput(DisplayValue = false)] public int Id { get; set; }
        [Column] public string FirstName { get; set; }
        [Column] public string LastName { get; set; }
        [Column] public string Phone { get; set; }
        [Column] public string Address { get; set; }
        [Column] public string City { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string Profession { get; set; }
    }

    [Table]
    public class User
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true), HiddenInput(DisplayValue = false)] public int Id { get; set; }
        [Column] public string UserName { get; set; }
        [Column] public string Password { get; set; }
        [Column] public string Role { get; set; }
        [Column] public string Phone { get; set; }
        [Column] public string Designation { get; set; }
    }

    [Table]
    public class Item
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true), HiddenInput(DisplayValue = false)] public int Id { get; set; }
        [Column] public string Name { get; set; }
        [Column] public int Dept { get; set; }
        [Column] public int Category { get; set; }
    }

    [Table]
    public class Category
    {
        [Column(IsPrimaryKey = true)] public int Id { get; set; }
        [Column] public string Name { get; set; }
        [Column] public int Dept { get; set; }
    }
}
