<%@ Page Language="C#" Inherits="CALDARIO.CheckCode" %>
