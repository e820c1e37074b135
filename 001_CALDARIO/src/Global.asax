<%@ Application Codebehind="Global.asax.cs" Inherits="CALDARIO.Global" Language="C#" %>
