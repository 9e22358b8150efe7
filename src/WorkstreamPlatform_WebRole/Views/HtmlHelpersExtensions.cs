/*
 * Adds HtmlHelper extensions that render the platform's form controls. Most helpers copy their
 * arguments into a view-model object of the matching type and hand it to PartialFor, which picks
 * the partial named after that type. The action link button instead takes its text from a
 * controller action expression. DropDownListFor builds SelectListItems from arbitrary elements and
 * marks the one matching the model's current value.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using WorkstreamPlatform_WebRole.Controllers;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using Microsoft.Web.Mvc;

namespace WorkstreamPlatform_WebRole.Views
{
    public static partial class HtmlHelpersExtensions
    {
        /// <summary>
        /// The type argument, not the runtime type, picks the file: PlatformCheckBox maps to
        /// PlatformCheckBox.ascx in the shared PlatformTemplates folder.
        /// </summary>
        private static MvcHtmlString PartialFor<TPlatformView>(this HtmlHelper instance, TPlatformView viewModel)
        {
            return instance.Partial("~/Views/Shared/PlatformTemplates/" + typeof(TPlatformView).Name + ".ascx", viewModel);
        }

        // Generates a MVC conform action name due to its naming coventions in the source 
        private static MvcHtmlString ActionNameFor<TController>(this HtmlHelper instance, Expression<Action<TController>> action, String labelText)
            where TController : Controller
        {
            // If the label was set, just return it
            if (!String.IsNullOrEmpty(labelText))
                return MvcHtmlString.Create(labelText);

            // The label was not set, so derive the label

            // MVC Action names have the member info
            var actionName = ((MethodCallExpression)action.Body).Method.Name;

            // A lambda such as c => c.Edit(id) yields "Edit"; a body that is not a method call
            // fails the cast with InvalidCastException.
            return MvcHtmlString.Create(actionName);
        }

        public static MvcHtmlString PlatformPostButton(this HtmlHelper instance, String name, String labelText)
        {
            // prepare all parameter
            PlatformPostButton viewModel = new PlatformPostButton();
            viewModel.name = name;
            viewModel.text = labelText;

            // Generate the code
            MvcHtmlString mvcCode = instance.PartialFor<PlatformPostButton>(viewModel);
            return mvcCode;
        }

        /// <summary>
        /// Passes an empty label, so the link text comes from the action's method name.
        /// </summary>
        public static MvcHtmlString PlatformActionLinkButton<TController>(this HtmlHelper instance, Expression<Action<TController>> action) 
            where TController : Controller
        {   
            // Call generator
            return instance.PlatformActionLinkButton<TController>(action, String.Empty);
        }

        /// <summary>
        /// Renders an MVC Futures expression-based ActionLink styled with the t-button classes; a
        /// non-empty labelText replaces the derived action name as the link text.
        /// </summary>
        public static MvcHtmlString PlatformActionLinkButton<TController>(this HtmlHelper instance, Expression<Action<TController>> action, String labelText) 
            where TController : Controller
        {
            // Get the action name for the action link
            String actionName = instance.ActionNameFor<TController>(action, labelText).ToHtmlString();

            // Generate the code
            var mvcCode = instance.ActionLink<TController>(action, actionName, new { @class = "t-button t-state-default" });
            return mvcCode;
        }

        /// <summary>
        /// Uses the key as both field name and label and always renders an editable box, so
        /// ("Open", true) gives a checked box named and labelled Open.
        /// </summary>
        public static MvcHtmlString PlatformCheckBox(this HtmlHelper instance, KeyValuePair<String,bool> keyValuePair)
        {
            return instance.PlatformCheckBox(keyValuePair.Key, keyValuePair.Value, keyValuePair.Key, false);
        }

        /// <summary>
        /// readOnly defaults to false, and the values reach the partial only through the view-model
        /// fields.
        /// </summary>
        public static MvcHtmlString PlatformCheckBox(this HtmlHelper instance, String name, bool isChecked, string labelText, bool readOnly = false)
        {
            // prepare all parameter
            PlatformCheckBox viewModel = new PlatformCheckBox();
            viewModel.name = name;
            viewModel.isChecked = isChecked;
            viewModel.labelText = labelText;
            viewModel.readOnly = readOnly;

            // Generate the code
            MvcHtmlString mvcCode = instance.PartialFor<PlatformCheckBox>(viewModel);
            return mvcCode;
        }

        /// <summary>
        /// Passes the dictionary itself, so a WorkitemStatusConstraint, which derives from
        /// Dictionary&lt;String,bool&gt;, can be shown directly.
        /// </summary>
        public static MvcHtmlString PlatformCheckList(this HtmlHelper instance, String title, Dictionary<String,bool> dict)
        {
            // prepare all parameter
            PlatformCheckList viewModel = new PlatformCheckList();
            viewModel.title = title;
            viewModel.dict = dict;
          
            // Generate the code
            MvcHtmlString mvcCode = instance.PartialFor<PlatformCheckList>(viewModel);
            return mvcCode;
        }

        public static MvcHtmlString PlatformRadioButton(this HtmlHelper instance, String name, bool isChecked, String value, String text)
        {
            // prepare all parameter
            PlatformRadioButton viewModel = new PlatformRadioButton();
            viewModel.name = name;
            viewModel.isChecked = isChecked;
            viewModel.value = value;
            viewModel.text = text;

            // Generate the code
            MvcHtmlString mvcCode = instance.PartialFor<PlatformRadioButton>(viewModel);
            return mvcCode;
        }

        /// <summary>
        /// sourceFunc selects the model property holding the selected value, and valueFunc and
        /// textFunc map each element to an option value and text.
        /// </summary>
        public static MvcHtmlString DropDownListFor<TSourceModel, TTargetModel>(this HtmlHelper<TSourceModel> instance, Expression<Func<TSourceModel,String>> sourceFunc, IEnumerable<TTargetModel> elements, Func<TTargetModel,String> valueFunc, Func<TTargetModel,String> textFunc, IDictionary<string, object> htmlAttributes)
        {
            // source dependend selected item evaluation
            Func<TSourceModel,String> source = sourceFunc.Compile();
            // The query is lazy: valueFunc runs twice per element on every enumeration, and the
            // list is enumerated once by Count and again when rendering. An option is selected
            // when its value equals the model's value under ordinal string equality.
            var items = from element in elements
                        select new SelectListItem()
                        {
                            Value = valueFunc(element),
                            Text = textFunc(element),
                            Selected = (valueFunc(element) == source(instance.ViewData.Model))
                        };

            // no user selection will be shown
            if (items.Count() == 0)
            {
                // With no elements, the list is replaced by a single placeholder option built from
                // a CodeText, bound through its key and text property names, with nothing
                // selected.
                items = new SelectList(new[] { new CodeText { key="User", text="-- no selection possible --" } }, "key", "text", null);
            }

            // Generate collection wide html attributes
            IDictionary<string, object> finalAttributes = new Dictionary<string, object>();

            // Step 1. Custom attributes have highest priority
            foreach (var item in htmlAttributes)
            {
                // Copies every caller attribute into a fresh dictionary; htmlAttributes must not
                // be null, or the loop throws.
                finalAttributes.Add(item);
            }

            // Generate the code
            MvcHtmlString mvcCode = instance.DropDownListFor(sourceFunc, items, finalAttributes);
            // The three-argument call above resolves to the MVC SelectExtensions overload, not
            // back to this method.
            return mvcCode;
        }
    }
}
