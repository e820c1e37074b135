<%@ Control Language="C#" Inherits="CALDARIO.en.Module.HotPro" %>
