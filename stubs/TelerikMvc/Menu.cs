// Stand-in for Telerik Extensions for ASP.NET MVC: Html.Telerik().Menu() with its item builders, only the
// members that 010's _MenuHR view calls. Written from those callers; it renders the menu as nested lists
// with the t-menu / t-item / t-link classes that the view's script looks for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Mvc;
using System.Web.Routing;
using Telerik.Web.Mvc.UI;

namespace Telerik.Web.Mvc
{
    /// <summary>What Html.Telerik() returns: the factory of the UI components.</summary>
    public class ViewComponentFactory
    {
        readonly HtmlHelper _html;

        public ViewComponentFactory(HtmlHelper html)
        {
            _html = html;
        }

        public MenuBuilder Menu() => new MenuBuilder(_html.ViewContext);
    }
}

namespace Telerik.Web.Mvc.UI
{
    public static class HtmlHelperExtension
    {
        public static ViewComponentFactory Telerik(this HtmlHelper html) => new ViewComponentFactory(html);
    }

    /// <summary>One entry of a menu; an entry with children is a folder.</summary>
    public class MenuItem
    {
        public string Text { get; set; }
        public string Url { get; set; }
        public bool Visible { get; set; } = true;
        public IDictionary<string, object> HtmlAttributes { get; } = new RouteValueDictionary();
        public IList<MenuItem> Items { get; } = new List<MenuItem>();
    }

    public class MenuItemFactory
    {
        readonly IList<MenuItem> _items;

        public MenuItemFactory(IList<MenuItem> items)
        {
            _items = items;
        }

        public MenuItemBuilder Add()
        {
            var item = new MenuItem();
            _items.Add(item);
            return new MenuItemBuilder(item);
        }
    }

    public class MenuItemBuilder
    {
        public MenuItemBuilder(MenuItem item)
        {
            Item = item;
        }

        public MenuItem Item { get; }

        public MenuItemBuilder Text(string text)
        {
            Item.Text = text;
            return this;
        }

        public MenuItemBuilder Url(string url)
        {
            Item.Url = url;
            return this;
        }

        public MenuItemBuilder HtmlAttributes(object attributes)
        {
            foreach (var pair in new RouteValueDictionary(attributes)) Item.HtmlAttributes[pair.Key] = pair.Value;
            return this;
        }

        public MenuItemBuilder Visible(bool visible)
        {
            Item.Visible = visible;
            return this;
        }

        /// <summary>Adds children; called again, it adds more.</summary>
        public MenuItemBuilder Items(Action<MenuItemFactory> addItems)
        {
            addItems(new MenuItemFactory(Item.Items));
            return this;
        }
    }

    public class MenuBuilder
    {
        readonly ViewContext _context;
        string _name;

        public MenuBuilder(ViewContext context)
        {
            _context = context;
        }

        readonly IList<MenuItem> _items = new List<MenuItem>();

        public MenuBuilder Name(string name)
        {
            _name = name;
            return this;
        }

        public MenuBuilder Items(Action<MenuItemFactory> addItems)
        {
            addItems(new MenuItemFactory(_items));
            return this;
        }

        /// <summary>Writes the menu to the view's output; hidden entries are left out.</summary>
        public void Render()
        {
            var writer = _context.Writer;
            writer.Write("<ul class=\"t-widget t-reset t-header t-menu\" id=\"{0}\">", Encode(_name));
            foreach (var item in _items) Write(writer, item);
            writer.Write("</ul>");
        }

        /// <summary>Escapes the markup characters only; other characters (Turkish letters) are written as they are.</summary>
        static string Encode(string text) =>
            text?.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");

        static void Write(TextWriter writer, MenuItem item)
        {
            if (!item.Visible) return;
            var css = "t-item t-state-default";
            writer.Write("<li");
            foreach (var pair in item.HtmlAttributes)
            {
                if (pair.Key == "class") css += " " + pair.Value;
                else writer.Write(" {0}=\"{1}\"", pair.Key, Encode(Convert.ToString(pair.Value)));
            }
            writer.Write(" class=\"{0}\">", Encode(css));
            var text = Encode(item.Text);
            if (item.Url != null) writer.Write("<a class=\"t-link\" href=\"{0}\">{1}</a>", Encode(item.Url), text);
            else writer.Write("<span class=\"t-link\">{0}{1}</span>", text, item.Items.Count > 0 ? "<span class=\"t-icon t-arrow-down\"></span>" : "");
            if (item.Items.Count > 0)
            {
                writer.Write("<ul class=\"t-group\">");
                foreach (var child in item.Items) Write(writer, child);
                writer.Write("</ul>");
            }
            writer.Write("</li>");
        }
    }
}
