<%@ Page Title="Criar conta" Language="C#" MasterPageFile="~/SiteMaster.master" AutoEventWireup="true" CodeBehind="Register.aspx.cs" Inherits="Zalnovio.Account.Register" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:CreateUserWizard ID="RegisterUser" runat="server" OnCreatedUser="RegisterUser_CreatedUser"
        UserNameLabelText="Usuário:" PasswordLabelText="Senha:" ConfirmPasswordLabelText="Confirme a senha:" EmailLabelText="E-mail:"
        QuestionLabelText="Pergunta de segurança:" AnswerLabelText="Resposta:" CreateUserButtonText="Criar conta">
        <WizardSteps>
            <asp:CreateUserWizardStep ID="RegisterUserWizardStep" runat="server" Title="Criar conta" />
            <asp:CompleteWizardStep runat="server" Title="Conta criada" />
        </WizardSteps>
    </asp:CreateUserWizard>
</asp:Content>
