/*
 * Keeps a shopping cart as a List<Item> in session state, adding items loaded by id and removing
 * them by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RenvoRa.com.Models;

namespace RenvoRa.com.Controllers
{
    public class CartController : Controller
    {
        // GET: /Cart/
       List<Item> itmlist => (List<Item>)(Session["cart"] ?? (Session["cart"] = new List<Item>()));
        public ActionResult Index()
        {
            return View(itmlist);
        }
        public ActionResult AddToCart(int id, int dept, int categ)
        {
           DataClassesDataContext cdc = new DataClassesDataContext();
           Item it = cdc.Items.First(a => a.Id == id);
           itmlist.Add(it);
           // The redirect uses the loaded item's own Dept and Category, not the dept and categ
           // arguments.
           return Redirect("~/Home/ShowItems?dept=" + it.Dept + "&categ=" + it.Category);
        }
         public ActionResult RemoveToCart(int id)
        {
           DataClassesDataContext cdc = new DataClassesDataContext();
           Item it = cdc.Items.First(a => a.Id == id);
           // Find returns the first entry with this id, so each call removes one copy; with no
           // match Remove gets null and the cart is unchanged.
           itmlist.Remove(itmlist.Find(a => a.Id == id));
           return RedirectToAction("Index");
        }

    }
}
