<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Error.aspx.cs" Inherits="CALDARIO.Error" %>
<html><head><title>Error</title></head><body></body></html>
