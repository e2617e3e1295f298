// Stand-in for the HtmlTags library (fork namespace UIBoilerplate.HtmlTags): an HTML element tree that
// renders itself. Written from the calls in UIBoilerplate.Semantic; not the library's own code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;

namespace UIBoilerplate.HtmlTags
{
    public class HtmlTag : IHtmlString
    {
        static readonly HashSet<string> VoidTags = new HashSet<string> { "input", "img", "br", "hr", "meta", "link" };
        static readonly HashSet<string> BlockTags = new HashSet<string>
        {
            "div", "p", "form", "section", "article", "header", "footer", "nav", "aside", "main", "ul", "ol", "li",
            "table", "fieldset", "blockquote", "pre", "h1", "h2", "h3", "h4", "h5", "h6"
        };

        string _tag;
        readonly List<string> _classes = new List<string>();
        readonly List<string> _attrOrder = new List<string>();
        readonly Dictionary<string, string> _attrs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly List<KeyValuePair<string, string>> _styles = new List<KeyValuePair<string, string>>();
        readonly List<HtmlTag> _children = new List<HtmlTag>();
        string _text;
        bool _encode = true, _render = true, _noClosing, _valid = true;

        public HtmlTag(string tag)
        {
            _tag = tag;
        }

        public HtmlTag(string tag, Action<HtmlTag> configure) : this(tag)
        {
            configure(this);
        }

        /// <summary>A tag rendered right after this one, as its next sibling.</summary>
        public HtmlTag Next { get; set; }

        /// <summary>Sets the tag rendered right after this one.</summary>
        public HtmlTag After(HtmlTag next)
        {
            Next = next;
            return this;
        }

        public string TagName() => _tag;

        public HtmlTag TagName(string tag)
        {
            _tag = tag;
            return this;
        }

        public HtmlTag AddClass(string className)
        {
            if (className == null) return this;
            foreach (var c in className.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                if (!_classes.Contains(c)) _classes.Add(c);
            return this;
        }

        public HtmlTag AddClasses(params string[] classNames) => AddClasses((IEnumerable<string>)classNames);

        public HtmlTag AddClasses(IEnumerable<string> classNames)
        {
            foreach (var c in classNames) AddClass(c);
            return this;
        }

        public bool HasClass(string className) => _classes.Contains(className);

        /// <summary>Sets an attribute; a null value removes it.</summary>
        public HtmlTag Attr(string key, object value)
        {
            if (key == "class")
                return AddClass(value?.ToString());
            if (value == null)
            {
                _attrs.Remove(key);
                _attrOrder.RemoveAll(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase));
                return this;
            }
            if (!_attrs.ContainsKey(key)) _attrOrder.Add(key);
            _attrs[key] = value is bool b ? (b ? "true" : "false") : value.ToString();
            return this;
        }

        public string Attr(string key) => _attrs.TryGetValue(key, out var v) ? v : null;

        public bool HasAttr(string key) => _attrs.ContainsKey(key);

        public HtmlTag RemoveAttr(string key) => Attr(key, null);

        /// <summary>An attribute written by its name alone.</summary>
        public HtmlTag BooleanAttr(string key)
        {
            if (!_attrs.ContainsKey(key)) _attrOrder.Add(key);
            _attrs[key] = null;
            return this;
        }

        /// <summary>
        /// A value that is not a string is written through ToString in this stub, while HtmlTags
        /// serializes such data values as JSON.
        /// </summary>
        public HtmlTag Data(string key, object value) => Attr("data-" + key, value);

        public HtmlTag Id(string id) => Attr("id", id);

        public string Id() => Attr("id");

        public HtmlTag Name(string name) => Attr("name", name);

        public HtmlTag Value(object value) => Attr("value", value);

        public HtmlTag Style(string key, string value)
        {
            _styles.RemoveAll(s => s.Key == key);
            _styles.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }

        public HtmlTag Hide() => Style("display", "none");

        public HtmlTag Text(string text)
        {
            _text = text;
            return this;
        }

        public string Text() => _text;

        /// <summary>The text is written as markup, not encoded.</summary>
        public HtmlTag UnEncoded()
        {
            _encode = false;
            return this;
        }

        public HtmlTag NoClosingTag()
        {
            _noClosing = true;
            return this;
        }

        /// <summary>False leaves the tag, its children and text out of the markup.</summary>
        public HtmlTag Render(bool render)
        {
            _render = render;
            return this;
        }

        public HtmlTag Append(HtmlTag child)
        {
            if (child != null) _children.Add(child);
            return this;
        }

        public HtmlTag AppendIf(HtmlTag child, bool condition) => condition ? Append(child) : this;

        public HtmlTag AppendHtml(string html) => Append(new LiteralTag(html));

        public HtmlTag InsertFirst(HtmlTag child)
        {
            _children.Insert(0, child);
            return this;
        }

        /// <summary>Puts this tag inside the wrapper and returns the wrapper.</summary>
        public HtmlTag WrapWith(HtmlTag wrapper)
        {
            wrapper.Append(this);
            return wrapper;
        }

        public HtmlTag AddPlaceholder(string text) => Attr("placeholder", text);

        /// <summary>Marks the tag with the id of the field it depends on (data-pfid).</summary>
        public HtmlTag ParentFieldId(string parentId) => Data("pfid", parentId);

        /// <summary>Drops every event handler attribute (onclick, onchange ...).</summary>
        public HtmlTag RemoveEvents()
        {
            foreach (var key in _attrOrder.Where(k => k.StartsWith("on", StringComparison.OrdinalIgnoreCase)).ToList())
                Attr(key, null);
            return this;
        }

        /// <summary>Validation state of a validator tag; it is not written into the markup.</summary>
        public HtmlTag Valid()
        {
            _valid = true;
            return this;
        }

        public HtmlTag NotValid()
        {
            _valid = false;
            return this;
        }

        public bool IsValid() => _valid;

        public bool IsInputElement() => _tag == "input" || _tag == "select" || _tag == "textarea";

        public bool IsBlockElement() => BlockTags.Contains(_tag);

        public string ToHtmlString()
        {
            var sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        public override string ToString() => ToHtmlString();

        void Write(StringBuilder sb)
        {
            if (_render) WriteTag(sb);
            Next?.Write(sb);
        }

        protected virtual void WriteTag(StringBuilder sb)
        {
            sb.Append('<').Append(_tag);
            WriteAttributes(sb);
            if (_noClosing || VoidTags.Contains(_tag))
            {
                sb.Append(" />");
                return;
            }
            sb.Append('>');
            WriteContent(sb);
            sb.Append("</").Append(_tag).Append('>');
        }

        protected void WriteAttributes(StringBuilder sb)
        {
            if (_classes.Count > 0) sb.Append(" class=\"").Append(Encode(string.Join(" ", _classes))).Append('"');
            foreach (var key in _attrOrder)
            {
                sb.Append(' ').Append(key);
                if (_attrs[key] != null) sb.Append("=\"").Append(Encode(_attrs[key])).Append('"');
            }
            if (_styles.Count > 0)
                sb.Append(" style=\"").Append(Encode(string.Join(";", _styles.Select(s => s.Key + ":" + s.Value)))).Append('"');
        }

        /// <summary>Children first, then the text.</summary>
        protected void WriteContent(StringBuilder sb)
        {
            foreach (var child in _children) child.Write(sb);
            if (_text != null) sb.Append(_encode ? HttpUtility.HtmlEncode(_text) : _text);
        }

        static string Encode(string value) =>
            value.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;");
    }

    /// <summary>No element of its own: writes its attributes as bare attribute text, then its content.</summary>
    public class NoTag : HtmlTag
    {
        public NoTag() : base("")
        {
        }

        protected override void WriteTag(StringBuilder sb)
        {
            WriteAttributes(sb);
            WriteContent(sb);
        }
    }

    /// <summary>Markup written as given.</summary>
    public class LiteralTag : HtmlTag
    {
        readonly string _html;

        public LiteralTag(string html) : base("")
        {
            _html = html;
        }

        protected override void WriteTag(StringBuilder sb) => sb.Append(_html);
    }

    public class DivTag : HtmlTag
    {
        public DivTag() : base("div")
        {
        }
    }

    public class SpanTag : HtmlTag
    {
        public SpanTag() : base("span")
        {
        }
    }

    public class TableTag : HtmlTag
    {
        public TableTag() : base("table")
        {
        }
    }

    public class HiddenTag : HtmlTag
    {
        public HiddenTag() : base("input")
        {
            Attr("type", "hidden");
        }
    }

    public class TextboxTag : HtmlTag
    {
        public TextboxTag() : base("input")
        {
            Attr("type", "text");
        }

        public TextboxTag(string name, string value) : this()
        {
            Name(name);
            Value(value);
        }
    }

    public class CheckboxTag : HtmlTag
    {
        public CheckboxTag(bool isChecked) : base("input")
        {
            Attr("type", "checkbox");
            if (isChecked) Attr("checked", "true");
        }
    }

    public static class ObjectExtensions
    {
        public static T As<T>(this object value) => (T)value;
    }
}
