using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using RenvoRa.com.Models;


namespace RenvoRa.com.Controllers
{
    public class AdminController : Controller
    {
        // GET: /Admin/

        public ActionResult Index()
        {
            return View();
        }
        public ActionResult ViewAllCustomers()
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            List<Customer> custlist = cdc.Customers.ToList();
            return View(custlist);
        }
        public ActionResult Edit(int id)
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            Customer esitCust = cdc.Customers.First(a => a.Id == id);
            return View(esitCust);
        }
        public ActionResult Save(Customer c)
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            Customer esitCust = cdc.Customers.First(a => a.Id == c.Id);
            esitCust.FirstName = c.FirstName;
            esitCust.LastName = c.LastName;
            esitCust.Phone = c.Phone;
            esitCust.Address = c.Address;
            esitCust.City = c.City;
            esitCust.Country = c.Country;
            esitCust.Profession = c.Profession;
            cdc.SubmitChanges();
            return RedirectToAction("ViewAllCustomers");
        }
        public ActionResult Delete(int id)
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            Customer esitCust = cdc.Customers.First(a => a.Id == id);
            cdc.Customers.DeleteOnSubmit(esitCust);
            cdc.SubmitChanges();
            return RedirectToAction("ViewAllCustomers");

        }
        public ActionResult Login()
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            try
            {
                    String n = Request["username"];
                    String pas = Request["password"];
                    User esitUser = cdc.Users.First(a => a.UserName == n && a.Password ==pas);
                   
                    Session["User"] = esitUser;
                    return RedirectToAction("Admin");

            }
            catch (InvalidOperationException)
            {
                ViewBag.msg = "Wrong User Name or Password";
                return View("Index");

            }
            

        }
        public ActionResult Admin()
        {
            return View();
        }
        public ActionResult ViewUsers()
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            List<User> userlist = cdc.Users.ToList();
            return View(userlist);
        }
        public ActionResult ViewItems()
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            List<Item> itemlist = cdc.Items.ToList();
            return View(itemlist);
        }
        public ActionResult Register()
        {
            return View();
        }
        public ActionResult AddUser(User us)
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            User u = new User();
            u.UserName = us.UserName;
            u.Password = us.Password;
            u.Role = us.Role;
            u.Phone = us.Phone;
            u.Designation = us.Designation;
            cdc.Users.InsertOnSubmit(u);
            cdc.SubmitChanges();
            return RedirectToAction("Register");
        }
        public ActionResult RegItem()
        {
            return View();
        }
        public ActionResult AddItem(RenvoRa.com.Models.Item it)
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            cdc.Items.InsertOnSubmit(it);
            cdc.SubmitChanges();
            return RedirectToAction("RegItem");
        }
        public ActionResult UploadImg()
        {
            return View();
        }
        [HttpPost]
        public ActionResult UploadImg(HttpPostedFileBase file)
        {
            file.SaveAs(Server.MapPath("~/Images/" + System.IO.Path.GetFileName(file.FileName)));
            return View();
        }

    }
}
