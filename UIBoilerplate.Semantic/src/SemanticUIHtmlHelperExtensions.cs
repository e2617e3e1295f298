/*
 * Extension methods that let MVC views build HtmlTag fragments for a model's fields. Each
 * single-element helper (Input, Display, Label and the block shells) passes a component key to an
 * element generator. That generator is built from the IOC convention library and the view's
 * current model. The composite helpers nest a label and an input inside the matching block,
 * running optional modifiers before appending, and Field chooses among them by render mode. The
 * customization helpers look up CustomizationMetadata in the shared IOC metadata store and add a
 * default entry whenever a key is missing.
 */
using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using UIBoilerplate.HtmlTags;
using UIBoilerplate.HtmlTags.Conventions;
using UIBoilerplate.HtmlTags.Conventions.Elements;
using UIBoilerplate.HtmlTags.Reflection;
using UIBoilerplate.Semantic;

namespace UIBoilerplate.Semantic
{
    public static class SemanticUIHtmlHelperExtensions
    {
        /// <summary>
        /// Passes "Editor" unchanged to TagFor as the component key. Renaming the key changes which
        /// convention-built tag comes back.
        /// </summary>
        public static HtmlTag Input<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression) where T : class
        {
            return ComponentFactory(helper, expression, "Editor");
        }

        public static HtmlTag Display<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression) where T : class
        {
            return ComponentFactory(helper, expression, "Display");
        }
        public static HtmlTag DisplayInput<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression)
            where T : class
        {
            return ComponentFactory(helper, expression, "DisplayInput");
        }

        public static HtmlTag Label<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression) where T : class
        {
            return ComponentFactory(helper, expression, "Label");
        }

        /// <summary>
        /// Returns only the outer block under the key "InputField", without a label or an input.
        /// InputField fills it.
        /// </summary>
        public static HtmlTag InputFieldBlock<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression) where T : class
        {
            return ComponentFactory(helper, expression, "InputField");
        }

        public static HtmlTag CustomizableFieldBlock<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression) where T : class
        {
            return ComponentFactory(helper, expression, "CustomizableField");
        }

        public static HtmlTag CustomizableDisplayFieldBlock<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression)
            where T : class
        {
            return ComponentFactory(helper, expression, "CustomizableDisplayField");
        }

        public static HtmlTag DisplayFieldBlock<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression) where T : class
        {
            return ComponentFactory(helper, expression, "DisplayField");
        }




        /// <summary>
        /// Builds a fresh generator from the view's model on every call, then asks it for the tag
        /// that matches both the expression and the component key.
        /// </summary>
        private static HtmlTag ComponentFactory<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression, string component)
            where T : class
        {
            return GetGenerator(helper.ViewData.Model).TagFor(expression, component);
        }


        /// <summary>
        /// Chooses editable, customizable or read-only rendering for the current model. When no
        /// render-mode service is registered, or the mode is not Customization or Display, it falls
        /// back to the editable input block.
        /// </summary>
        public static HtmlTag Field<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression, Expression<Func<T, object>> parentExpression = null, Action<HtmlTag> inputModifier = null, Action<HtmlTag> labelModifier = null) where T : class
        {
            var renderMode = IOC.RenderModeService;
            if (renderMode == null)
                return helper.InputField(expression, parentExpression, inputModifier, labelModifier);
            var mode = renderMode.GetRenderMode(helper.ViewData.Model);
            switch (mode)
            {
                case RenderMode.Customization:
                    return helper.CustomizableField(expression, parentExpression, inputModifier, labelModifier);
                case RenderMode.Display:
                    // Display mode drops parentExpression, because DisplayField has no parent
                    // parameter.
                    return helper.DisplayField(expression, inputModifier, labelModifier);
                default:
                    return helper.InputField(expression, parentExpression, inputModifier, labelModifier);
            }
        }

        public static HtmlTag CustomizableField<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression, Expression<Func<T, object>> parentExpression = null, Action<HtmlTag> inputModifier = null, Action<HtmlTag> labelModifier = null) where T : class
        {
            // Null modifiers become no-ops so they can be called unconditionally below.
            inputModifier = inputModifier ?? (_ => { });
            labelModifier = labelModifier ?? (_ => { });
            var fieldBlock = helper.CustomizableFieldBlock(expression);
            var input = helper.Input(expression);
            // The caller's modifier runs on the bare input, before the parent id is attached and
            // before the input goes into the block.
            inputModifier(input);
            if (parentExpression != null)
                input.ParentFieldId(parentExpression.GetExpressionText());
            var label = helper.Label(expression);
            labelModifier(label);
            // The label is appended first, so it renders before the input inside the block.
            fieldBlock.Append(label);
            fieldBlock.Append(input);
            return fieldBlock;
        }
        public static HtmlTag CustomizableDisplayField<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression, Expression<Func<T, object>> parentExpression = null, Action<HtmlTag> inputModifier = null, Action<HtmlTag> labelModifier = null) where T : class
        {
            inputModifier = inputModifier ?? (_ => { });
            labelModifier = labelModifier ?? (_ => { });
            var fieldBlock = helper.CustomizableDisplayFieldBlock(expression);
            // The display tag gets an inline display:initial style before the modifier runs, so
            // the modifier sees that style and can change it.
            var input = helper.Display(expression).Style("display", "initial");
            inputModifier(input);
            var label = helper.Label(expression);
            labelModifier(label);
            fieldBlock.Append(label);
            fieldBlock.Append(input);
            return fieldBlock;
        }



        public static HtmlTag InputField<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression,
            Expression<Func<T, object>> parentExpression = null, Action<HtmlTag> inputModifier = null, Action<HtmlTag> labelModifier = null) where T : class
        {
            inputModifier = inputModifier ?? (_ => { });
            labelModifier = labelModifier ?? (_ => { });
            var fieldBlock = helper.InputFieldBlock(expression);
            var input = helper.Input(expression);
            inputModifier(input);
            if (parentExpression != null)
                input.ParentFieldId(ExpressionHelper.GetExpressionText(parentExpression));
            var label = helper.Label(expression);
            labelModifier(label);

            fieldBlock.Append(label);
            fieldBlock.Append(input);

            // When model state has no message for the field, Validator returns a NoTag marked
            // Valid, so the check below leaves the block unmarked.
            var validator = helper.Validator(expression);

            // An invalid field marks the whole block with Error, not only the message tag.
            if (!validator.IsValid())
                fieldBlock.Error();

            fieldBlock.Append(validator);

            return fieldBlock;
        }
        public static HtmlTag DisplayField<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression, Action<HtmlTag> inputModifier = null, Action<HtmlTag> labelModifier = null) where T : class
        {
            inputModifier = inputModifier ?? (_ => { });
            labelModifier = labelModifier ?? (_ => { });
            var fieldBlock = helper.DisplayFieldBlock(expression);
            var input = helper.DisplayInput(expression);
            inputModifier(input);
            // RemoveEvents is applied after the caller's modifier, so it also acts on whatever the
            // modifier added.
            input.RemoveEvents();
            var label = helper.Label(expression);
            labelModifier(label);
            fieldBlock.Append(label);
            fieldBlock.Append(input);
            return fieldBlock;
        }



        /// <summary>
        /// The generator takes its conventions from IOC and resolves each requested service type
        /// through MVC's DependencyResolver. No generator is cached between calls.
        /// </summary>
        private static IElementGenerator<T> GetGenerator<T>(T model) where T : class
        {
            return ElementGenerator<T>.For(IOC.ConventionLibrary, t => DependencyResolver.Current.GetService(t), model);
        }


        public static HtmlTag Link<TController>(this HtmlHelper helper, Expression<Action<TController>> action) where TController : Controller
        {
            // The link text defaults to the called action's method name, so c => c.Edit(5) gives
            // "Edit". A body that is not a method call makes the cast throw InvalidCastException.
            var linkText = ((MethodCallExpression)action.Body).Method.Name;
            return helper.Link(action, linkText);
        }
        public static HtmlTag Link<TController>(this HtmlHelper helper, Expression<Action<TController>> action, string linkText) where TController : Controller
        {
            string formUrl = LinkBuilder.BuildUrlFromExpression(helper.ViewContext.RequestContext, RouteTable.Routes, action);
            return Link(helper, linkText, formUrl);
        }
        private static HtmlTag Link(HtmlHelper helper, string linkText, string url)
        {
            // The route-built URL is made app-relative with "~/", and GenerateContentUrl then
            // resolves it against the application path. For example, "Home/Edit/5" becomes
            // "/Home/Edit/5" at the site root, or "/app/Home/Edit/5" when the application runs
            // under "/app".
            url = "~/" + url;
            url = UrlHelper.GenerateContentUrl(url, helper.ViewContext.HttpContext);

            return new HtmlTag("a", t =>
            {
                t.Text(linkText);
                t.Attr("href", url);
            });
        }





        /// <summary>
        /// For views typed to IList&lt;TModel&gt;, this wraps the same view context and data
        /// container in an HtmlHelper over IEnumerable&lt;TModel&gt;. MVC's collection overload of
        /// DisplayNameFor accepts that helper and returns a column header for a row property.
        /// </summary>
        public static MvcHtmlString DisplayNameFor<TModel, TValue>(this HtmlHelper<System.Collections.Generic.IList<TModel>> html, Expression<Func<TModel, TValue>> expression)
        {
            return System.Web.Mvc.Html.DisplayNameExtensions.DisplayNameFor(new HtmlHelper<System.Collections.Generic.IEnumerable<TModel>>(html.ViewContext, html.ViewDataContainer), expression);
        }

        public static HtmlTag Validator<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression) where T : class
        {
            // A null message means no error. Any non-null message, even an empty one, produces a
            // generator-built Validator tag marked NotValid.
            var msg = IOC.ModelStateCustomHandler.GetModelStateValidationErrorTextForField(helper, expression);
            if (msg == null)
                return new NoTag().Valid();
            var tag =  GetGenerator(helper.ViewData.Model).TagFor(expression, "Validator");
            tag.Text(msg);
            tag.NotValid();
            return tag;
        }





        public static HtmlTag ValidationDiv(this HtmlHelper helper)
        {
            // Semantic UI classes for a negative message box. The caller fills the div.
            return new HtmlTag("div").AddClass("ui negative message");
        }




        public static HtmlTag Submit(this HtmlHelper helper, string text = "Submit")
        {
            // tabindex 0 keeps the submit input in the keyboard tab order.
            return new HtmlTag("input").Attr("type", "submit").Attr("value", text).Attr("tabindex", 0).AddClass("ui primary submit button");
        }

        public static MvcHtmlString ValidationErrorsSummary(this HtmlHelper helper, string message = "")
        {
            // MVC's ValidationSummary with Semantic UI error classes. With this overload,
            // property-level errors are listed alongside model-level ones.
            return helper.ValidationSummary(message, new { @class = "ui error message" });
        }

        public static HtmlTag ValidationSummaryBlock(this HtmlHelper helper, string message = "")
        {
            var validationSummary = new HtmlTag("div").AddClass("form-group");
            var fieldBlock = new HtmlTag("div")
                .AddClasses("col-md-offset-2", "col-md-10");
            // The summary is already an MvcHtmlString, so it is inserted as raw HTML rather than
            // re-encoded as text.
            fieldBlock.AppendHtml(helper.ValidationErrorsSummary(message).ToString());
            validationSummary.Append(fieldBlock);
            return validationSummary;
        }














        /// <summary>
        /// The full field id includes the template's HtmlFieldPrefix and turns dots into
        /// underscores. For example, prefix "Order" with x =&gt; x.Customer gives "Order_Customer",
        /// stored as the pfid data value on a NoTag.
        /// </summary>
        public static HtmlTag ParentFieldIdFor<T>(this HtmlHelper<T> html, Expression<Func<T, object>> expression)
        {
            var expressionText = expression.GetExpressionText();
            var propName = html.ViewData.TemplateInfo.GetFullHtmlFieldId(expressionText);

            return new NoTag().Data("pfid", propName);
        }


        /// <summary>
        /// Get-or-create: a key with no stored metadata is saved with defaults before rendering, so
        /// the first render of any key registers it in the shared store.
        /// </summary>
        public static HtmlTag Customization(this HtmlHelper html, string expression, Action<HtmlTag> modifier = null)
        {
            var store = IOC.MetadataStore;
            var name = expression;
            CustomizationMetadata metadata;
            if (store.Exists(name))
                metadata = store.Get(name);
            else
            {
                metadata = new CustomizationMetadata { Key = name };
                store.Set(name, metadata);
            }

            // The anchor carries the key, required and hidden values as data plus a setting icon.
            // The customizable flag attribute identifies it among other links.
            var link = new HtmlTag("a")
                .BooleanAttr("customizable")
                .Attr("href", "#")
                .Data("key", metadata.Key)
                .Data("required", metadata.Required)
                .Data("hidden", metadata.Hidden)
                .Append(new LiteralTag(" "))
                .Append(new HtmlTag("i").AddClass("setting").AddClass("icon"));
            // The modifier runs last, after every attribute and the icon are in place.
            modifier = modifier ?? (_ => { });
            modifier(link);
            return link;
        }

        public static HtmlTag CustomizationFor<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression,
            Action<HtmlTag> modifier = null) where T : class
        {
            // The key comes from the IOC key strategy applied to the property accessor, not from
            // expression text. So the For variants share store entries with the string variants
            // only when the strategy's key equals the string passed.
            var accesor = expression.ToAccessor();

            var store = IOC.MetadataStore;
            var name = IOC.CustomizationKeyStrategy.GetKey(accesor);
            CustomizationMetadata metadata;
            if (store.Exists(name))
                metadata = store.Get(name);
            else
            {
                metadata = new CustomizationMetadata { Key = name };
                store.Set(name, metadata);
            }

            var link = new HtmlTag("a")
                .BooleanAttr("customizable")
                .Attr("href", "#")
                .Data("key", metadata.Key)
                .Data("required", metadata.Required)
                .Data("hidden", metadata.Hidden)
                .Append(new LiteralTag(" "))
                .Append(new HtmlTag("i").AddClass("setting").AddClass("icon"));
            modifier = modifier ?? (_ => { });
            modifier(link);
            return link;
        }

        public static HtmlTag CustomizationHidden(this HtmlHelper html, string expression, Action<HtmlTag> modifier = null)
        {
            var store = IOC.MetadataStore;
            var name = expression;
            CustomizationMetadata metadata;
            if (store.Exists(name))
                metadata = store.Get(name);
            else
            {
                metadata = new CustomizationMetadata { Key = name };
                store.Set(name, metadata);
            }

            // Unlike Customization, this anchor uses the customizablehidden flag and carries no
            // required value.
            var link = new HtmlTag("a")
                .BooleanAttr("customizablehidden")
                .Attr("href", "#")
                .Data("key", metadata.Key)
                .Data("hidden", metadata.Hidden)
                .Append(new LiteralTag(" "))
                .Append(new HtmlTag("i").AddClass("setting").AddClass("icon"));
            modifier = modifier ?? (_ => { });
            modifier(link);
            return link;
        }

        public static HtmlTag CustomizationHiddenFor<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression,
            Action<HtmlTag> modifier = null) where T : class
        {
            // Uses the same accessor-based key as CustomizationFor, so both links read and write
            // one store entry for a property.
            var accesor = expression.ToAccessor();

            var store = IOC.MetadataStore;
            var name = IOC.CustomizationKeyStrategy.GetKey(accesor);
            CustomizationMetadata metadata;
            if (store.Exists(name))
                metadata = store.Get(name);
            else
            {
                metadata = new CustomizationMetadata { Key = name };
                store.Set(name, metadata);
            }

            var link = new HtmlTag("a")
                .BooleanAttr("customizablehidden")
                .Attr("href", "#")
                .Data("key", metadata.Key)
                .Data("hidden", metadata.Hidden)
                .Append(new LiteralTag(" "))
                .Append(new HtmlTag("i").AddClass("setting").AddClass("icon"));
            modifier = modifier ?? (_ => { });
            modifier(link);
            return link;
        }

        public static bool IsHidden(this HtmlHelper helper, string expression)
        {
            // Reading an unknown key creates and saves default metadata, so the result is the
            // default Hidden value and the store grows by one entry.
            var metadata = helper.CustomizationMetadata(expression);
            return metadata.Hidden;
        }

        public static bool IsHiddenFor<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression) where T : class
        {
            var metadata = helper.CustomizationMetadataFor(expression);
            return metadata.Hidden;
        }

        public static bool IsRequired(this HtmlHelper helper, string expression)
        {
            // Uses the same get-or-create lookup as IsHidden, so asking for an unknown key
            // registers it too.
            var metadata = helper.CustomizationMetadata(expression);
            return metadata.Required;
        }

        public static bool IsRequiredFor<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression) where T : class
        {
            var metadata = helper.CustomizationMetadataFor(expression);
            return metadata.Required;
        }

        /// <summary>
        /// The shared string-keyed lookup behind IsHidden and IsRequired. Customization and
        /// CustomizationHidden repeat this logic inline, so a change to the default metadata must
        /// be made in all three places.
        /// </summary>
        public static CustomizationMetadata CustomizationMetadata(this HtmlHelper helper, string expression)
        {
            var store = IOC.MetadataStore;
            var name = expression;
            CustomizationMetadata metadata;
            if (store.Exists(name))
                metadata = store.Get(name);
            else
            {
                metadata = new CustomizationMetadata { Key = name };
                store.Set(name, metadata);
            }
            return metadata;
        }
        /// <summary>
        /// The accessor-keyed counterpart used by IsHiddenFor and IsRequiredFor. Its key comes from
        /// CustomizationKeyStrategy, as in CustomizationFor and CustomizationHiddenFor, which
        /// repeat this lookup inline.
        /// </summary>
        public static CustomizationMetadata CustomizationMetadataFor<T>(this HtmlHelper<T> helper, Expression<Func<T, object>> expression) where T : class
        {
            var accesor = expression.ToAccessor();

            var store = IOC.MetadataStore;
            var name = IOC.CustomizationKeyStrategy.GetKey(accesor);
            CustomizationMetadata metadata;
            if (store.Exists(name))
                metadata = store.Get(name);
            else
            {
                // New metadata carries only its key. Required and Hidden keep their defaults until
                // something else in the store changes them.
                metadata = new CustomizationMetadata { Key = name };
                store.Set(name, metadata);
            }

            return metadata;
        }
    }
}
