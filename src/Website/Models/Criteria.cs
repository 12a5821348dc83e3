/*
 * Models for the criteria gadget. Criteria holds one posted search row as raw strings, ResultItem
 * carries one matching page to the Result view, and CriteriaSetup supplies the option lists that
 * the controller serves as JSON.
 */
using System;
using System.Linq.Expressions;
using System.Web;
using EPiServer.Filters;
using EPiServer.Core;
namespace FindPages.Models
{
    public class ResultItem
    {
        private string _pageName;
        private string _editUrl;

        public string PageName
        {
            get { return _pageName; }
            set { _pageName = value; }
        }
        public string EditUrl
        {
            get { return _editUrl; }
            set { _editUrl = value; }
        }
    }
    /// <summary>
    /// Every field stays a string so the model binder accepts any form input, and the controller
    /// does the enum parsing and the "on" checkbox checks.
    /// </summary>
    public class Criteria
    {
        private string _condition;
        private string _required;
        private string _name;
        private string _type;
        private string _value;
        private string _isNull;
        /// <summary>
        /// Used as the property name only when Name is null or empty.
        /// </summary>
        private string _commonPropertyName;

        public string Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }
        public string Required
        {
            get { return _required; }
            set { _required = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public string IsNull
        {
            get { return _isNull; }
            set { _isNull = value; }
        }
        public string CommonPropertyName
        {
            get { return _commonPropertyName; }
            set { _commonPropertyName = value; }
        }
    }

    public static class CriteriaSetup
    {
        public static string[] Conditions 
        { 
            get 
            {
                // These are names, not numeric values, so each entry can be passed straight to
                // Enum.Parse in Search.
                return Enum.GetNames(typeof(CompareCondition));
            }
        }
        
        public static string[] ValueTypes
        {
            get
            {
                return Enum.GetNames(typeof(PropertyDataType));
            }
        }

        public static string[] CommonPropertyNames 
        {
            get
            {
                // A fixed list of built-in page property names, offered when the user names no
                // custom property.
                return new[] { "PageName", "Changed", "ChangedBy", "Created", "CreatedBy", "IsDeleted", 
                                "IsModified", "IsReadOnly", "LanguageBranch", "PageTypeName", "PendingPublish", 
                                "Saved", "StartPublish", "StopPublish", "VisibleInMenu", };
            }
        }
    }
}
