<%@ Page Title="Entrega do kit" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" CodeBehind="ent.aspx.cs" Inherits="Zalnovio.ent" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Entrega do kit</h2>
    <p>
        Nome: <asp:Label ID="lblnome" runat="server" /><br />
        CPF: <asp:Label ID="lblcpf" runat="server" /><br />
        Padrinho: <asp:Label ID="lblpadrinho" runat="server" /><br />
        Tamanho: <asp:Label ID="lbltamanho" runat="server" />
    </p>
    <p>
        Celular: <asp:TextBox ID="txtfone" runat="server" />
        <ajaxToolkit:FilteredTextBoxExtender ID="txtfone_FilteredTextBoxExtender" runat="server" TargetControlID="txtfone" FilterType="Numbers" /><br />
        E-mail: <asp:TextBox ID="txtemail" runat="server" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtemail" ErrorMessage="E-mail inválido." ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
    </p>
    <asp:Button ID="btnentregar" runat="server" Text="Entregar" OnClick="btnentregar_Click1" />
    <asp:Button ID="btncancelar" runat="server" Text="Cancelar" OnClick="btncancelar_Click1" CausesValidation="false" />
</asp:Content>
