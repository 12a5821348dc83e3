var criteria = {
    init: function (form) {
        var row = form.getElementsByTagName("div")[0];
        Array.prototype.forEach.call(row.getElementsByTagName("select"), function (select) {
            var request = new XMLHttpRequest();
            request.open("POST", form.action.replace(/Search$/, select.className));
            request.onload = function () {
                JSON.parse(request.responseText).forEach(function (name) { select.add(new Option(name)); });
            };
            request.send();
        });
        var count = 1;
        form.getElementsByTagName("button")[0].onclick = function () {
            var copy = document.createElement("div");
            copy.innerHTML = row.innerHTML.replace(/query\[0\]/g, "query[" + count++ + "]");
            form.insertBefore(copy, this);
        };
    }
};
