// Stand-in for the Kendo UI widgets that kendo-ui-core doesn't have (grid, list view, scheduler,
// editor): plain jQuery plugins reading the same options the server-side builders write. The grid and
// list view read their data source (page, pageSize, sort, filter as the server's DataSourceRequest
// binder reads them) and render rows with kendo.template; the scheduler lists its events.
(function ($) {
    function readOptions(ds) {
        var read = ds && ds.transport && ds.transport.read;
        return read || null;
    }

    function DataView(element, options) {
        this.element = $(element);
        this.options = options;
        this.page = 1;
        this.sort = [];
        var ds = options.dataSource || {};
        this.pageSize = ds.pageSize || 0;
        this.items = [];
        this.total = 0;
        var self = this;
        // What the pages call on the widget's data source: read again, the rows read.
        this.dataSource = {
            read: function () { self.refresh(); },
            data: function () { return self.items; }
        };
    }

    DataView.prototype.refresh = function () {
        var self = this;
        this.read(function () { self.render(); self.bound(); });
    };
    DataView.prototype.bound = function () {
        if (typeof this.options.dataBound === "function") { this.options.dataBound.call(this, { sender: this }); }
    };
    // A data source made on the page (kendo.data.DataSource with its data) takes the place of the read.
    DataView.prototype.setDataSource = function (dataSource) {
        this.options.dataSource = { data: (dataSource && dataSource.options ? dataSource.options.data : dataSource) || [], pageSize: this.pageSize };
        this.page = 1;
        this.refresh();
    };

    DataView.prototype.read = function (done) {
        var self = this, ds = this.options.dataSource || {}, read = readOptions(ds);
        if (!read) {
            var data = ds.data || [];
            self.total = data.length;
            self.items = self.pageSize ? data.slice((self.page - 1) * self.pageSize, self.page * self.pageSize) : data;
            done();
            return;
        }
        var payload = { page: self.page, pageSize: self.pageSize, sort: $.map(self.sort, function (s) { return s.field + "-" + s.dir; }).join("~"), filter: "", group: "" };
        if (typeof read.data === "function") { $.extend(payload, read.data()); }
        $.ajax({ url: read.url, type: read.type || "POST", data: payload, dataType: "json" }).done(function (result) {
            // The server's dates come as text; the rows hold them as dates, as the data source's model makes them.
            self.items = $.map((result && result.Data) || result || [], function (item) {
                $.each(item, function (key, value) { if (typeof value === "string" && /^\d{4}-\d\d-\d\dT\d\d:\d\d/.test(value)) { item[key] = kendo.parseDate(value); } });
                return item;
            });
            self.total = (result && result.Total) || self.items.length;
            done();
        });
    };

    function Grid(element, options) {
        DataView.call(this, element, options);
        this.refresh();
    }
    Grid.prototype = Object.create(DataView.prototype);
    Grid.prototype.render = function () {
        var self = this, columns = this.options.columns || [], table = $("<table class='k-grid-table'/>");
        var head = $("<tr/>").appendTo($("<thead/>").appendTo(table));
        $.each(columns, function (i, c) {
            if (c.hidden) { return; }
            // A column's title is markup, as the grid writes it (no encoding).
            var th = (c.title !== undefined ? $("<th/>").html(c.title) : $("<th/>").text(c.field || "")).appendTo(head);
            if (c.field && self.options.sortable !== false) {
                th.css("cursor", "pointer").on("click", function () {
                    var dir = self.sort.length && self.sort[0].field === c.field && self.sort[0].dir === "asc" ? "desc" : "asc";
                    self.sort = [{ field: c.field, dir: dir }];
                    self.refresh();
                });
            }
        });
        var body = $("<tbody/>").appendTo(table);
        $.each(this.items, function (r, item) {
            var tr = $("<tr/>").appendTo(body);
            $.each(columns, function (i, c) {
                if (c.hidden) { return; }
                var td = $("<td/>").appendTo(tr);
                if (c.attributes) { td.attr(c.attributes); }
                if (c.template) { td.html(kendo.template(c.template)(item)); }
                else if (c.field) { var v = kendo.getter(c.field, true)(item); td.text(c.format ? kendo.format(c.format, v) : (v === null || v === undefined ? "" : v)); }
            });
        });
        if (!this.items.length && this.options.noRecords) {
            $("<tr><td colspan='" + columns.length + "'></td></tr>").appendTo(body).find("td").html(this.options.noRecords.template || "");
        }
        this.element.empty().addClass("k-grid").append(table);
        if (this.options.pageable && this.pageSize) { this.renderPager(); }
    };
    Grid.prototype.renderPager = function () {
        var self = this, pages = Math.max(1, Math.ceil(this.total / this.pageSize)), pager = $("<div class='k-pager-wrap'/>");
        for (var p = 1; p <= pages; p++) {
            $("<a href='javascript:' class='k-link'/>").text(p).toggleClass("k-state-selected", p === self.page).data("page", p).appendTo(pager);
        }
        pager.on("click", "a", function () { self.page = $(this).data("page"); self.refresh(); });
        this.element.append(pager);
    };
    Grid.prototype.dataItem = function (row) { return this.items[$(row).closest("tr").index()]; };
    // A column by its index or field; the rows are drawn again without reading.
    Grid.prototype.showHideColumn = function (column, hidden) {
        var columns = this.options.columns || [];
        var c = typeof column === "number" ? columns[column] : $.grep(columns, function (x) { return x === column || x.field === column; })[0];
        if (c && !!c.hidden !== hidden) { c.hidden = hidden; this.render(); }
    };
    Grid.prototype.showColumn = function (column) { this.showHideColumn(column, false); };
    Grid.prototype.hideColumn = function (column) { this.showHideColumn(column, true); };

    function ListView(element, options) {
        DataView.call(this, element, options);
        this.refresh();
    }
    ListView.prototype = Object.create(DataView.prototype);
    ListView.prototype.render = function () {
        var self = this, template = this.options.template || function (item) { return ""; };
        self.element.empty();
        $.each(self.items, function (i, item) { self.element.append(template(item)); });
    };

    function Scheduler(element, options) {
        DataView.call(this, element, options);
        this.refresh();
    }
    Scheduler.prototype = Object.create(DataView.prototype);
    Scheduler.prototype.render = function () {
        var list = $("<ul class='k-scheduler-agenda'/>");
        $.each(this.items, function (i, e) {
            $("<li/>").text(kendo.toString(kendo.parseDate(e.Start), "d") + " - " + kendo.toString(kendo.parseDate(e.End), "d") + " " + (e.Title || e.Description || "")).appendTo(list);
        });
        this.element.empty().addClass("k-scheduler").append(list);
    };
    // The scheduler's data source that pages make for setDataSource.
    kendo.data.SchedulerDataSource = kendo.data.SchedulerDataSource || kendo.data.DataSource;

    function plugin(name, Type) {
        if ($.fn[name]) { return; }
        $.fn[name] = function (options) {
            return this.each(function () { $(this).data(name, new Type(this, options || {})); });
        };
    }
    plugin("kendoGrid", Grid);
    plugin("kendoListView", ListView);
    plugin("kendoScheduler", Scheduler);
    // The editor keeps its text area as it is.
    if (!$.fn.kendoEditor) { $.fn.kendoEditor = function () { return this; }; }
})(jQuery);
