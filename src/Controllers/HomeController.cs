/*
 * Serves the public site pages. Bakery lists the categories whose Dept is 1, and Store lists those
 * whose Dept is 2. AddCustomer stores a subscriber, and ShowItems lists the items of one category
 * next to the category list of a department.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RenvoRa.com.Models;

namespace RenvoRa.com.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult About()
        {
            return View();
        }
        public ActionResult Contact()
        {
            return View();
        }
        public ActionResult Subscribe()
        {
            return View();
        }
        public ActionResult Bakery()
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            List<Category> catList = cdc.Categories.Where(c => c.Dept == 1).ToList();
            return View(catList);

        }
        public ActionResult Store()
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            List<Category> catList = cdc.Categories.Where(c => c.Dept == 2).ToList();
            return View(catList);

        }
         public ActionResult Offers()
        {
            return View();
        }
        public ActionResult AddCustomer(Customer c)
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            // Inserts the model-bound Customer as posted and then redirects, so refreshing the
            // browser repeats the GET of Subscribe rather than the insert.
            cdc.Customers.InsertOnSubmit(c);
            cdc.SubmitChanges();
            return RedirectToAction("Subscribe");
        }

        public ActionResult ShowItems(int dept, int categ)
        {
            DataClassesDataContext cdc = new DataClassesDataContext();
            // Items are filtered by category alone and sorted by name, while dept only picks the
            // categories put in ViewBag.catlist. For example, dept=2 and categ=5 show the items of
            // category 5 beside the categories of department 2.
            List<Item> itmList = cdc.Items.Where(b => b.Category == categ).OrderBy(c => c.Name).ToList();
            List<Category> catList = cdc.Categories.Where(c => c.Dept == dept).ToList();
            ViewBag.catlist = catList;
           
            return View(itmList);
           
        }
    }
}
