// Stand-in for the outside pop-up window script the admin editors' upload buttons and Admin/UploadPic.aspx
// were written for, which the project does not hold: the build copies it to the site as Admin/js/popup.js
// and the admin master page loads it.
// showPopWin(url, width, height, returnFunc) shows the page in a framed box over the page;
// hidePopWin(callReturnFunc) closes it and, when asked, hands the frame's returnVal to returnFunc.
var popWin = null, popReturnFunc = null;
function showPopWin(url, width, height, returnFunc) {
    hidePopWin(false);
    var bar = document.createElement('div'), close = document.createElement('a'), frame = document.createElement('iframe');
    popWin = document.createElement('div');
    popWin.style.cssText = 'position:fixed;left:50%;top:50%;z-index:1000;background:#fff;border:1px solid #666;width:' + width
        + 'px;margin-left:' + (-width / 2) + 'px;margin-top:' + (-height / 2) + 'px';
    bar.style.textAlign = 'right';
    close.href = '#';
    close.appendChild(document.createTextNode('关闭'));
    close.onclick = function () { hidePopWin(false); return false; };
    bar.appendChild(close);
    frame.src = url;
    frame.style.cssText = 'border:0;width:100%;height:' + height + 'px';
    popWin.appendChild(bar);
    popWin.appendChild(frame);
    document.body.appendChild(popWin);
    popReturnFunc = returnFunc;
}
function hidePopWin(callReturnFunc) {
    if (!popWin) return;
    var val = popWin.getElementsByTagName('iframe')[0].contentWindow.returnVal, f = popReturnFunc;
    document.body.removeChild(popWin);
    popWin = popReturnFunc = null;
    if (callReturnFunc && f) f(val);
}
