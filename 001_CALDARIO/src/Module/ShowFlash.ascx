<%@ Control Language="C#" Inherits="CALDARIO.Module.ShowFlash" %>
<div id="roll_pic"></div>
<script type="text/javascript">var roll_pic_ary = [[], [], []]; <%= ImagesPath %></script>
<script type="text/javascript" src="js/slides.js"></script>
