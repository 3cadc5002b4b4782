<%@ Page Title="Início" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Zalnovio._Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Entrega de kits</h2>
    <p>Encontre o inscrito pelo nome ou CPF e registre a entrega do kit.</p>
</asp:Content>
