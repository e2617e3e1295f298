/*
 * Renders the Form model through UIBoilerplate's HtmlHelper extensions and compares the markup
 * with exact or partial expected strings. The checks cover labels, required marks, dates, enum
 * dropdowns, radio groups, checkboxes, input masks and render modes. xUnit builds a new instance
 * for every test, so each test calls Register again and gets a fresh helper over one sample Form.
 * The attributes on Form and on Color3's members are what the conventions read. Customization
 * metadata is stored and looked up under the key that Key builds from the model type and property
 * name.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Web.Mvc;
using UIBoilerplate.Attributes;
using UIBoilerplate.Example;
using UIBoilerplate.HtmlTags;
using UIBoilerplate.HtmlTags.Conventions;
using UIBoilerplate.Semantic;
using Xunit;

namespace UIBoilerplate.Tests
{
    /// <summary>
    /// A DisplayNameAttribute subclass limited to fields, so an enum member's label supplies its
    /// option text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LabelAttribute : DisplayNameAttribute
    {
        public LabelAttribute(string name) : base(name)
        {
        }
    }

    public enum Color3
    {
        /// <summary>
        /// Red has a label and a flag icon, DarkGreen has an ordinary icon and a two-word name, and
        /// Blue has neither. The dropdown test checks all three.
        /// </summary>
        [Label("Bright red"), Icon("tr", IsFlag = true)] Red,
        [Icon("leaf")] DarkGreen,
        Blue
    }

    /// <summary>
    /// Two members, so a radio group of it renders inline. Color3's three members render grouped.
    /// </summary>
    public enum YesNo
    {
        Yes,
        No
    }

    public class Form
    {
        /// <summary>
        /// Required adds the required class, MaxLength becomes maxlength="20", and DisplayName
        /// becomes the label text.
        /// </summary>
        [UIDefaults(Required = true, MaxLength = 20), DisplayName("Your name")]
        public string Name { get; set; }
        /// <summary>
        /// Carries no attributes; most tests change it through stored metadata, model state or
        /// render mode.
        /// </summary>
        public string Note { get; set; }
        public DateTime Born { get; set; }
        /// <summary>
        /// A nullable date left null renders with an empty value.
        /// </summary>
        public DateTime? Left { get; set; }
        /// <summary>
        /// Month on a string property still gives the date wrapper, now with data-type="month".
        /// </summary>
        [UIDefaults(CalendarType = CalendarType.Month)]
        public string Period { get; set; }
        /// <summary>
        /// When null, the dropdown has no data-text and a hidden input with no value.
        /// </summary>
        public Color3? Color { get; set; }
        [RadioGroup]
        public YesNo Answer { get; set; }
        [RadioGroup]
        public Color3 Shade { get; set; }
        public bool Active { get; set; }
        public int Count { get; set; }
        /// <summary>
        /// An int would get the integer alias by default; this mask replaces it with phone.
        /// </summary>
        [UIDefaults(Mask = InputMask.Phone)]
        public int Phone { get; set; }
        /// <summary>
        /// The password mask changes the input type and writes no data-inputmask.
        /// </summary>
        [UIDefaults(Mask = InputMask.Password)]
        public string Secret { get; set; }
        /// <summary>
        /// Keeps the customization link off, even in Customization mode with customizing allowed.
        /// </summary>
        [NotCustomizable]
        public string Fixed { get; set; }
        /// <summary>
        /// PhoneNumber gives the phone alias, and StringLength 8 gives maxlength="8".
        /// </summary>
        [DataType(DataType.PhoneNumber), StringLength(8)]
        public string Mobile { get; set; }
        [DataType(DataType.Currency)]
        public decimal Price { get; set; }
        /// <summary>
        /// Both a mask and a DataType are present; the rendered alias is url, the one from
        /// UIDefaults.
        /// </summary>
        [UIDefaults(Mask = InputMask.Url), DataType(DataType.EmailAddress)]
        public string Site { get; set; }
        /// <summary>
        /// Renders as a textarea holding the value, with no value attribute.
        /// </summary>
        [DataType(DataType.MultilineText)]
        public string Remarks { get; set; }
    }

    /// <summary>One class: the conventions read their services from the static MVC DependencyResolver.</summary>
    public class SemanticConventionTests
    {
        /// <summary>
        /// A field initializer, so Register runs for each test's instance before the constructor
        /// builds the helper.
        /// </summary>
        readonly UIBoilerplateServices _services = UIBoilerplateServices.Register();
        readonly HtmlHelper<Form> _html;

        public SemanticConventionTests()
        {
            // Writes to a throwaway StringWriter. The model's values are the ones the expected
            // markup quotes: Ada, the 1990 date, Red, No, Blue, Active true and First line.
            _html = Program.HtmlFor(new Form
            {
                Name = "Ada", Born = new DateTime(1990, 5, 17), Color = Color3.Red, Answer = YesNo.No, Shade = Color3.Blue, Active = true,
                Remarks = "First line"
            }, new StringWriter());
        }

        /// <summary>
        /// For "Note" this gives typeof(Form).FullName + ".Note", i.e.
        /// UIBoilerplate.Tests.Form.Note. Metadata is stored under that key, and data-key shows it.
        /// </summary>
        static string Key(string property) => typeof(Form).FullName + "." + property;

        [Fact]
        public void TextField_HasLabelInputAndRequiredMarkFromDefaults()
        {
            // Name takes its label from DisplayName and its maxlength from UIDefaults. Note falls
            // back to its property name and gets an empty value for null.
            Assert.Equal("<div class=\"field required\"><label for=\"Name\">Your name</label>"
                         + "<input type=\"text\" name=\"Name\" value=\"Ada\" id=\"Name\" maxlength=\"20\" /></div>",
                _html.Field(x => x.Name).ToHtmlString());
            Assert.Equal("<div class=\"field\"><label for=\"Note\">Note</label><input type=\"text\" name=\"Note\" value=\"\" id=\"Note\" /></div>",
                _html.Field(x => x.Note).ToHtmlString());
        }

        [Fact]
        public void ModelTable_WritesLabelsAndInputsAsMarkup()
        {
            // ModelTable uses its own markup, with editor-label and editor-field divs and
            // attributes ordered name, type, value. The table begins with Name's row.
            var table = _html.ModelTable().ToHtmlString();
            Assert.StartsWith("<p><div class=\"editor-label\">Your name</div>\r\n<div class=\"editor-field\"><input ", table);
            Assert.Contains(" name=\"Name\" type=\"text\" value=\"Ada\" /> ", table);
        }

        [Fact]
        public void StoredMetadata_MarksRequiredAndHides()
        {
            // Metadata stored under Note's key adds the required class and a display:none style,
            // although the property has no attributes.
            _services.Set(Key("Note"), new CustomizationMetadata { Key = Key("Note"), Required = true, Hidden = true });
            Assert.StartsWith("<div class=\"field required\" style=\"display:none\">", _html.Field(x => x.Note).ToHtmlString());
        }

        [Fact]
        public void ModelStateError_MarksTheFieldAndShowsTheMessage()
        {
            // An error under the property name adds the error class and ends the field with a
            // pointing label holding the message.
            _html.ViewData.ModelState.AddModelError("Note", "Too short");
            var field = _html.Field(x => x.Note).ToHtmlString();
            Assert.StartsWith("<div class=\"field error\">", field);
            Assert.EndsWith("<div class=\"ui pointing red basic label\" data-valmsg-for=\"Note\">Too short</div></div>", field);
        }

        [Fact]
        public void DateField_IsWrappedInCalendar_AndCalendarTypeComesFromDefaults()
        {
            // The expected value is built with DateTime's default ToString, so it follows the
            // current culture just as the rendered value does.
            Assert.Equal("<div class=\"date-wrapper\"><div class=\"ui calendar\"><div class=\"ui tiny input right icon\"><i class=\"calendar icon\"></i>"
                         + "<input type=\"text\" name=\"Born\" value=\"" + new DateTime(1990, 5, 17) + "\" id=\"Born\" /></div></div></div>",
                _html.Input(x => x.Born).ToHtmlString());
            Assert.StartsWith("<div class=\"date-wrapper\" data-type=\"month\">", _html.Input(x => x.Period).ToHtmlString());
            Assert.Contains("name=\"Left\" value=\"\"", _html.Input(x => x.Left).ToHtmlString());
        }

        [Fact]
        public void DateDisplay_ShowsTheShortDate_AndNothingForNull()
        {
            // Display writes the short date, and an empty span for the null Left.
            Assert.Equal("<span id=\"Born\">" + new DateTime(1990, 5, 17).ToShortDateString() + "</span>", _html.Display(x => x.Born).ToHtmlString());
            Assert.Equal("<span id=\"Left\"></span>", _html.Display(x => x.Left).ToHtmlString());
            // DisplayInput writes the short date into a readonly input.
            Assert.Contains("value=\"" + new DateTime(1990, 5, 17).ToShortDateString() + "\" readonly", _html.DisplayInput(x => x.Born).ToHtmlString());
        }

        [Fact]
        public void Enum_IsADropdownWithNamesIconsAndSelectedValue()
        {
            // data-value is the member's integer value, so the selected Red is 0 and Blue is 2.
            // The flag icon renders as "tr flag" and the plain one as "leaf icon", and DarkGreen
            // is shown as "Dark Green".
            var dropdown = _html.Input(x => x.Color).ToHtmlString();
            Assert.Equal("<div class=\"enumDropdown\" data-text=\"Bright red\"><div class=\"ui fluid selection dropdown\" name=\"Color\">"
                         + "<input type=\"hidden\" name=\"Color\" value=\"0\" /><input type=\"hidden\" name=\"tags\" value=\"1\" />"
                         + "<i class=\"dropdown icon\"></i><i class=\"remove icon\"></i><div class=\"default text\"></div><div class=\"menu\">"
                         + "<div class=\"item\" data-value=\"0\"><i class=\"tr flag\"> </i>Bright red</div>"
                         + "<div class=\"item\" data-value=\"1\"><i class=\"leaf icon\"> </i>Dark Green</div>"
                         + "<div class=\"item\" data-value=\"2\">Blue</div></div></div></div>", dropdown);

            // The helper reads this same model object, so the next render sees the null.
            _html.ViewData.Model.Color = null;
            var empty = _html.Input(x => x.Color).ToHtmlString();
            Assert.StartsWith("<div class=\"enumDropdown\"><div", empty);
            Assert.Contains("<input type=\"hidden\" name=\"Color\" />", empty);
            // Display of a member with no label writes its name.
            Assert.Equal("<span id=\"Shade\">Blue</span>", _html.Display(x => x.Shade).ToHtmlString());
        }

        [Fact]
        public void RadioGroup_IsInlineUnderThreeMembers_GroupedFromThree_AndChecksTheValue()
        {
            // The two-member Answer renders inline. Its No member, value 1, carries checked, and
            // its container carries the checked class.
            Assert.Equal("<div class=\"ui form\"><div class=\"inline fields\">"
                         + "<div class=\"field\"><div class=\"ui radio checkbox\"><input type=\"radio\" name=\"Answer\" value=\"0\" /><label for=\"Answer\">Yes</label></div></div>"
                         + "<div class=\"field\"><div class=\"ui checked radio checkbox\"><input type=\"radio\" checked=\"checked\" name=\"Answer\" value=\"1\" /><label for=\"Answer\">No</label></div></div>"
                         + "</div></div>", _html.Input(x => x.Answer).ToHtmlString());
            // The three-member Shade renders grouped, uses Red's label, and checks Blue at value
            // 2.
            var grouped = _html.Input(x => x.Shade).ToHtmlString();
            Assert.StartsWith("<div class=\"ui form\"><div class=\"grouped fields\">", grouped);
            Assert.Contains("<label for=\"Shade\">Bright red</label>", grouped);
            Assert.Contains("checked=\"checked\" name=\"Shade\" value=\"2\"", grouped);
        }

        [Fact]
        public void MultilineText_IsATextareaShowingTheValue()
        {
            var remarks = _html.Input(x => x.Remarks).ToHtmlString();
            Assert.EndsWith(">First line</textarea>", remarks);
            Assert.DoesNotContain("value=", remarks);
        }

        [Fact]
        public void FormMenuFor_NamesAValueTypeProperty()
        {
            // FormMenuFor writes the property name as a header.
            Assert.Equal("<h2 class=\"ui header\">Count</h2>", _html.FormMenuFor(x => x.Count).ToHtmlString());
        }

        [Fact]
        public void Checkbox_PostsTrueOrTheHiddenFalse()
        {
            // The hidden false input follows the checkbox, so the form still posts false when the
            // box is cleared. The label holds a non-breaking space.
            Assert.Equal("<div class=\"ui checked checkbox\"><input type=\"checkbox\" checked=\"checked\" name=\"Active\" value=\"true\" />"
                         + "<input type=\"hidden\" name=\"Active\" value=\"false\" /><label for=\"Active\">&nbsp;</label></div>",
                _html.Input(x => x.Active).ToHtmlString());
            _html.ViewData.Model.Active = false;
            Assert.StartsWith("<div class=\"ui checkbox\"><input type=\"checkbox\" name=\"Active\" value=\"true\" />", _html.Input(x => x.Active).ToHtmlString());
        }

        [Fact]
        public void Masks_NumbersGetTheirAlias_DefaultsWinAndPasswordChangesTheType()
        {
            // An int gets the integer alias by default, and Phone's UIDefaults mask wins over it.
            Assert.Contains("data-inputmask=\"'alias': 'integer'\"", _html.Input(x => x.Count).ToHtmlString());
            Assert.Contains("data-inputmask=\"'alias': 'phone'\"", _html.Input(x => x.Phone).ToHtmlString());
            var secret = _html.Input(x => x.Secret).ToHtmlString();
            Assert.Contains("type=\"password\"", secret);
            Assert.DoesNotContain("data-inputmask", secret);
        }

        [Fact]
        public void DataTypeAndLength_GiveMaskAndMaxlength_AnEarlierMaskWins()
        {
            var mobile = _html.Input(x => x.Mobile).ToHtmlString();
            Assert.Contains("data-inputmask=\"'alias': 'phone'\"", mobile);
            Assert.Contains("maxlength=\"8\"", mobile);
            Assert.Contains("data-inputmask=\"'alias': 'currency'\"", _html.Input(x => x.Price).ToHtmlString());
            // Site renders url from UIDefaults rather than anything from its EmailAddress
            // DataType.
            Assert.Contains("data-inputmask=\"'alias': 'url'\"", _html.Input(x => x.Site).ToHtmlString());
        }

        [Fact]
        public void Icon_GoesBeforeTheContent()
        {
            // The icon element goes before the text, with one space between them.
            Assert.Equal("<div class=\"ui button\"><i class=\"save icon\"></i> Save</div>", _html.Button("Save").Icon("save").ToHtmlString());
        }

        [Fact]
        public void RenderModes_ChooseInputCustomizationOrDisplay()
        {
            _services.Mode = RenderMode.Input;
            Assert.Contains("<input type=\"text\" name=\"Note\" value=\"\" id=\"Note\" />", _html.Field(x => x.Note).ToHtmlString());

            // Display mode swaps the id for an empty readonly attribute.
            _services.Mode = RenderMode.Display;
            Assert.Equal("<div class=\"field\"><label for=\"Note\">Note</label><input type=\"text\" name=\"Note\" value=\"\" readonly=\"\" /></div>",
                _html.Field(x => x.Note).ToHtmlString());

            // With customizing allowed, a settings link carrying the key and the current required
            // and hidden flags goes before the label.
            _services.Mode = RenderMode.Customization;
            _services.CanCustomize = true;
            Assert.Equal("<div class=\"field\"><a customizable href=\"#\" data-key=\"" + Key("Note") + "\" data-required=\"false\" data-hidden=\"false\"> <i class=\"setting icon\"></i></a>"
                         + "<label for=\"Note\">Note</label><input type=\"text\" name=\"Note\" value=\"\" id=\"Note\" /></div>",
                _html.Field(x => x.Note).ToHtmlString());
            // Rendering the link registers Note's key. Name, which has UIDefaults, and Fixed,
            // which is NotCustomizable, get no link.
            Assert.True(_services.Exists(Key("Note")));
            Assert.DoesNotContain("customizable", _html.Field(x => x.Name).ToHtmlString());
            Assert.DoesNotContain("customizable", _html.Field(x => x.Fixed).ToHtmlString());

            // Without CanCustomize the link disappears, even in Customization mode.
            _services.CanCustomize = false;
            Assert.DoesNotContain("customizable", _html.Field(x => x.Note).ToHtmlString());
        }

        [Fact]
        public void CustomizedHiddenField_IsDisabledForWritersAndLeftOutForReaders()
        {
            // With hidden metadata, a customizer sees the field disabled with a customizablehidden
            // link. Anyone else gets an empty string.
            _services.Set(Key("Note"), new CustomizationMetadata { Key = Key("Note"), Hidden = true });
            _services.CanCustomize = true;
            Assert.StartsWith("<div class=\"field inline disabled\"><a customizablehidden href=\"#\" data-key=\"" + Key("Note") + "\" data-hidden=\"true\">",
                _html.CustomizableDisplayField(x => x.Note).ToHtmlString());
            _services.CanCustomize = false;
            Assert.Equal("", _html.CustomizableDisplayField(x => x.Note).ToHtmlString());
        }
    }
}
