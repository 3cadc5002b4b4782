<%@ Page Title="Sobre" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" CodeBehind="About.aspx.cs" Inherits="Zalnovio.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sobre</h2>
    <p>Balcão de entrega dos kits aos inscritos.</p>
</asp:Content>
