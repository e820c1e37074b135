// Stand-in for the outside JavaScript tree-menu script the admin tree pages were written for, which
// the project does not hold: the build copies it to the site as Admin/js/tree.js.
// The class trees the tree pages write as gFld/gLnk/insFld/insDoc calls and initializeDocument():
// a nested list. Opened from an editor (tree page ?id=hidden field&name=text box), a click on a class
// puts its ID and name into those fields of the editor and closes the tree.
function gFld(target, name, url, id) { return { name: name, id: id, kids: [] }; }
var gLnk = gFld;
function insFld(parent, node) { parent.kids.push(node); return node; }
var insDoc = insFld;
function pickClass(node) {
    var q = {}, p = location.search.substring(1).split('&');
    for (var i = 0; i < p.length; i++) q[p[i].split('=')[0]] = decodeURIComponent(p[i].split('=')[1] || '');
    if (!window.opener || !q.id) return;
    opener.document.getElementById(q.id).value = node.id;
    opener.document.getElementById(q.name).value = node.name;
    window.close();
}
function drawNode(node, ul) {
    var li = document.createElement('li'), a = document.createElement('a');
    a.href = '#';
    a.appendChild(document.createTextNode(node.name));
    a.onclick = function () { pickClass(node); return false; };
    li.appendChild(a);
    ul.appendChild(li);
    if (node.kids.length == 0) return;
    var sub = document.createElement('ul');
    li.appendChild(sub);
    for (var i = 0; i < node.kids.length; i++) drawNode(node.kids[i], sub);
}
function initializeDocument() {
    var ul = document.createElement('ul');
    document.body.appendChild(ul);
    drawNode(treeRoot, ul);
}
