// Stand-in for Microsoft.Web.Mvc (ASP.NET MVC Futures), which no package registry here serves.
// Only what HtmlHelpersExtensions uses: the link to a controller action named by an expression.
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;

namespace Microsoft.Web.Mvc
{
    public static class ExpressionLinkExtensions
    {
        // The controller from TController's name, the action from the called method,
        // each argument as a route value under its parameter's name
        public static MvcHtmlString ActionLink<TController>(this HtmlHelper helper, Expression<Action<TController>> action, string linkText, object htmlAttributes)
            where TController : Controller
        {
            MethodCallExpression call = (MethodCallExpression)action.Body;
            string controllerName = typeof(TController).Name;

            RouteValueDictionary routeValues = new RouteValueDictionary();
            routeValues["controller"] = controllerName.Substring(0, controllerName.Length - "Controller".Length);
            routeValues["action"] = call.Method.Name;

            ParameterInfo[] parameters = call.Method.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
                routeValues[parameters[i].Name] = Expression.Lambda(call.Arguments[i]).Compile().DynamicInvoke();

            return helper.RouteLink(linkText, routeValues, new RouteValueDictionary(htmlAttributes));
        }
    }
}
