/*
 * Checks CriteriaController's JSON lists and its Search action. Each list must contain a known
 * condition, value type or common property name. Search must show the Result view with page names
 * and edit URLs when pages match, and the Index view when none do.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using FindPages.Controllers;
using FindPages.Models;
using Xunit;

public class CriteriaControllerTests
{
    [Fact]
    public void ListsConditionsValueTypesAndCommonProperties()
    {
        var controller = new CriteriaController();
        // Each list action is expected to return a JsonResult whose Data is a string array; any
        // other result or data type makes these casts throw.
        Assert.Contains("GreaterThan", (string[])((JsonResult)controller.Conditions()).Data);
        Assert.Contains("Date", (string[])((JsonResult)controller.ValueTypes()).Data);
        Assert.Contains("PageTypeName", (string[])((JsonResult)controller.CommonProperties()).Data);
    }

    [Fact]
    public void SearchListsPagesWithEditUrls()
    {
        // MVC's model binder binds an empty Name as null.
        var result = (ViewResult)new CriteriaController().Search(null, new List<Criteria> {
            new Criteria { CommonPropertyName = "PageTypeName", Condition = "Equal", Type = "String", Value = "ArticlePage", Required = "on" },
            new Criteria { Name = "Author", CommonPropertyName = "PageName", Condition = "Equal", Type = "String", Value = "Bob" } });
        Assert.Equal("Result", result.ViewName);
        // Assert.Single fails unless the model holds exactly one result item, and it returns that
        // item for the checks below.
        var page = Assert.Single((List<ResultItem>)result.Model);
        Assert.Equal("Summer", page.PageName);
        Assert.Equal("/ui/edit/default.aspx?id=4", page.EditUrl);
    }

    [Fact]
    public void SearchFindingNothingShowsIndex()
    {
        var result = (ViewResult)new CriteriaController().Search(null, new List<Criteria> {
            new Criteria { Name = "Author", Condition = "Equal", Type = "String", Value = "Zed" } });
        // When the search matches no page, the controller is expected to fall back to the Index
        // view rather than render an empty Result.
        Assert.Equal("Index", result.ViewName);
    }
}
