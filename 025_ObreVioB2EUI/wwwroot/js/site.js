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

    // Opens a page in a pop-up window (kendo-ui-core's window); the page is loaded from url.
    window.HRPopup = {
        Show: function (name, url, title, width, height) {
            var host = $("<div/>").appendTo("body");
            host.kendoWindow({
                title: title || "", width: width || 600, modal: true, content: url,
                close: function () { setTimeout(function () { host.data("kendoWindow").destroy(); host.remove(); }); }
            }).data("kendoWindow").center().open();
            window.HRPopup.Current = host.data("kendoWindow");
        },
        Close: function () { if (window.HRPopup.Current) { window.HRPopup.Current.close(); } }
    };
    window.closeWindow = function () { window.HRPopup.Close(); };

    // Shows and hides page parts by selector.
    window.show = function (selector) { $(selector).show(); };
    window.hide = function (selector) { $(selector).hide(); };

    // The data a grid's read sends besides paging: its filter text (the plain grid has no filter row).
    window.mapFilter = function (gridName) { return function () { return { filter: "" }; }; };

    // Loads a page part from url into a container, with the loading veil meanwhile.
    window.loadWithProgress = function (container, url) {
        showLoading();
        $(container).load(url, function () { hideLoading(); });
    };

    // Tab badges: a tab's notices count as read once it is opened; the badge is cleared.
    window.markAsReadByTab = function (tabSelector) { $(tabSelector).find(".badge").text(""); };

    // The page's notice box (kendo-ui-core's notification): notification.show({ message: ... }, "success").
    $(function () {
        window.notification = $("<span/>").appendTo("body").kendoNotification().data("kendoNotification");
    });
})(jQuery);
