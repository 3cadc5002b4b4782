<%@ Page Title="Consulta" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" CodeBehind="Consulta.aspx.cs" Inherits="Zalnovio.Consulta" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h2>Consulta</h2>
    Nome ou CPF: <asp:TextBox ID="txtpesquisar" runat="server" />
    <asp:Button ID="btnpesq" runat="server" Text="Pesquisar" OnClick="btnpesq_Click" />
    <asp:Label ID="lblmsg" runat="server" />
    <asp:Panel ID="Panelpesq" runat="server" Visible="false">
        <asp:GridView ID="GridDados" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="CPF" HeaderText="CPF" />
                <asp:BoundField DataField="NOME" HeaderText="NOME" />
                <asp:BoundField DataField="TAMANHO" HeaderText="TAMANHO" />
                <asp:BoundField DataField="PADRINHO" HeaderText="PADRINHO" />
                <asp:BoundField DataField="ENTREGA" HeaderText="ENTREGA" />
                <asp:BoundField DataField="USUÁRIO" HeaderText="USUÁRIO" />
                <asp:BoundField DataField="CELULAR" HeaderText="CELULAR" />
            </Columns>
        </asp:GridView>
    </asp:Panel>
</asp:Content>
