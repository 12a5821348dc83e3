// Stand-in for EPiServer CMS, which no registry serves: only what FindPages calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EPiServer.Core;
using EPiServer.Filters;

namespace EPiServer.Filters
{
    public enum CompareCondition { Equal, NotEqual, GreaterThan, LessThan, StartsWith, EndsWith, Contained }
}

namespace EPiServer.Core
{
    public enum PropertyDataType { Boolean, Number, FloatNumber, Date, String }

    public class PropertyCriteria
    {
        public string Name, Value;
        public PropertyDataType Type;
        public CompareCondition Condition;
        public bool Required, IsNull;
    }

    public class PropertyCriteriaCollection : List<PropertyCriteria> { }

    public class PageReference
    {
        public static readonly PageReference StartPage = new PageReference { ID = 1 };
        public int ID;
        public override string ToString() { return ID.ToString(); }
    }

    public class PageData
    {
        public string PageName;
        public PageReference PageLink;
    }

    public class PageDataCollection : List<PageData> { }
}

namespace EPiServer
{
    public class DataFactory
    {
        public static readonly DataFactory Instance = new DataFactory();

        /// <summary>
        /// Unlike EPiServer, which queries its content store, this stub loads Pages.xml from the
        /// assembly's folder. It treats the root ID as a one-based index into all page elements in
        /// document order and returns the pages below that element. Each found page gets an ID
        /// equal to its own position in that order, plus one.
        /// </summary>
        public PageDataCollection FindPagesWithCriteria(PageReference root, PropertyCriteriaCollection criteria)
        {
            var folder = Path.GetDirectoryName(new Uri(typeof(DataFactory).Assembly.CodeBase).LocalPath);
            var all = XDocument.Load(Path.Combine(folder, "Pages.xml")).Descendants("page").ToList();
            var optional = criteria.Where(c => !c.Required).ToList();
            var found = new PageDataCollection();
            foreach (var page in all[root.ID - 1].Descendants("page"))
                if (criteria.All(c => !c.Required || Holds(page, c)) && (optional.Count == 0 || optional.Any(c => Holds(page, c))))
                    found.Add(new PageData { PageName = (string)page.Attribute("PageName"), PageLink = new PageReference { ID = all.IndexOf(page) + 1 } });
            return found;
        }

        static bool Holds(XElement page, PropertyCriteria c)
        {
            var property = page.Attribute(c.Name);
            if (c.IsNull || property == null)
                return c.IsNull && property == null;
            var text = property.Value;
            switch (c.Condition)
            {
                case CompareCondition.StartsWith: return text.StartsWith(c.Value);
                case CompareCondition.EndsWith: return text.EndsWith(c.Value);
                case CompareCondition.Contained: return text.Contains(c.Value);
            }
            var order = As(c.Type, text).CompareTo(As(c.Type, c.Value));
            switch (c.Condition)
            {
                case CompareCondition.GreaterThan: return order > 0;
                case CompareCondition.LessThan: return order < 0;
                case CompareCondition.NotEqual: return order != 0;
                default: return order == 0;
            }
        }

        static IComparable As(PropertyDataType type, string text)
        {
            switch (type)
            {
                case PropertyDataType.Boolean: return bool.Parse(text);
                case PropertyDataType.Date: return DateTime.Parse(text, CultureInfo.InvariantCulture);
                case PropertyDataType.String: return text;
                default: return decimal.Parse(text, CultureInfo.InvariantCulture);
            }
        }
    }

    public static class UriSupport
    {
        public static string ResolveUrlFromUIBySettings(string path)
        {
            // This stub reads the prefix from the uiUrl app setting and falls back to "/ui/" when
            // the setting is missing.
            return (ConfigurationManager.AppSettings["uiUrl"] ?? "/ui/") + path;
        }
    }
}

namespace EPiServer.Shell.Gadgets
{
    public class GadgetAttribute : Attribute
    {
        public string ClientScriptInitMethod;
    }
}

namespace EPiServer.Shell.Web
{
    public class ScriptResourceAttribute : Attribute
    {
        public ScriptResourceAttribute(string path) { }
    }
}
