/*
 * Builds a widget showcase page by writing HTML directly to the page writer from ExecuteAsync.
 * Fixed layout markup alternates with the HTML that each fluent builder from Html.Kendo()
 * produces. The widgets come in groups: three columns of the same inputs at different sizes, a
 * block of disabled inputs in pairs, a button group, three columns of buttons, radio buttons and
 * checkboxes, badges, a calendar and a rich-text editor. The only shared state is two locals
 * declared at the start of ExecuteAsync and the injected Html helper, which must be set before
 * rendering starts. Output order is exactly call order, so moving a Write call moves its HTML.
 */
#pragma checksum "/Views/Home/Components.cshtml" "{ff1816ec-aa5e-4d10-87f7-6f4963833460}" "de86b3633975953ddee52f8a8aa9e2a813d896e40ff5d36919e763611295c6b7"
namespace AspNetCore
{
    using ObreVio.B2E.UI;
    using ObreVio.B2E.UI.CustomLocalizationServices;
    using Microsoft.AspNetCore.Antiforgery;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Localization;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime;
    using Microsoft.AspNetCore.Routing;
    using Microsoft.Extensions.Localization;
    using Microsoft.Extensions.Options;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Collections.Generic;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.UI.Fluent;
    #line 7 "/Views/_ViewImports.cshtml"
    using ObreVio;

    #line default
    #line hidden
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    /// <summary>
    /// Demo page listing the form widgets in large, normal, small and disabled versions so their
    /// styling can be compared. The model type is dynamic and the body never reads a model, so the
    /// page needs no data from its controller.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"de86b3633975953ddee52f8a8aa9e2a813d896e40ff5d36919e763611295c6b7", @"/Views/Home/Components.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA256", @"f0443cbd4eaaa4d0e30da3a57e3eac320940ae5ccb93c88ab0a68e2e800e3dfb", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_Components : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Renders the whole demo page in one pass. Nothing here is awaited, which is why warning
        /// 1998 is switched off around it. All Write calls go to the current page writer in the
        /// order they appear, and that order is the order of the HTML.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
#line 3 "/Views/Home/Components.cshtml"
  
    // These are shared by all four currency boxes: n1 is the upper limit and n2 the starting
    // value. Keep 0 ≤ n2 ≤ n1, or the starting value falls outside the allowed range. Both ints
    // convert implicitly to the decimal the boxes expect.
    int 


#line default
#line hidden
#line 4 "/Views/Home/Components.cshtml"
                  n1 = 100,

#line default
#line hidden
#line 5 "/Views/Home/Components.cshtml"
                   n2 = 30;

#line default
#line hidden
            // Every BeginContext is closed by the matching EndContext before the next one opens.
            // The numbers are the start offset and length of the span in the view file, and the
            // flag marks plain literal markup (true) versus an expression (false). Nesting or
            // skipping an EndContext breaks that pairing.
            BeginContext(0, 151, true);
            // Opens four nested divs: the content wrapper, the inner wrapper, the first row and
            // the first large column. They close at different places. The column closes after the
            // last widget of the list below. The row closes in the literal just before the text
            // box label. The two wrappers stay open until the very last literal of the page. Any
            // change to these openings must be matched at each of those three closing points.
            WriteLiteral("<div class=\"content-wrapper\">\r\n    <div class=\"without-tab-content\">\r\n\r\n        <div class=\"row\">\r\n            <div class=\"col-lg-4\">\r\n                ");
            EndContext();
            BeginContext(153, 673, false);
#line 12 "/Views/Home/Components.cshtml"
           // The Name becomes the element's id and name. Each widget's start-up script looks up
           // its element by that id, so every Name on this page must be unique. A repeated name
           // would attach two widgets to the first matching element. The class keyword needs the @
           // prefix in the anonymous object, and input-lg selects the large size.
           Write(Html.Kendo().DateInput()
                        .Name("dateinput")
                        .HtmlAttributes(new { 
                            placeholder = "please enter date", 
                            @class = "input-lg",
                        }));

#line default
#line hidden
            EndContext();
            BeginContext(827, 18, true);
            // The length 18 matches the text written: 2 characters for the line break plus 16
            // spaces of indent. Likewise 22 means a line break plus 20 spaces, 24 means two line
            // breaks plus 20, and 26 means three line breaks plus 20.
            WriteLiteral("\r\n                ");
            EndContext();
            // The posted value is one string. With the separator, picking two entries gives both
            // texts joined by ", " in a single value under the name countries, usually with a
            // trailing separator, so code that receives it must split the string itself.
            BeginContext(847, 2106, false);
#line 18 "/Views/Home/Components.cshtml"
           // With startswith filtering, suggestions are only items whose text begins with what was
           // typed. Because of the separator, picking an item appends ", " and the next suggestion
           // is filtered on the text after the last separator. This allows several values in one
           // box.
           Write(Html.Kendo().AutoComplete()
                              .Name("countries")
                              .Filter("startswith")
                              .Placeholder("Type country")
                              .BindTo(new[] {
                                            "Alex", "Robin", "Sam"
                              })
                              .Separator(", ")
                              .HtmlAttributes(new
                              {
                                                   @class = "input-lg"
                              }));

#line default
#line hidden
            EndContext();
            BeginContext(2954, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(2974, 2588, false);
#line 32 "/Views/Home/Components.cshtml"
           // DataTextField and DataValueField must name properties of the bound items, here
           // SelectListItem's Text and Value. SelectedIndex is zero-based, so 3 preselects the
           // fourth item, value "4". Because an item is preselected, the placeholder only shows
           // after the user clears the box. With Contains filtering, typing "ton" matches both
           // "Cotton" and "Cotton/Polyester". Suggest then completes the typed text with the first
           // match.
           Write(Html.Kendo().ComboBox()
                            .Name("fabric")
                            .Filter(FilterType.Contains)
                            .Placeholder("Select fabric...")
                            .DataTextField("Text")
                            .DataValueField("Value")
                            .BindTo(new List<SelectListItem>() {
                                                          new SelectListItem() {
                                                              // Once an item is picked, the field posts that
                                                              // item's Value string, not its Text. Picking this
                                                              // entry sends 1 and picking the fourth sends 4. Text
                                                              // is what the Contains filter searches and what the
                                                              // user sees.
                                                              Text = "Cotton",
                                           Value = "1"
                                                          },
                                                          new SelectListItem() {
                                                               Text = "Polyester",
                                           Value = "2"
                                                        },
                                                       new SelectListItem() {
                                                                Text = "Cotton/Polyester",
                                           Value = "3"
                                                        },
                                                        new SelectListItem() {
                                                                 Text = "Rib Knit",
                                           Value = "4"
                                                        }
                              })
                              .SelectedIndex(3)
                              .Suggest(true)
                              .HtmlAttributes(new
                              {
                                               style = "width:100%;",
                                               @class = "input-lg"
                              }));

#line default
#line hidden
            EndContext();
            BeginContext(5563, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(5583, 1668, false);
#line 66 "/Views/Home/Components.cshtml"
           // The "c" format shows the value as currency in the client culture. With en-US, 30
           // shows as $30.00. The allowed range is 0 to n1, and entries above it are held to the
           // maximum. The placeholder only appears once the value is cleared, because a value is
           // set here.
           Write(Html.Kendo().NumericTextBox<decimal>()
                                .Name("currency")
                                .Format("c")
                                .Min(0)
                                .Max(n1)
                                .Value(n2)
                                .HtmlAttributes(new
                                {
                                                 style = "width: 100%",
                                                 placeholder = "currency",
                                                 @class = "input-lg"
                                }));

#line default
#line hidden
            EndContext();
            BeginContext(7252, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            // The value is written into the page once, when the page is rendered. The field does
            // not move forward while the page stays open, and only a reload picks up a new time.
            BeginContext(7272, 1131, false);
#line 81 "/Views/Home/Components.cshtml"
           // The value comes from the server's clock at render time, so it changes on every
           // request. DateInput makes the field edit date and time in segments rather than as free
           // text.
           Write(Html.Kendo().DateTimePicker()
                                    .Name("datetimepicker")
                                    .Value(DateTime.Now)
                                    .HtmlAttributes(new
                                    {
                                                     style = "width: 100%",
                                                     placeholder = "datetimepicker",
                                                     @class = "input-lg"
                                    })
                                    .DateInput());

#line default
#line hidden
            EndContext();
            BeginContext(8404, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(8424, 867, false);
#line 93 "/Views/Home/Components.cshtml"
           // The value is given as text and parsed. Because day and month are both 10, the date
           // stays the same whether the culture reads month first or day first.
           Write(Html.Kendo().DatePicker()
                                .Name("datepicker")
                                .Value("10/10/2011")
                                .HtmlAttributes(new
                                {
                                                 style = "width: 100%",
                                                 placeholder = "datepicker",
                                                 @class = "input-lg"

                                }));

#line default
#line hidden
            EndContext();
            BeginContext(9292, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(9312, 1053, false);
#line 105 "/Views/Home/Components.cshtml"
           // The time is given as text and parsed. The same time is used in all four versions so
           // that only the styling differs between them.
           Write(Html.Kendo().TimePicker()
                                    .Name("timepicker")
                                    .Value("10:00 AM")
                                    .HtmlAttributes(new
                                    {
                                                     style = "width: 100%",
                                                     placeholder = "timepicker",
                                                     @class = "input-lg"
                                    })
                                    .DateInput());

#line default
#line hidden
            EndContext();
            BeginContext(10366, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(10386, 2058, false);
#line 117 "/Views/Home/Components.cshtml"
           // The Value must equal one item's Value string, not its index or Text, so "1"
           // preselects the first entry. A value that matches no item leaves the list with no item
           // selected.
           Write(Html.Kendo().DropDownList()
                                .Name("color")
                                .DataTextField("Text")
                                .DataValueField("Value")
                                .BindTo(new List<SelectListItem>() 
                                {
                                                            new SelectListItem() {
                                                                // Unlike the combo box, a drop-down list takes no
                                                                // typed text. Its selection is therefore one of
                                                                // these three items, or none, and the field's value
                                                                // is the matching Value string.
                                                                Text = "Black",
                                        Value = "1"
                                                            },
                                                            new SelectListItem() {
                                                                 Text = "Orange",
                                        Value = "2"
                                                         },
                                                        new SelectListItem() {
                                                                  Text = "Grey",
                                        Value = "3"
                                                         }
                                })
                                .Value("1")
                                .HtmlAttributes(new
                                {
                                                style = "width: 100%",
                                                @class = "input-lg"
                                }));

#line default
#line hidden
            EndContext();
            BeginContext(12445, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            // The value holds ten digits, one for each digit position in the mask: three optional
            // area-code positions and seven required ones. Fewer digits would leave some required
            // positions empty.
            BeginContext(12465, 1004, false);
#line 143 "/Views/Home/Components.cshtml"
           // In this mask, 0 requires a digit and 9 allows a digit or a space. The area code can
           // therefore be left blank, but the seven digits after it are required. The brackets,
           // space and dash are fixed literals that the user does not type.
           Write(Html.Kendo().MaskedTextBox()
                                       .Name("phone_number")
                                       .Mask("(999) 000-0000")
                                       .Value("555 123 4567")
                                       .HtmlAttributes(new
                                       {
                                           @class = "input-lg"
                                       }));

#line default
#line hidden
            EndContext();
            BeginContext(13470, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(13490, 483, false);
#line 154 "/Views/Home/Components.cshtml"
           // Selected files are posted under the field name "files", which a receiving action must
           // bind to. With no Async settings, files are only sent when an enclosing form is
           // submitted.
           Write(Html.Kendo().Upload()
                                .Name("files")
                                .HtmlAttributes(new
                                {
                                        placeholder = "files",
                                        @class = "input-lg"
                                }));

#line default
#line hidden
            EndContext();
            BeginContext(13974, 36, true);
            // Closes only the large column. The row stays open so that the next two columns join
            // it side by side. The blank lines in the literal are whitespace between block
            // elements and add no visible space.
            WriteLiteral("\r\n            </div>\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");
            EndContext();
            BeginContext(14033, 54, true);
            // Opens the middle column as a sibling of the first inside the same row. In the
            // twelve-unit grid these col-lg-4 classes use, three columns give 4 + 4 + 4 = 12 and
            // fill the row exactly on large screens.
            WriteLiteral("\r\n            <div class=\"col-lg-4\">\r\n                ");
            EndContext();
            BeginContext(14089, 653, false);
#line 174 "/Views/Home/Components.cshtml"
           // The middle column repeats the first column's widgets with new Names and no size
           // class, so it shows the normal size. Keep the Names distinct from both other columns.
           Write(Html.Kendo().DateInput()
                        .Name("dateinput3")
                        .HtmlAttributes(new
                        {
                            placeholder = "please enter date"
                        }));

#line default
#line hidden
            EndContext();
            BeginContext(14743, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            // There is no HtmlAttributes call here, so this input gets neither a size class nor
            // any other attribute. The large and small versions each pass only a size class, so
            // leaving out that one call is the whole difference between them.
            BeginContext(14763, 1797, false);
#line 180 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().AutoComplete()
                              .Name("countries3")
                              .Filter("startswith")
                              .Placeholder("Type country")
                              .BindTo(new[] {
                                            "Alex", "Robin", "Sam"
                              })
                                .Separator(", "));

#line default
#line hidden
            EndContext();
            BeginContext(16561, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            // Only the inline width is kept from the large version. Dropping input-lg from the
            // anonymous object is what turns this into the normal-size combo box.
            BeginContext(16581, 2568, false);
#line 200 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().ComboBox()
                            .Name("fabric3")
                            .Filter(FilterType.Contains)
                            .Placeholder("Select fabric...")
                            .DataTextField("Text")
                            .DataValueField("Value")
                            .BindTo(new List<SelectListItem>() {
                                                          new SelectListItem() {
                                                              // Each combo box builds its own list with the same
                                                              // four items. Editing this list changes only this
                                                              // widget, so a change to the fabric choices has to
                                                              // be repeated in all four combo boxes to keep them
                                                              // alike.
                                                              Text = "Cotton",
                                           Value = "1"
                                                          },
                                                          new SelectListItem() {
                                                               Text = "Polyester",
                                           Value = "2"
                                                        },
                                                       new SelectListItem() {
                                                                Text = "Cotton/Polyester",
                                           Value = "3"
                                                        },
                                                        new SelectListItem() {
                                                                 Text = "Rib Knit",
                                           Value = "4"
                                                        }
                              })
                              .SelectedIndex(3)
                              .Suggest(true)
                              .HtmlAttributes(new
                              {
                                               style = "width:100%;"
                              }));

#line default
#line hidden
            EndContext();
            BeginContext(19150, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            // Worked case with the current locals: the box starts at 30 and shows $30.00 in an
            // en-US culture. Typing 250 and leaving the box brings it back to the maximum and
            // shows $100.00. Typing a negative number brings it back to $0.00 because of Min(0).
            BeginContext(19170, 1648, false);
#line 232 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().NumericTextBox<decimal>()
                                .Name("currency3")
                                .Format("c")
                                .Min(0)
                                .Max(n1)
                                .Value(n2)
                                .HtmlAttributes(new
                                {
                                                 style = "width: 100%",
                                                 placeholder = "currency"
                                }));

#line default
#line hidden
            EndContext();
            BeginContext(20819, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            // The anonymous object ends with a comma after placeholder. C# accepts a trailing
            // comma in an object initializer, so the object still has exactly two properties,
            // style and placeholder.
            BeginContext(20839, 1111, false);
#line 246 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().DateTimePicker()
                                    .Name("datetimepicker3")
                                    .Value(DateTime.Now)
                                    .HtmlAttributes(new
                                    {
                                                     style = "width: 100%",
                                                     placeholder = "datetimepicker",
                                    })
                                    .DateInput());

#line default
#line hidden
            EndContext();
            BeginContext(21951, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(21971, 847, false);
#line 257 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().DatePicker()
                                .Name("datepicker3")
                                .Value("10/10/2011")
                                .HtmlAttributes(new
                                {
                                                 style = "width: 100%",
                                                 placeholder = "datepicker"

                                }));

#line default
#line hidden
            EndContext();
            BeginContext(22819, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            // Calling DateInput on a time picker splits the field into segments taken from the
            // time format, such as hours, minutes and the AM/PM part, and each segment is edited
            // on its own instead of as free text.
            BeginContext(22839, 1033, false);
#line 268 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().TimePicker()
                                    .Name("timepicker3")
                                    .Value("10:00 AM")
                                    .HtmlAttributes(new
                                    {
                                                     style = "width: 100%",
                                                     placeholder = "timepicker"
                                    })
                                    .DateInput());

#line default
#line hidden
            EndContext();
            BeginContext(23873, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            // Without a size class, this list takes the theme's default height. The width: 100%
            // style still stretches it across the column like the large and small versions.
            BeginContext(23893, 2038, false);
#line 279 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().DropDownList()
                                .Name("color3")
                                .DataTextField("Text")
                                .DataValueField("Value")
                                .BindTo(new List<SelectListItem>() 
                                {
                                                            new SelectListItem() {
                                                                // A new list instance again, with the same three
                                                                // items as the first column. Each drop-down list
                                                                // owns its items, so renaming a colour means editing
                                                                // every one of the four lists.
                                                                Text = "Black",
                                        Value = "1"
                                                            },
                                                            new SelectListItem() {
                                                                 Text = "Orange",
                                        Value = "2"
                                                         },
                                                        new SelectListItem() {
                                                                  Text = "Grey",
                                        Value = "3"
                                                         }
                                })
                                .Value("1")
                                .HtmlAttributes(new
                                {
                                                style = "width: 100%"
                                }));

#line default
#line hidden
            EndContext();
            BeginContext(25932, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            // This masked box has no HtmlAttributes at all. The large and small masked boxes pass
            // only a size class, so they differ from this one by that class alone.
            BeginContext(25952, 749, false);
#line 304 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().MaskedTextBox()
                                       .Name("phone_number3")
                                       .Mask("(999) 000-0000")
                                       .Value("555 123 4567"));

#line default
#line hidden
            EndContext();
            BeginContext(26702, 26, true);
            // Closes the middle column. The row stays open, and the literal after this opens the
            // third and last column of the same row.
            WriteLiteral("\r\n            </div>\r\n\r\n\r\n");
            EndContext();
            BeginContext(26751, 54, true);
            WriteLiteral("\r\n            <div class=\"col-lg-4\">\r\n                ");
            EndContext();
            BeginContext(26807, 674, false);
#line 324 "/Views/Home/Components.cshtml"
           // The third column uses input-sm for the small size. Apart from the Name suffix and
           // this class, each widget matches its counterparts in the other columns.
           Write(Html.Kendo().DateInput()
                        .Name("dateinput4")
                        .HtmlAttributes(new { 
                            placeholder = "please enter date", 
                            @class = "input-sm"
                        }));

#line default
#line hidden
            EndContext();
            BeginContext(27482, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            // The small version matches the large one line for line except for input-sm. Keeping
            // the two anonymous objects parallel makes the size class the only difference between
            // the columns.
            BeginContext(27502, 2107, false);
#line 330 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().AutoComplete()
                              .Name("countries4")
                              .Filter("startswith")
                              .Placeholder("Type country")
                              .BindTo(new[] {
                                            "Alex", "Robin", "Sam"
                              })
                              .Separator(", ")
                              .HtmlAttributes(new
                              {
                                                   @class = "input-sm"
                              }));

#line default
#line hidden
            EndContext();
            BeginContext(29610, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(29630, 2589, false);
#line 345 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().ComboBox()
                            .Name("fabric4")
                            .Filter(FilterType.Contains)
                            .Placeholder("Select fabric...")
                            .DataTextField("Text")
                            .DataValueField("Value")
                            .BindTo(new List<SelectListItem>() {
                                                          new SelectListItem() {
                                                              // The third copy of the fabric list.
                                                              // SelectedIndex(3) below depends on the order of
                                                              // these items, so reordering one list without the
                                                              // others would preselect a different fabric in this
                                                              // column.
                                                              Text = "Cotton",
                                           Value = "1"
                                                          },
                                                          new SelectListItem() {
                                                               Text = "Polyester",
                                           Value = "2"
                                                        },
                                                       new SelectListItem() {
                                                                Text = "Cotton/Polyester",
                                           Value = "3"
                                                        },
                                                        new SelectListItem() {
                                                                 Text = "Rib Knit",
                                           Value = "4"
                                                        }
                              })
                              .SelectedIndex(3)
                              .Suggest(true)
                              .HtmlAttributes(new
                              {
                                               style = "width:100%;",
                                               @class = "input-sm"
                              }));

#line default
#line hidden
            EndContext();
            BeginContext(32220, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            // Small-size currency box. With n1 at 100, Max gives an upper limit of $100.00 in
            // en-US formatting, and the starting text reads $30.00 as in the other columns.
            BeginContext(32240, 1669, false);
#line 377 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().NumericTextBox<decimal>()
                                .Name("currency4")
                                .Format("c")
                                .Min(0)
                                .Max(n1)
                                .Value(n2)
                                .HtmlAttributes(new
                                {
                                                 style = "width: 100%",
                                                 placeholder = "currency",
                                                 @class = "input-sm"
                                }));

#line default
#line hidden
            EndContext();
            BeginContext(33910, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(33930, 1132, false);
#line 392 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().DateTimePicker()
                                    .Name("datetimepicker4")
                                    .Value(DateTime.Now)
                                    .HtmlAttributes(new
                                    {
                                                     style = "width: 100%",
                                                     placeholder = "datetimepicker",
                                                     @class = "input-sm"
                                    })
                                    .DateInput());

#line default
#line hidden
            EndContext();
            BeginContext(35063, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(35083, 868, false);
#line 404 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().DatePicker()
                                .Name("datepicker4")
                                .Value("10/10/2011")
                                .HtmlAttributes(new
                                {
                                                 style = "width: 100%",
                                                 placeholder = "datepicker",
                                                 @class = "input-sm"

                                }));

#line default
#line hidden
            EndContext();
            BeginContext(35952, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(35972, 1054, false);
#line 416 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().TimePicker()
                                    .Name("timepicker4")
                                    .Value("10:00 AM")
                                    .HtmlAttributes(new
                                    {
                                                     style = "width: 100%",
                                                     placeholder = "timepicker",
                                                     @class = "input-sm"
                                    })
                                    .DateInput());

#line default
#line hidden
            EndContext();
            BeginContext(37027, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(37047, 2059, false);
#line 428 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().DropDownList()
                                .Name("color4")
                                .DataTextField("Text")
                                .DataValueField("Value")
                                .BindTo(new List<SelectListItem>() 
                                {
                                                            new SelectListItem() {
                                                                // Same items as the other colour lists. Value("1")
                                                                // below is looked up among these Value strings, so
                                                                // changing Black's value here without changing that
                                                                // call would leave this list with nothing
                                                                // preselected.
                                                                Text = "Black",
                                        Value = "1"
                                                            },
                                                            new SelectListItem() {
                                                                 Text = "Orange",
                                        Value = "2"
                                                         },
                                                        new SelectListItem() {
                                                                  Text = "Grey",
                                        Value = "3"
                                                         }
                                })
                                .Value("1")
                                .HtmlAttributes(new
                                {
                                                style = "width: 100%",
                                                @class = "input-sm"
                                }));

#line default
#line hidden
            EndContext();
            BeginContext(39107, 18, true);
            WriteLiteral("\r\n                ");
            EndContext();
            BeginContext(39127, 1005, false);
#line 452 "/Views/Home/Components.cshtml"
           Write(Html.Kendo().MaskedTextBox()
                                       .Name("phone_number4")
                                       .Mask("(999) 000-0000")
                                       .Value("555 123 4567")
                                       .HtmlAttributes(new
                                       {
                                           @class = "input-sm"
                                       }));

#line default
#line hidden
            EndContext();
            BeginContext(40133, 233, true);
            // The label's for value must equal the Name of the text box below, which becomes the
            // input's id. Clicking the label then focuses the box, so rename both together.
            WriteLiteral("\r\n            </div>\r\n        </div>\r\n\r\n        <div class=\"row mt-5\">\r\n            <div class=\"col-lg-12\">\r\n                <div class=\"form-group\">\r\n                    <label for=\"robin\">T-shirt Fabric</label>\r\n                    ");
            EndContext();
            BeginContext(40367, 83, false);
#line 466 "/Views/Home/Components.cshtml"
               // The class here is control-form, not one of the input size classes used above.
               // This box therefore follows whatever that class defines rather than matching the
               // large, normal or small columns.
               Write(Html.Kendo().TextBox().Name("robin").HtmlAttributes(new { @class = "control-form" }));

#line default
#line hidden
            EndContext();
            BeginContext(40450, 170, true);
            // Closes three levels: the form group, its full-width column and the row. It then
            // opens a new row with a half-width column, because the disabled inputs below are laid
            // out two per row.
            WriteLiteral("\r\n                </div>\r\n                </div>\r\n            </div>\r\n\r\n\r\n            <div class=\"row mt-5\">\r\n                <div class=\"col-lg-6\">\r\n                    ");
            EndContext();
            BeginContext(40622, 500, false);
#line 476 "/Views/Home/Components.cshtml"
               // The disabled state here comes from the raw HTML attribute, not from
               // Enable(false). For a boolean HTML attribute only its presence counts, so setting
               // the value to "false" would still disable the input. The attribute must be removed
               // to enable it.
               Write(Html.Kendo().DateInput()
                        .Name("dateinput2")
                        .HtmlAttributes(new
                        {
                            placeholder = "please enter date",
                            disabled = "true"
                        }));

#line default
#line hidden
            EndContext();
            BeginContext(41123, 86, true);
            // Moves to the second half of the row: one col-lg-6 closes and a sibling opens. The
            // row then holds 6 + 6 = 12 grid units, so the next pair must start a new row.
            WriteLiteral("\r\n                </div>\r\n                <div class=\"col-lg-6\">\r\n                    ");
            EndContext();
            BeginContext(41211, 1292, false);
#line 484 "/Views/Home/Components.cshtml"
               // Disabled version. It is given a value so that the disabled styling is seen with
               // text in it.
               Write(Html.Kendo().AutoComplete()
                              .Name("countries2")
                              .Filter("startswith")
                              .BindTo(new[] {
                                            "Alex", "Robin", "Sam"
                              })
                              .Separator(", ")
                              .Enable(false)
                                .Value("Alex"));

#line default
#line hidden
            EndContext();
            BeginContext(42504, 142, true);
            // Ends the current pair by closing the column and then the row, and opens the next
            // pair in a row with mt-2. That gives a smaller top margin than the mt-5 rows, so the
            // disabled pairs sit closer together.
            WriteLiteral("\r\n                </div>\r\n            </div>\r\n            <div class=\"row mt-2\">\r\n                <div class=\"col-lg-6\">\r\n                    ");
            EndContext();
            BeginContext(42648, 2262, false);
#line 496 "/Views/Home/Components.cshtml"
               // Enable(false) can come after HtmlAttributes because each fluent call only sets an
               // option on the same builder. The order of calls does not change the output.
               Write(Html.Kendo().ComboBox()
                            .Name("fabric2")
                            .Filter(FilterType.Contains)
                            .Placeholder("Select fabric...")
                            .DataTextField("Text")
                            .DataValueField("Value")
                            .BindTo(new List<SelectListItem>() {
                                                          new SelectListItem() {
                                                              // The disabled combo box keeps the same four items
                                                              // and the preselection of the fourth. The greyed box
                                                              // therefore shows the fourth item's text rather than
                                                              // the placeholder.
                                                              Text = "Cotton",
                                           Value = "1"
                                                          },
                                                          new SelectListItem() {
                                                               Text = "Polyester",
                                           Value = "2"
                                                        },
                                                       new SelectListItem() {
                                                                Text = "Cotton/Polyester",
                                           Value = "3"
                                                        },
                                                        new SelectListItem() {
                                                                 Text = "Rib Knit",
                                           Value = "4"
                                                        }
                              })
                              .SelectedIndex(3)
                              .Suggest(true)
                              .HtmlAttributes(new
                              {
                                               style = "width:100%;"
                              }).Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(44911, 86, true);
            WriteLiteral("\r\n                </div>\r\n                <div class=\"col-lg-6\">\r\n                    ");
            EndContext();
            // Disabled through Enable(false), not through a raw attribute as the first disabled
            // input is. The builder then adds the disabled state itself, and the starting $30.00
            // stays visible in the greyed box.
            BeginContext(44999, 1216, false);
#line 528 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().NumericTextBox<decimal>()
                                .Name("currency2")
                                .Format("c")
                                .Min(0)
                                .Max(n1)
                                .Value(n2)
                                .HtmlAttributes(new
                                {
                                                 style = "width: 100%",
                                                 placeholder = "currency"
                                }).Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(46216, 142, true);
            WriteLiteral("\r\n                </div>\r\n            </div>\r\n            <div class=\"row mt-2\">\r\n                <div class=\"col-lg-6\">\r\n                    ");
            EndContext();
            // Disabled, but still given the live DateTime.Now value. The greyed field therefore
            // shows the request time, and the disabled text colour can be checked against real
            // content.
            BeginContext(46360, 873, false);
#line 544 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().DateTimePicker()
                                    .Name("datetimepicker2")
                                    .Value(DateTime.Now)
                                    .HtmlAttributes(new
                                    {
                                                     style = "width: 100%",
                                                     placeholder = "datetimepicker",
                                    })
                                    .DateInput()
                                    .Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(47234, 86, true);
            WriteLiteral("\r\n                </div>\r\n                <div class=\"col-lg-6\">\r\n                    ");
            EndContext();
            // The user can neither type nor open the calendar. The parsed date is still shown, so
            // the disabled styling is seen with text in it, as with the other disabled inputs.
            BeginContext(47322, 873, false);
#line 556 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().DatePicker()
                                .Name("datepicker2")
                                .Value("10/10/2011")
                                .HtmlAttributes(new
                                {
                                                 style = "width: 100%",
                                                 placeholder = "datepicker"
                                })
                                .Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(48196, 142, true);
            WriteLiteral("\r\n                </div>\r\n            </div>\r\n            <div class=\"row mt-2\">\r\n                <div class=\"col-lg-6\">\r\n                    ");
            EndContext();
            BeginContext(48340, 1029, false);
#line 568 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().TimePicker()
                                    .Name("timepicker2")
                                    .Value("10:00 AM")
                                    .HtmlAttributes(new
                                    {
                                                     style = "width: 100%",
                                                     placeholder = "timepicker"
                                    })
                                    .DateInput()
                                    .Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(49370, 86, true);
            WriteLiteral("\r\n                </div>\r\n                <div class=\"col-lg-6\">\r\n                    ");
            EndContext();
            // A disabled list keeps its preselected item. The first entry's text is therefore
            // shown greyed, and no choice can be made until the list is enabled from script.
            BeginContext(49458, 2344, false);
#line 580 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().DropDownList()
                                .Name("color2")
                                .DataTextField("Text")
                                .DataValueField("Value")
                                .BindTo(new List<SelectListItem>() 
                                {
                                                            new SelectListItem() {
                                                                // The fourth and last colour list. It is kept
                                                                // identical to the other three so that only the
                                                                // enabled state differs from the first column's
                                                                // list.
                                                                Text = "Black",
                                        Value = "1"
                                                            },
                                                            new SelectListItem() {
                                                                 Text = "Orange",
                                        Value = "2"
                                                         },
                                                        new SelectListItem() {
                                                                  Text = "Grey",
                                        Value = "3"
                                                         }
                                })
                                .Value("1")
                                .HtmlAttributes(new
                                {
                                                style = "width: 100%"
                                })
                                .Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(51803, 142, true);
            WriteLiteral("\r\n                </div>\r\n            </div>\r\n            <div class=\"row mt-2\">\r\n                <div class=\"col-lg-6\">\r\n                    ");
            EndContext();
            BeginContext(51947, 851, false);
#line 608 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().MaskedTextBox()
                                       .Name("phone_number2")
                                       .Mask("(999) 000-0000")
                                       .Value("555 123 4567")
                                       .Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(52799, 208, true);
            WriteLiteral("\r\n                </div>\r\n                <div class=\"col-lg-6\">\r\n\r\n                </div>\r\n            </div>\r\n            <div class=\"row mt-2\">\r\n                <div class=\"col-lg12\">\r\n                    ");
            EndContext();
            BeginContext(53009, 1157, false);
#line 620 "/Views/Home/Components.cshtml"
               // Buttons appear left to right in the order they are added. None is preselected.
               Write(Html.Kendo().ButtonGroup()
                                .Name("select-period")
                                .Items(t =>
                                {
                                    // Add appends one button and returns its builder, and Text
                                    // sets its label. Positions count from zero in the order
                                    // added: Month is 0, Quarter 1 and Year 2. Client code that
                                    // selects a button by index depends on this order.
                                    t.Add().Text("Month");
                                    t.Add().Text("Quarter");
                                    t.Add().Text("Year");
                                }));

#line default
#line hidden
            EndContext();
            BeginContext(54167, 148, true);
            // Closes the button group's column and row. It then opens a new mt-5 row whose first
            // col-lg-4 holds the large buttons, so the buttons form three side-by-side columns by
            // size.
            WriteLiteral("\r\n                </div>\r\n            </div>\r\n\r\n\r\n\r\n            <div class=\"row mt-5\">\r\n                <div class=\"col-lg-4\">\r\n                    ");
            EndContext();
            BeginContext(54317, 605, false);
#line 635 "/Views/Home/Components.cshtml"
               // type="button" stops this button from submitting an enclosing form, since a button
               // element defaults to type submit. The k-primary and btn-lg classes pick the colour
               // and the large size.
               Write(Html.Kendo().Button()
                                .Name("primaryTextButton5")
                                .HtmlAttributes(new { type = "button", @class = "k-primary btn-lg" })
                                .Content("Primary Button"));

#line default
#line hidden
            EndContext();
            BeginContext(54923, 26, true);
            // Literal whitespace between two buttons. Buttons sit inline, so these line breaks
            // collapse into a single space and show as a small gap between the buttons.
            WriteLiteral("\r\n\r\n\r\n                    ");
            EndContext();
            BeginContext(54951, 1046, false);
#line 643 "/Views/Home/Components.cshtml"
               // Disabled buttons are rendered as span, which has no submit behaviour, so no type
               // attribute is needed. Enable(false) gives the disabled look and blocks clicks.
               Write(Html.Kendo().Button()
                                .Name("primaryDisabledButton5")
                                .HtmlAttributes(new { @class = "k-primary btn-lg" })
                                .Tag("span")
                                .Enable(false)
                                .Content("Primary Button"));

#line default
#line hidden
            EndContext();
            BeginContext(55998, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            // Same pattern as the primary pair: the enabled button needs type="button" and the
            // disabled one below does not. The colour comes from k-dark instead of k-primary, and
            // btn-lg keeps it in the large column.
            BeginContext(56022, 596, false);
#line 651 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("darkTextButton5")
                                .HtmlAttributes(new { type = "button", @class = "k-dark btn-lg" })
                                .Content("Dark Button"));

#line default
#line hidden
            EndContext();
            BeginContext(56619, 24, true);
            WriteLiteral("\r\n\r\n                    ");
            EndContext();
            BeginContext(56645, 1037, false);
#line 658 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("darkDisabledButton5")
                                .HtmlAttributes(new { @class = "k-dark btn-lg" })
                                .Tag("span")
                                .Enable(false)
                                .Content("Dark Button"));

#line default
#line hidden
            EndContext();
            BeginContext(57683, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            // Only btn-lg is set, with no colour class. This is the default-coloured button of the
            // large column, next to the primary and dark ones.
            BeginContext(57707, 685, false);
#line 666 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("textButton5")
                                .HtmlAttributes(new { type = "button", @class = "btn-lg" })
                                .Content("Button"));

#line default
#line hidden
            EndContext();
            BeginContext(58393, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            // This Name ends in 15, while the other buttons in this column end in 5. Only
            // uniqueness across the whole page matters, so the suffix does not have to follow the
            // column.
            BeginContext(58417, 812, false);
#line 672 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("disabledButton15")
                                .HtmlAttributes(new { @class = "btn-lg" })
                                .Tag("span")
                                .Enable(false)
                                .Content("Button"));

#line default
#line hidden
            EndContext();
            BeginContext(59230, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            BeginContext(59254, 981, false);
#line 679 "/Views/Home/Components.cshtml"
               // Rendered as an anchor with a filter icon before the text. There is no href, so it
               // navigates nowhere unless a click handler is attached.
               Write(Html.Kendo().Button()
                                .Name("iconTextButton5")
                                .HtmlAttributes(new { @class = "btn-lg" })
                                .Tag("a")
                                .Icon("filter")
                                .Content("Filter"));

#line default
#line hidden
            EndContext();
            BeginContext(60236, 24, true);
            WriteLiteral("\r\n\r\n                    ");
            EndContext();
            BeginContext(60262, 978, false);
#line 687 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("kendoIconTextButton5")
                                .HtmlAttributes(new { @class = "btn-lg" })
                                .Tag("a")
                                .Icon("filter-clear")
                                .Content("Clear Filter"));

#line default
#line hidden
            EndContext();
            BeginContext(61241, 24, true);
            WriteLiteral("\r\n\r\n                    ");
            EndContext();
            BeginContext(61267, 997, false);
#line 695 "/Views/Home/Components.cshtml"
               // Icon-only button. The inner span's title gives hover text because there is no
               // visible label. The content string is HTML markup, so its quotes must stay single
               // quotes inside the C# string.
               Write(Html.Kendo().Button()
                                .Name("iconButton5")
                                .HtmlAttributes(new { @class = "btn-lg" })
                                .Tag("em")
                                .Icon("refresh")
                                .Content("<span class='k-icon' title='Refresh'></span>"));

#line default
#line hidden
            EndContext();
            BeginContext(62265, 86, true);
            // Closes the large button column and opens the normal-size one in the same row. The
            // row again holds three col-lg-4 columns.
            WriteLiteral("\r\n                </div>\r\n                <div class=\"col-lg-4\">\r\n                    ");
            EndContext();
            BeginContext(62353, 587, false);
#line 701 "/Views/Home/Components.cshtml"
               // The middle button column has no size class and shows the normal size. The column
               // to its left uses btn-lg and the one to its right btn-sm.
               Write(Html.Kendo().Button()
                                .Name("primaryTextButton22")
                                .HtmlAttributes(new { type = "button", @class = "k-primary" })
                                .Content("Primary Button"));

#line default
#line hidden
            EndContext();
            BeginContext(62941, 26, true);
            WriteLiteral("\r\n\r\n\r\n                    ");
            EndContext();
            // Names in this column carry no shared suffix. For example, darkTextButton here sits
            // next to darkTextButton5 and darkTextButton6 in the other columns. Each Name must
            // still differ from every other Name on the page, or two buttons would share one
            // element id.
            BeginContext(62969, 1019, false);
#line 709 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("primaryDisabledButton1")
                                .HtmlAttributes(new { @class = "k-primary" })
                                .Tag("span")
                                .Enable(false)
                                .Content("Primary Button"));

#line default
#line hidden
            EndContext();
            BeginContext(63989, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            BeginContext(64013, 576, false);
#line 717 "/Views/Home/Components.cshtml"
               // The class list here has only k-dark and no size class. That makes this the
               // normal-size dark button, between the btn-lg and btn-sm versions of the other
               // columns.
               Write(Html.Kendo().Button()
                                .Name("darkTextButton")
                                .HtmlAttributes(new { type = "button", @class = "k-dark" })
                                .Content("Dark Button"));

#line default
#line hidden
            EndContext();
            BeginContext(64590, 24, true);
            WriteLiteral("\r\n\r\n                    ");
            EndContext();
            BeginContext(64616, 1009, false);
#line 724 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("darkDisabledButton")
                                .HtmlAttributes(new { @class = "k-dark" })
                                .Tag("span")
                                .Enable(false)
                                .Content("Dark Button"));

#line default
#line hidden
            EndContext();
            BeginContext(65626, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            // Only type is set, so this is the plain button with no colour or size class. It is
            // the baseline the other buttons are compared against.
            BeginContext(65650, 653, false);
#line 732 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("textButton")
                                .HtmlAttributes(new { type = "button" })
                                .Content("Button"));

#line default
#line hidden
            EndContext();
            BeginContext(66304, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            // This disabled button has no HtmlAttributes at all. The span tag and Enable(false)
            // alone produce its disabled look.
            BeginContext(66328, 753, false);
#line 737 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("disabledButton1")
                                .Tag("span")
                                .Enable(false)
                                .Content("Button"));

#line default
#line hidden
            EndContext();
            BeginContext(67082, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            // There are no HtmlAttributes here. The anchor carries only the classes the widget
            // adds itself plus the filter icon, and it takes the normal size.
            BeginContext(67106, 734, false);
#line 743 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("iconTextButton")
                                .Tag("a")
                                .Icon("filter")
                                .Content("Filter"));

#line default
#line hidden
            EndContext();
            BeginContext(67841, 24, true);
            WriteLiteral("\r\n\r\n                    ");
            EndContext();
            BeginContext(67867, 735, false);
#line 749 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("kendoIconTextButton")
                                .Tag("a")
                                .Icon("filter-clear")
                                .Content("Clear Filter"));

#line default
#line hidden
            EndContext();
            BeginContext(68603, 24, true);
            WriteLiteral("\r\n\r\n                    ");
            EndContext();
            BeginContext(68629, 754, false);
#line 755 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("iconButton")
                                .Tag("em")
                                .Icon("refresh")
                                .Content("<span class='k-icon' title='Refresh'></span>"));

#line default
#line hidden
            EndContext();
            BeginContext(69384, 88, true);
            // Closes the normal-size column and opens the small one. The blank line in the literal
            // is whitespace between block elements and adds no gap.
            WriteLiteral("\r\n                </div>\r\n\r\n                <div class=\"col-lg-4\">\r\n                    ");
            EndContext();
            // Every button in this column gets btn-sm, combined with k-primary or k-dark where a
            // colour is wanted. This mirrors the large column with btn-lg.
            BeginContext(69474, 605, false);
#line 763 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("primaryTextButton6")
                                .HtmlAttributes(new { type = "button", @class = "k-primary btn-sm" })
                                .Content("Primary Button"));

#line default
#line hidden
            EndContext();
            BeginContext(70080, 26, true);
            WriteLiteral("\r\n\r\n\r\n                    ");
            EndContext();
            BeginContext(70108, 1047, false);
#line 771 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("primaryDisabledButton16")
                                .HtmlAttributes(new { @class = "k-primary btn-sm" })
                                .Tag("span")
                                .Enable(false)
                                .Content("Primary Button"));

#line default
#line hidden
            EndContext();
            BeginContext(71156, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            BeginContext(71180, 596, false);
#line 779 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("darkTextButton6")
                                .HtmlAttributes(new { type = "button", @class = "k-dark btn-sm" })
                                .Content("Dark Button"));

#line default
#line hidden
            EndContext();
            BeginContext(71777, 24, true);
            WriteLiteral("\r\n\r\n                    ");
            EndContext();
            BeginContext(71803, 1037, false);
#line 786 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("darkDisabledButton6")
                                .HtmlAttributes(new { @class = "k-dark btn-sm" })
                                .Tag("span")
                                .Enable(false)
                                .Content("Dark Button"));

#line default
#line hidden
            EndContext();
            BeginContext(72841, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            // Default colour at small size. Together with textButton5 and textButton, it shows the
            // plain button in all three sizes.
            BeginContext(72865, 685, false);
#line 794 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("textButton6")
                                .HtmlAttributes(new { type = "button", @class = "btn-sm" })
                                .Content("Button"));

#line default
#line hidden
            EndContext();
            BeginContext(73551, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            BeginContext(73575, 1004, false);
#line 800 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("disabledButton16")
                                .HtmlAttributes(new { @class = "btn-sm" })
                                .Tag("span")
                                .Enable(false)
                                .Content("Button"));

#line default
#line hidden
            EndContext();
            BeginContext(74580, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            BeginContext(74604, 959, false);
#line 807 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("iconTextButton6")
                                .HtmlAttributes(new { @class = "btn-sm" })
                                .Tag("a")
                                .Icon("filter")
                                .Content("Filter"));

#line default
#line hidden
            EndContext();
            BeginContext(75564, 24, true);
            WriteLiteral("\r\n\r\n                    ");
            EndContext();
            BeginContext(75590, 956, false);
#line 815 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("kendoIconTextButton6")
                                .HtmlAttributes(new { @class = "btn-sm" })
                                .Tag("a")
                                .Icon("filter-clear")
                                .Content("Clear Filter"));

#line default
#line hidden
            EndContext();
            BeginContext(76547, 24, true);
            WriteLiteral("\r\n\r\n                    ");
            EndContext();
            // The same Content string appears in all three icon-only buttons. Changing the hover
            // text means editing it in each of them.
            BeginContext(76573, 975, false);
#line 823 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().Button()
                                .Name("iconButton6")
                                .HtmlAttributes(new { @class = "btn-sm" })
                                .Tag("em")
                                .Icon("refresh")
                                .Content("<span class='k-icon' title='Refresh'></span>"));

#line default
#line hidden
            EndContext();
            BeginContext(77549, 147, true);
            // Closes the small column and the button row. It then opens a full-width row where the
            // radio buttons and checkboxes all sit inline in one column.
            WriteLiteral("\r\n                </div>\r\n            </div>\r\n\r\n\r\n            <div class=\"row mt-5\">\r\n                <div class=\"col-lg-12\">\r\n                    ");
            EndContext();
            BeginContext(77698, 55, false);
#line 833 "/Views/Home/Components.cshtml"
               // Each radio button has its own Name, and browsers group radio inputs by name.
               // These four are therefore independent of each other, which is why two of them can
               // be checked at once. To make them exclusive, they must share a name.
               Write(Html.Kendo().RadioButton().Name("radio1").Label("İzin"));

#line default
#line hidden
            EndContext();
            BeginContext(77754, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            // Checked(true) selects this radio button when the page loads. Because its name
            // differs from radio1, it stays checked even after radio1 is clicked.
            BeginContext(77778, 71, false);
#line 834 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().RadioButton().Name("radio2").Label("Eğitim").Checked(true));

#line default
#line hidden
            EndContext();
            BeginContext(77850, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            // Checked and disabled, which shows the selected-but-locked look. The user cannot
            // clear it, because the disabled input takes no clicks.
            BeginContext(77874, 85, false);
#line 835 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().RadioButton().Name("radio3").Label("Eğitim").Checked(true).Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(77960, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            // Unchecked and disabled. With the radio button above it, this covers both disabled
            // states, while radio1 and radio2 cover both enabled states.
            BeginContext(77984, 71, false);
#line 836 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().RadioButton().Name("radio4").Label("Eğitim").Enable(false));

#line default
#line hidden
            EndContext();
            BeginContext(78056, 26, true);
            // Only whitespace. The blank lines separate the radio buttons from the checkboxes in
            // the markup, but in the inline flow they collapse into a single space.
            WriteLiteral("\r\n\r\n\r\n                    ");
            EndContext();
            BeginContext(78084, 76, false);
#line 839 "/Views/Home/Components.cshtml"
               // The checkboxes cover the checked, checked-disabled, unchecked-disabled and
               // unchecked states. The browser does not post disabled inputs with a form.
               Write(Html.Kendo().CheckBox().Name("eq1").Checked(true).Label("Rear side airbags"));

#line default
#line hidden
            EndContext();
            BeginContext(78161, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            BeginContext(78185, 85, false);
#line 840 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().CheckBox().Name("eq2").Checked(true).Enable(false).Label("Leather trim"));

#line default
#line hidden
            EndContext();
            BeginContext(78271, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            // The Name is the element id and the form key. The Label text is only shown beside the
            // box and is not what a form posts.
            BeginContext(78295, 80, false);
#line 841 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().CheckBox().Name("eeeeq4").Enable(false).Label("Towbar preparation"));

#line default
#line hidden
            EndContext();
            BeginContext(78376, 22, true);
            WriteLiteral("\r\n                    ");
            EndContext();
            BeginContext(78400, 71, false);
#line 842 "/Views/Home/Components.cshtml"
               Write(Html.Kendo().CheckBox().Name("eq5").Label("Dual-zone air conditioning"));

#line default
#line hidden
            EndContext();
            BeginContext(78472, 721, true);
            // Plain badge classes with no widget behind them. Each class gives only the colour of
            // its badge.
            WriteLiteral("\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"row mt-5\">\r\n                <div class=\"col-lg-12\">\r\n                    <span class=\"badge badge-primary\">Primary</span>\r\n                    <span class=\"badge badge-secondary\">Secondary</span>\r\n                    <span class=\"badge badge-success\">Success</span>\r\n                    <span class=\"badge badge-danger\">Danger</span>\r\n                    <span class=\"badge badge-warning\">Warning</span>\r\n                    <span class=\"badge badge-info\">Info</span>\r\n                    <span class=\"badge badge-light\">Light</span>\r\n                    <span class=\"badge badge-dark\">Dark</span>\r\n                </div>\r\n            </div>\r\n\r\n\r\n\r\n");
            EndContext();
            BeginContext(81410, 78, true);
            WriteLiteral("\r\n            <div class=\"row mt-5\">\r\n                <div class=\"col-lg-6\">\r\n");
            EndContext();
            BeginContext(82174, 64, true);
            WriteLiteral("                </div>\r\n                <div class=\"col-lg-6\">\r\n");
            EndContext();
            BeginContext(82947, 142, true);
            // Closes the current row and opens another two-column row. The calendar goes into its
            // left half.
            WriteLiteral("                </div>\r\n            </div>\r\n\r\n            <div class=\"row mt-5\">\r\n                <div class=\"col-lg-6\">\r\n                    ");
            EndContext();
            BeginContext(83091, 216, false);
#line 891 "/Views/Home/Components.cshtml"
               // No value is set, so the calendar opens on the current month and marks today.
               Write(Html.Kendo().Calendar().Name("calendar"));

#line default
#line hidden
            EndContext();
            BeginContext(83308, 211, true);
            WriteLiteral("\r\n                </div>\r\n                <div class=\"col-lg-6\">\r\n\r\n                </div>\r\n            </div>\r\n\r\n            <div class=\"row mt-5\">\r\n                <div class=\"col-lg-12\">\r\n                    ");
            EndContext();
            // The Value lambda does not give the editor a string. It builds a HelperResult whose
            // writer collects the markup below, and that collected markup becomes the editor's
            // starting HTML.
            BeginContext(83521, 4675, false);
#line 901 "/Views/Home/Components.cshtml"
               // Rich-text editor. Its height starts at 240px, and Resizable lets the user drag
               // both the content area and the toolbar. Image browsing calls the Read, Create,
               // Destroy and Upload actions of the ImageBrowser controller, so renaming any of
               // those actions breaks the dialog. In the Image path, {0} is replaced by the chosen
               // file name and ~ resolves to the application root.
               Write(Html.Kendo().Editor()
                                .Name("editor")
                                .HtmlAttributes(new { style = "height:240px", placeholder = "editor" })
                                .Resizable(resizable => resizable
                                    .Content(true)
                                    .Toolbar(true)
                                )
                                .ImageBrowser(imageBrowser => imageBrowser
                                    .Image("~/shared/UserFiles/Images/{0}")
                                    .Read("Read", "ImageBrowser")
                                    .Create("Create", "ImageBrowser")
                                    .Destroy("Destroy", "ImageBrowser")
                                    .Upload("Upload", "ImageBrowser")
                                )
                                .Value(item => new global::Microsoft.AspNetCore.Mvc.Razor.HelperResult(async(__razor_template_writer) => {
                                    // PushWriter sends everything written from here on into the
                                    // template's own writer, so the markup below becomes the
                                    // editor's starting content instead of page output. PopWriter
                                    // must run before the lambda returns. Without it, the rest of
                                    // the page would keep writing into the template writer and be
                                    // lost from the response.
                                    PushWriter(__razor_template_writer);
                                    BeginContext(85101, 3079, true);
                                    // Starting HTML for the editor. It is written as raw literal
                                    // markup, not encoded, so it must stay well-formed. Any quote
                                    // inside it must stay escaped for the C# string. The links and
                                    // text are only there so the editor's formatting can be seen.
                                    WriteLiteral("\r\n\r\n                                                                                                            <p>\r\n                                                                                                                Kendo UI Editor allows your users to edit HTML in a familiar, user-friendly way.<br />\r\n                                                                                                                In this version, the Editor provides the core HTML editing engine, which includes basic text formatting, hyperlinks, lists,\r\n                                                                                                                and image handling. The widget <strong>outputs identical HTML</strong> across all major browsers, follows\r\n                                                                                                                accessibility standards and provides API for content manipulation.\r\n                                                                                                            </p>\r\n                                                                                                            <p>Features include:</p>\r\n                                                                                                            <ul>\r\n                                                                                                                <li>Text formatting &amp; alignment</li>\r\n                                                                                                                <li>Bulleted and numbered lists</li>\r\n                                                                                                                <li>Hyperlink and image dialogs</li>\r\n                                                                                                                <li>Cross-browser support</li>\r\n                                                                                                                <li>Identical HTML output across browsers</li>\r\n                                                                                                                <li>Gracefully degrades to a <code>textarea</code> when JavaScript is turned off</li>\r\n                                                                                                            </ul>\r\n                                                                                                            <p>\r\n                                                                                                                Read <a href=\"http://docs.telerik.com/kendo-ui\">more details</a> or send us your\r\n                                                                                                                <a href=\"http://www.telerik.com/forums\">feedback</a>!\r\n                                                                                                            </p>\r\n                                                                                                     ");
                                    EndContext();
                                    // Restores the page writer that PushWriter replaced. The push
                                    // and pop must stay paired inside this lambda even if more
                                    // content is added between them.
                                    PopWriter();
                                }
                                )
                               )
                                      );

#line default
#line hidden
            // Closes the context opened for the whole editor call. It must come after the Write,
            // once the template's own writes have been collected, and not inside the lambda.
            EndContext();
            BeginContext(88211, 72, true);
            // Closes the wrappers opened in the first literal. Any change to the opening markup
            // must keep these closing tags balanced with it.
            WriteLiteral("\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>");
            // Of the four closing tags just written, the first two end the editor's full-width
            // column and its row. Only the last two match the content and inner wrappers from the
            // opening literal.
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Injected properties are set when the view is activated, before ExecuteAsync runs. In an
        /// instance that was not activated they are still null.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public ObreVio.B2E.UI.CustomLocalizationServices.ViewLocalizerService Localizer { get; private set; }
        /// <summary>
        /// Builds model expressions from lambda expressions for tag helpers. Like the other
        /// injected properties, it is set when the view is activated.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        /// <summary>
        /// Builds URLs for actions and content paths in the context of the current request.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        /// <summary>
        /// Invokes view components by name from within the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        /// <summary>
        /// Serializes objects to JSON so they can be written into the page output.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// Every Kendo() call in ExecuteAsync starts from this helper. It must already be set up
        /// for the current view context, which activation does, before any widget is written.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
