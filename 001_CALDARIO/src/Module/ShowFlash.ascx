<%@ Control Language="C#" Inherits="CALDARIO.Module.ShowFlash" %>
<script type="text/javascript">var roll_pic_ary = [[], [], []]; <%= ImagesPath %></script>
