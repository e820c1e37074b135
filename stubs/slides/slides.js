// Stand-in for the outside slide player of the home page's slides (Module/ShowFlash.ascx), which the
// project does not hold: the build copies it to the site as js/slides.js.
// Reads roll_pic_ary as ShowFlash fills it before this loads: [0] the pictures, [1] their links
// (escaped), [2] their titles. Shows the slides in the element with id roll_pic, one at a time, each
// picture linked to its address with its title under it, the next one every few seconds.
(function () {
    var box = document.getElementById('roll_pic'), i = 0;
    if (!box || !roll_pic_ary[0].length) return;
    box.innerHTML = '<a><img alt="" /></a><div></div>';
    var a = box.firstChild, img = a.firstChild, title = box.lastChild;
    function show() {
        img.src = roll_pic_ary[0][i];
        if (roll_pic_ary[1][i]) a.href = unescape(roll_pic_ary[1][i]); else a.removeAttribute('href');
        title.textContent = roll_pic_ary[2][i];
        i = (i + 1) % roll_pic_ary[0].length;
    }
    show();
    setInterval(show, 4000);
})();
