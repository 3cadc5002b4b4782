<%@ WebService Language="C#" CodeBehind="WSnome.asmx.cs" Class="Zalnovio.WSnome" %>
