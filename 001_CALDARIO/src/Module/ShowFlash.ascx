<%@ Control Language="C#" Inherits="CALDARIO.Module.ShowFlash" %>
<div id="rollpic"></div>
<script type="text/javascript">var roll_pic_ary = [[], [], []]; <%= ImagesPath %></script>
