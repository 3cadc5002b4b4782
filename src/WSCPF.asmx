<%@ WebService Language="C#" CodeBehind="WSCPF.asmx.cs" Class="Zalnovio.WSCPF" %>
