// The page helpers that the B2E views call from their scripts (loading veil, form error text, pop-up
// window), in their plainest working form.
(function ($) {
    window.showLoading = function () { $("body").addClass("loading"); };
    window.hideLoading = function () { $("body").removeClass("loading"); };

    // Shows or clears the error area of a form.
    window.customValidatorHandler = function (isError, selector) {
        var area = $(selector);
        if (!isError) { area.empty().hide(); } else { area.show(); }
    };

    // Writes a message into an error area, one line for each line of the message.
    window.appendMultiLineErrorMessage = function (selector, message) {
        var area = $(selector).empty().show();
        $.each(String(message || "").split("\n"), function (i, line) { $("<div/>").text(line).appendTo(area); });
    };

    // Clears a combo box whose typed text matches no item.
    window.resetCombobox = function (e) {
        if (e && e.sender && e.sender.selectedIndex === -1 && e.sender.value() && e.sender.dataItem() === undefined) { e.sender.value(""); }
    };

    // Opens a page in a pop-up: Bootstrap's modal, which the pop-up pages are written for (their
    // modal-dialog markup, data-dismiss="modal" buttons, the hidden.bs.modal event of #HrModal); the page
    // is loaded from url. A page without its own modal-dialog gets one, with the title. A pop-up opened
    // from a pop-up stands over it; Close closes the topmost.
    var popups = [];
    window.HRPopup = {
        Show: function (name, url, title, width, height) {
            var modal = $("<div class='modal' tabindex='-1' role='dialog'/>").attr("id", popups.length ? "HrModal" + (popups.length + 1) : "HrModal").appendTo("body");
            popups.push(modal);
            modal.one("hidden.bs.modal", function () {
                popups.splice(popups.indexOf(modal), 1);
                setTimeout(function () { modal.remove(); });
            });
            $.get(url).done(function (html) {
                modal.html(html);
                if (!modal.children(".modal-dialog").length) {
                    modal.wrapInner("<div class='modal-dialog' role='document'><div class='modal-content'><div class='modal-body'></div></div></div>");
                    modal.find(".modal-content").prepend("<div class='modal-header'><h5 class='modal-title'></h5><button type='button' class='close' data-dismiss='modal'>&times;</button></div>");
                }
                modal.children(".modal-dialog").css("max-width", (width || 600) + "px");
                if (title) { modal.find(".modal-title").first().text(title); }
                // Focus stays free: some pop-ups move their menus (the team filter) out of the dialog.
                modal.modal({ focus: false });
            }).fail(function () {
                popups.splice(popups.indexOf(modal), 1);
                modal.remove();
            });
        },
        Close: function () { if (popups.length) { popups[popups.length - 1].modal("hide"); } }
    };
    window.closeWindow = function () { window.HRPopup.Close(); };

    // Checks a form with its kendo validator (fields marked data-validate="false" are left out by it).
    function formValidator(formId) {
        var form = $("#" + formId);
        return form.data("kendoValidator") || form.kendoValidator().data("kendoValidator");
    }
    window.isFormValid = function (formId) { return formValidator(formId).validate(); };

    // Checks one field (by name) of a form with the form's kendo validator, which shows its message.
    window.isInputValid = function (formId, fieldName) {
        return formValidator(formId).validateInput($("#" + formId).find("[name='" + fieldName + "']"));
    };

    // The leave forms' durations: the minutes from begin to end (10:00 to 12:15 is 135), and a number
    // rounded up to the given decimals (1.231 to 1.24; 1.1 stays 1.1: the float error of 1.1 * 100 is
    // dropped first).
    window.getDateDiff = function (end, begin) { return Math.round((end - begin) / 60000); };
    window.roundUp = function (value, decimals) {
        var factor = Math.pow(10, decimals);
        return Math.ceil(+(value * factor).toFixed(8)) / factor;
    };

    // A combo box's data bound handler for a fault of Internet Explorer's: other browsers need nothing.
    window.cbHandleIEBug = function (e) { };

    // Fills a kendo list widget with the items that url answers for the parameters, then goes on.
    function setKendoComponentDataSourceWithAjax(component, url, parameters, then) {
        $.ajax({ url: url, data: parameters || {}, dataType: "json", cache: false }).done(function (items) {
            component.setDataSource(new kendo.data.DataSource({ data: items || [] }));
            then();
        });
    }
    window.setKendoComponentDataSourceWithAjaxAndSetValue = function (component, url, parameters, value) {
        setKendoComponentDataSourceWithAjax(component, url, parameters, function () { component.value(value); });
    };
    window.setKendoComponentDataSourceWithAjaxAndTriggerChangeEvent = function (component, url, parameters) {
        setKendoComponentDataSourceWithAjax(component, url, parameters, function () { component.trigger("change"); });
    };
    window.setKendoComponentDataSourceWithAjaxAndTriggerChangeEventWithValue = function (component, url, parameters, value) {
        setKendoComponentDataSourceWithAjax(component, url, parameters, function () { component.value(value); component.trigger("change"); });
    };

    // Shows the elements (cards) that meet every criterion and hides the others. A criterion is
    // { propertyName, type: "contains" (any case) or "equals", matchValue }; the part of an element that a
    // property names is found with the selector that the dictionary gives for it.
    window.filterElements = function (elementSelector, propertySelectors, criterias) {
        $(elementSelector).each(function () {
            var element = $(this);
            var met = $.grep(criterias || [], function (c) {
                var text = $.trim(element.find(propertySelectors[c.propertyName]).text());
                var value = c.matchValue === null || c.matchValue === undefined ? "" : String(c.matchValue);
                return c.type === "equals" ? text === value : text.toLocaleLowerCase().indexOf(value.toLocaleLowerCase()) >= 0;
            });
            element.toggle(met.length === (criterias || []).length);
        });
    };

    // Lets a text box (a selector or element) take only a positive number (decimal point or comma) up to
    // max; any other input is undone.
    window.setPositiveDoubleWithMaxValueInputFilter = function (textbox, max) {
        $(textbox).each(function () {
            var box = this, last = box.value;
            $(box).on("input", function () {
                var value = box.value.replace(",", ".");
                if (value === "" || (/^\d*\.?\d*$/.test(value) && !(parseFloat(value) > max))) last = box.value;
                else box.value = last;
            });
        });
    };

    // Shows and hides page parts by selector.
    window.show = function (selector) { $(selector).show(); };
    window.hide = function (selector) { $(selector).hide(); };

    // The data a grid's read sends besides its paging, sorting and filter (which kendo.aspnetmvc sends): none.
    window.mapFilter = function (gridName) { return function () { return { filter: "" }; }; };

    // Loads a page part from url into a container, with kendo's progress over it meanwhile (not the
    // showLoading of the page, which a page may write for its own tab strip's events).
    window.loadWithProgress = function (container, url) {
        kendo.ui.progress($(container), true);
        $(container).load(url, function () { kendo.ui.progress($(container), false); });
    };

    // Hides the open tooltips (Bootstrap's) before a row action loads its form.
    window.hideAllTooltips = function () { $('[data-toggle="tooltip"]').tooltip("hide"); };

    // Reads the page's leave summary grid again (the leave form calls it after a save); none, nothing.
    window.refreshGrid = function () {
        var grid = $("#MyEarnedLeaveSummaryGrid").data("kendoGrid");
        if (grid) { grid.dataSource.read(); }
    };

    // A grid whose list was empty: its no-data content goes and the grid shows (after a new record).
    window.deleteNoDataContentForGridAndShowGrid = function (noDataId, gridName) {
        $("#" + noDataId).remove();
        $("#" + gridName).show();
    };

    // A grid column's filter (its filterable UI) as a drop-down list of the items (Value, Text) that
    // dataSourceUrl answers; the chosen Value is the filter's value.
    window.initCustomGridColumnFilterDropDownList = function (element, dataSourceUrl, optionLabel) {
        element.kendoDropDownList({
            dataTextField: "Text", dataValueField: "Value", valuePrimitive: true, optionLabel: optionLabel,
            dataSource: { transport: { read: { url: dataSourceUrl, dataType: "json" } } }
        });
    };

    // A combo box whose item is chosen from its list only: its text can't be typed (a form without
    // that combo box, as the certificate target's has no subcondition, passes none).
    window.makeComponentInputReadOnly = function (widget) { if (widget) { widget.input.attr("readonly", true); } };

    window.scrollWindowToTop = function () { window.scrollTo(0, 0); };

    // An employee's summary (photo, communication, education, duties) in a pop-up.
    window.showEmployeeSummaryWindow = function (employeeId) {
        window.HRPopup.Show("EmployeeSummary", "/Employee/EmployeeSummaryDisplay?employeeId=" + employeeId, "", 600);
    };

    // A tab with unread notifications marks them read once it is opened: the types of its module and tab.
    window.markAsReadByTab = function (module, tabId) { $.post("/Notification/MarkAsReadByTab", { module: module, tabId: tabId }); };

    // A notification's row: marks it read, then goes to its address.
    window.markAsReadAndRedirect = function (id, redirectUrl) {
        $.post("/Notification/MarkAsRead", { id: id }).done(function () { window.location = redirectUrl; });
    };

    // The chart page's template of an assistant's node (its tag "assistant"), as the chart library's "ula".
    if (window.OrgChart) { OrgChart.templates.ulassistant = $.extend({}, OrgChart.templates.ula); }

    // The page's notice box (Kendo's notification): notification.show({ message: ... }, "success"), "error" or
    // "warning" shows the message; a plain text (Kendo's content) shows as it is.
    $(function () {
        window.notification = $("<span/>").appendTo("body").kendoNotification({ templates: $.map(["success", "error", "warning"],
            function (type) { return { type: type, template: "#= data.message || data.content #" }; }) }).data("kendoNotification");
    });

    // The evaluation forms' score boxes, on keypress or keyup: a score takes digits only (with dec, one
    // decimal point or comma too) and goes no higher than max. A key that breaks that is refused on
    // keypress; on keyup, where it is already in, the box goes back to the last score it kept. The
    // evaluation form's target group score box passes dec by that name: its score may have decimals.
    window.dec = true;
    window.numbersOnly = function (box, e, max, dec) {
        var value = e.type === "keypress" ? box.value.slice(0, box.selectionStart) + e.key + box.value.slice(box.selectionEnd) : box.value;
        var kept = (dec ? /^\d*[.,]?\d*$/ : /^\d*$/).test(value) && !(parseFloat(value.replace(",", ".")) > max);
        if (kept) { $(box).data("score", value); } else if (e.type !== "keypress") { box.value = $(box).data("score") ?? box.defaultValue; }
        return kept;
    };
})(jQuery);
