/*
 * Serves the admin pages over a LINQ to SQL data context: lists, edits and deletes customers,
 * lists users and items, adds users and items, checks a login, and saves uploaded images to the
 * site's Images folder. Each action opens its own DataClassesDataContext, so a change reaches the
 * database only through the SubmitChanges call in that same action. Save and Delete redirect back
 * to ViewAllCustomers. A successful login stores the matched User in Session["User"] and sends the
 * browser to Admin.
 */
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
            // First throws InvalidOperationException when no customer has this id, and nothing
            // here catches it.
            Customer cust = cdc.Customers.First(a => a.Id == id);
            return View(cust);
        }
        public ActionResult Save(Customer c)
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            // Loads the stored row by the posted Id and copies only the listed fields onto it, so
            // the tracked row keeps its other column values and SubmitChanges writes an update.
            Customer cust = cdc.Customers.First(a => a.Id == c.Id);
            cust.FirstName = c.FirstName;
            cust.LastName = c.LastName;
            cust.Phone = c.Phone;
            cust.Address = c.Address;
            cust.City = c.City;
            cust.Country = c.Country;
            cust.Profession = c.Profession;
            cdc.SubmitChanges();
            return RedirectToAction("ViewAllCustomers");
        }
        public ActionResult Delete(int id)
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            Customer cust = cdc.Customers.First(a => a.Id == id);
            // This only marks the row for deletion; the delete is sent when SubmitChanges runs on
            // the same context.
            cdc.Customers.DeleteOnSubmit(cust);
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
                    // The row must match both the user name and the password; with no match First
                    // throws InvalidOperationException, and the catch below turns that into the
                    // error message.
                    User user = cdc.Users.First(a => a.UserName == n && a.Password ==pas);
                   
                    // Stores the whole User entity in session state for later requests.
                    Session["User"] = user;
                    return RedirectToAction("Admin");

            }
            catch (InvalidOperationException)
            {
                ViewBag.msg = "Wrong User Name or Password";
                // Renders Index directly instead of redirecting, so ViewBag.msg reaches that view.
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
            // Only the five listed fields are copied into a fresh User, so no other posted values
            // are inserted.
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
            // Inserts the model-bound Item with every field that was bound from the form.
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
            // GetFileName drops any directory part the browser sent, so "C:\pics\cake.jpg" is
            // saved as ~/Images/cake.jpg.
            file.SaveAs(Server.MapPath("~/Images/" + System.IO.Path.GetFileName(file.FileName)));
            return View();
        }

    }
}
