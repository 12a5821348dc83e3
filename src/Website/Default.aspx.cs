/*
 * Hands requests for this page to MVC by rewriting the path to the application root, so routing
 * picks the default controller, then restores the path afterwards.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

namespace FindPages
{
    public class _Default : Page
    {
        public void Page_Load(object sender, EventArgs e)
        {
            var originalPath = Request.Path;
            HttpContext.Current.RewritePath(Request.ApplicationPath, false);
            IHttpHandler httpHandler = new MvcHttpHandler();
            httpHandler.ProcessRequest(HttpContext.Current);
            HttpContext.Current.RewritePath(originalPath, false);
        }
    }
}
