/*
 * Renders an employee form through the UIBoilerplate helpers outside a web server and prints the
 * HTML. The services are registered and configured first. A hand-built HTTP context and view
 * context then give an HtmlHelper over the model, and each field is appended to a form tag. The
 * helpers read the model's property attributes and the enum members' attributes to shape each
 * field.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using UIBoilerplate.Attributes;
using UIBoilerplate.Semantic;

namespace UIBoilerplate.Example
{
    /// <summary>DisplayNameAttribute is not allowed on enum members; a subclass that is lets the conventions find it.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class MemberNameAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// The name goes to DisplayNameAttribute, whose DisplayName then returns it.
        /// </summary>
        public MemberNameAttribute(string name) : base(name)
        {
        }
    }

    public enum Gender
    {
        /// <summary>
        /// Values start at 1, so a Gender holding 0 matches no member. The property below is
        /// nullable so it can hold no choice.
        /// </summary>
        [Icon("man"), MemberName("Man")] Male = 1,
        [Icon("woman"), MemberName("Woman")] Female = 2
    }

    public enum MaritalStatus
    {
        /// <summary>
        /// Single is 0, the value a new EmployeeForm holds by default.
        /// </summary>
        Single,
        Married
    }

    public class EmployeeForm
    {
        [UIDefaults(Required = true, MaxLength = 50)]
        [DisplayName("Full name")]
        public string FullName { get; set; }

        public DateTime BirthDate { get; set; }

        public Gender? Gender { get; set; }

        [RadioGroup]
        public MaritalStatus MaritalStatus { get; set; }

        public decimal Salary { get; set; }

        [DataType(DataType.PhoneNumber)]
        public string Phone { get; set; }

        [StringLength(8), DisplayName("Registry number")]
        public string RegistryNumber { get; set; }

        public bool IsActive { get; set; }
    }

    public static class Program
    {
        /// <summary>An HtmlHelper over the model, as a view would hold it.</summary>
        public static HtmlHelper<T> HtmlFor<T>(T model, TextWriter writer)
        {
            // The response writes into the given writer, here Console.Out.
            var http = new HttpContextWrapper(new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(writer)));
            var viewData = new ViewDataDictionary<T>(model);
            var context = new ViewContext { HttpContext = http, RouteData = new RouteData(), ViewData = viewData, TempData = new TempDataDictionary(), Writer = writer };
            // The ViewPage shares the same ViewData, so the helper and its container see one model
            // and one ModelState.
            return new HtmlHelper<T>(context, new ViewPage { ViewData = viewData });
        }

        public static void Main(string[] args)
        {
            var services = UIBoilerplateServices.Register();
            // The first argument picks the mode by name, ignoring case. Enum.Parse throws on a
            // name that is not a member.
            services.Mode = args.Length > 0 ? (RenderMode)Enum.Parse(typeof(RenderMode), args[0], true) : RenderMode.Input;
            services.CanCustomize = true;

            var model = new EmployeeForm
            {
                FullName = "Ayşe Yılmaz", BirthDate = new DateTime(1990, 5, 17), Gender = Example.Gender.Female,
                MaritalStatus = MaritalStatus.Married, Salary = 12500.5m, Phone = "5551234567", RegistryNumber = "A1234567", IsActive = true
            };
            var html = HtmlFor(model, Console.Out);
            // The key matches the property name, so the Phone field sees this error when it is
            // rendered.
            html.ViewData.ModelState.AddModelError("Phone", "Phone is not valid.");

            var form = html.Tag("form").AddClasses("ui", "form")
                .Append(html.FormMenu("Employee"))
                .Append(html.Field(x => x.FullName))
                .Append(html.Field(x => x.BirthDate))
                .Append(html.Field(x => x.Gender))
                .Append(html.Field(x => x.MaritalStatus))
                .Append(html.Field(x => x.Salary))
                .Append(html.Field(x => x.Phone))
                .Append(html.Field(x => x.RegistryNumber))
                .Append(html.Field(x => x.IsActive))
                .Append(html.Submit("Save"));
            // Puts each field div on its own line: every "><div class="field" becomes ">", a
            // newline, then "<div class="field".
            Console.WriteLine(form.ToHtmlString().Replace("><div class=\"field", ">\n<div class=\"field"));
        }
    }
}
