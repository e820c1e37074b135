// The admin pages' scripts (the master page loads this file): tick every row, confirm a delete
// and post it with the master page's delete token, and the order lists (move an item up or down,
// select all before posting the order).
function SelectAll() {
    var all = document.getElementById('CheckboxAll'), boxes = document.getElementsByName('Checkbox');
    for (var i = 0; i < boxes.length; i++) boxes[i].checked = all.checked;
}
function DelData(url) {
    if (!confirm('确定要删除吗?')) return;
    var f = document.createElement('form'), t = document.createElement('input');
    f.method = 'post';
    f.action = url;
    t.type = 'hidden';
    t.name = 'DeleteToken';
    t.value = document.getElementById('DeleteToken').value;
    f.appendChild(t);
    document.body.appendChild(f);
    f.submit();
}
function MoveItem(list, step) {
    var i = list.selectedIndex, j = i + step;
    if (i < 0 || j < 0 || j >= list.options.length) return;
    var o = list.options[i];
    list.removeChild(o);
    list.insertBefore(o, list.options[j] || null);
}
function selectAll(list) {
    for (var i = 0; i < list.options.length; i++) list.options[i].selected = true;
}
