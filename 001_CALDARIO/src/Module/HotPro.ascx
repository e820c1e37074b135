<%@ Control Language="C#" Inherits="CALDARIO.Module.HotPro" %>
