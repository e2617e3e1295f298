// Stand-in for BALKAN OrgChart JS (the organisation chart library the chart page names, sold under a
// commercial licence and served by no free registry): draws the nodes as nested lists from each node's
// id and pid, each with the photo, name and title that the page's nodeBinding names (img_0, field_0,
// field_1) and its tags as classes. Menus, zoom and layout options are taken but not drawn.
(function () {
    window.BALKANGraph = { action: { none: 0, zoom: 1 }, tree: 0, orientation: { top: 0 } };

    window.OrgChart = function (element, options) {
        var nodes = options.nodes || [], binding = options.nodeBinding || {}, ids = {};
        $.each(nodes, function (i, n) { ids[n.id] = true; });
        function field(node, name) { var v = node[binding[name]]; return v === null || v === undefined ? "" : String(v); }
        function level(isChild) {
            var ul = $("<ul class='orgchart-level'/>");
            $.each(nodes, function (i, n) {
                if (!isChild(n)) { return; }
                var li = $("<li class='orgchart-node'/>").addClass((n.tags || []).join(" ")).attr("data-id", n.id).appendTo(ul);
                var photo = field(n, "img_0");
                if (photo) { $("<img class='orgchart-photo'/>").attr("src", /^(data:|https?:|\/)/.test(photo) ? photo : "data:image/jpeg;base64," + photo).appendTo(li); }
                $("<div class='orgchart-name'/>").text(field(n, "field_0")).appendTo(li);
                $("<div class='orgchart-title'/>").text(field(n, "field_1")).appendTo(li);
                var children = level(function (c) { return c.pid === n.id; });
                if (children.children().length) { children.appendTo(li); }
            });
            return ul;
        }
        this.element = element;
        $(element).empty().addClass("orgchart").append(level(function (n) { return n.pid === null || n.pid === undefined || !ids[n.pid]; }));
    };
})();
