<%@ Page Title="Entrega" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" CodeBehind="pesquisar.aspx.cs" Inherits="Zalnovio.pesquisar" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Entrega</h2>
    <asp:CheckBox ID="cckcpf" runat="server" Text="Pesquisar pelo CPF" AutoPostBack="true" OnCheckedChanged="cckcpf_CheckedChanged" /><br />
    <asp:TextBox ID="txtnome" runat="server" placeholder="Nome" />
    <ajaxToolkit:AutoCompleteExtender ID="txtnome_AutoCompleteExtender" runat="server" TargetControlID="txtnome" ServicePath="WSnome.asmx" ServiceMethod="Retornanome" />
    <asp:TextBox ID="txtcpf" runat="server" placeholder="CPF" Visible="false" />
    <ajaxToolkit:AutoCompleteExtender ID="txtcpf_AutoCompleteExtender" runat="server" TargetControlID="txtcpf" ServicePath="WSCPF.asmx" ServiceMethod="Retornacpf" />
    <ajaxToolkit:FilteredTextBoxExtender ID="txtcpf_FilteredTextBoxExtender" runat="server" TargetControlID="txtcpf" FilterType="Numbers" />
    <asp:Button ID="Button1" runat="server" Text="Pesquisar" OnClick="Button1_Click" />
    <asp:Label ID="lblmsg" runat="server" EnableViewState="false" />
</asp:Content>
