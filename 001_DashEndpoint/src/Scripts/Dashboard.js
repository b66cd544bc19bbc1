// The dashboard's few lines of script: widgets fetch their numbers from Dashboard.asmx (HttpPost,
// XML answers) and show them as plain text; the library's buttons add or remove a widget.
var DashProject = 'Help Desk';

function dashPost(method, args, done) {
    var xhr = new XMLHttpRequest();
    xhr.open('POST', 'Dashboard.asmx/' + method);
    xhr.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
    xhr.onload = function () { done(xhr.status == 200 ? xhr.responseXML : null); };
    xhr.send(new URLSearchParams(args).toString());
}

function dashShow(widgetID, method, args, format) {
    args.Provider = 'Census';
    dashPost(method, args, function (xml) {
        document.querySelector('#widget' + widgetID + ' .widgetData').textContent = xml ? format(xml.documentElement) : 'No data';
    });
}

function dashGroups(element) {
    return Array.prototype.map.call(element.getElementsByTagName('Group'), function (group) {
        return group.getAttribute('Name') + ': ' + group.getAttribute('Count');
    }).join(', ');
}

function libClick(button) {
    var id = button.id.replace('ControlWidget', ''), status = button.getAttribute('data-status');
    if (status == 'Required') return;
    dashPost('UpdateWidgets', { AddWidgetIDs: status == 'Add' ? id : '', RemoveWidgetIDs: status == 'Remove' ? id : '' }, function () { location.reload(); });
}
