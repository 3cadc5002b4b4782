<%@ Page Title="Entrar" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Zalnovio.Account.Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Login ID="LoginUser" runat="server" TitleText="Entrar" UserNameLabelText="Usuário:" PasswordLabelText="Senha:"
        RememberMeText="Manter conectado" LoginButtonText="Entrar" FailureText="Usuário ou senha incorretos." />
    <asp:HyperLink runat="server" NavigateUrl="~/Account/Register.aspx" Text="Criar uma conta" />
</asp:Content>
