/*
 * Backs a dashboard gadget that finds pages by property criteria. Search converts each posted
 * Criteria into an EPiServer PropertyCriteria, searches from the start page, and renders the
 * matches with edit links. Conditions, ValueTypes and CommonProperties return the option lists as
 * JSON, and those strings are the ones Search later parses.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using EPiServer;
using EPiServer.Core;
using EPiServer.Filters;
using EPiServer.Shell.Gadgets;
using EPiServer.Shell.Web;
using FindPages.Models;

namespace FindPages.Controllers
{
    [ScriptResource("Content/Jscript1.js")]
    [Gadget(ClientScriptInitMethod = "criteria.init")]
    public class CriteriaController : Controller
    {
        public ActionResult Search(string queryFields,IList<Criteria> query)
        {
            var searchCriteria = new PropertyCriteriaCollection();
            foreach (var criteria in query)
            {
                var pc = new PropertyCriteria();
                // Checkbox fields post "on" only when ticked, so any other value, including null,
                // means false.
                pc.IsNull = criteria.IsNull == "on";
                pc.Required = criteria.Required == "on";
                pc.Value = criteria.Value;
                // Enum.Parse throws on a null or unknown name, so Type and Condition must be
                // values from the ValueTypes and Conditions lists.
                pc.Type = (PropertyDataType)Enum.Parse(typeof(PropertyDataType), criteria.Type);
                pc.Condition = (CompareCondition)Enum.Parse(typeof(CompareCondition), criteria.Condition);   
                // Appending "" turns null into empty, so a null or empty Name falls back to the
                // chosen common property.
                if (criteria.Name + "" == string.Empty)
                    pc.Name = criteria.CommonPropertyName;
                else
                    pc.Name = criteria.Name;
                searchCriteria.Add(pc);
            }
            var filteredPages = DataFactory.Instance.FindPagesWithCriteria(PageReference.StartPage, searchCriteria);
            if (filteredPages.Count > 0)
            {
                var pages = new List<ResultItem>();
                foreach (var page in filteredPages)
                {
                    ResultItem resultItem = new ResultItem();
                    resultItem.PageName = page.PageName;
                    resultItem.EditUrl = EPiServer.UriSupport.ResolveUrlFromUIBySettings("edit/default.aspx?id=" + page.PageLink);
                    pages.Add(resultItem);
                }
                return View("Result", pages);
            }
            // With no matches, the blank search form is shown again.
            return View("Index");
        }
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult Conditions()
        {
            return Json(CriteriaSetup.Conditions);
        }
        public ActionResult ValueTypes()
        {
            return Json(CriteriaSetup.ValueTypes);
        }
        public ActionResult CommonProperties()
        {
            return Json(CriteriaSetup.CommonPropertyNames);
        }
    }
}
