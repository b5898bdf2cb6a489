<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RequestUPIRazorPay.aspx.cs" Inherits="PaymentGateway_RequestUPIRazorPay" %>
<!DOCTYPE html>
<html>
<body>
  <form id="form1" runat="server">
    <input type="hidden" id="hidRespVal" runat="server" />
    <input type="hidden" id="hidPostBack" runat="server" />
    <input type="text" id="responseValues" runat="server" style="display:none" />
    <div id="divTransactionStatus" runat="server">Redirecting to Razorpay...</div>
    <div id="div1" runat="server"></div>
  </form>
  <form id="frmRazorPay" method="post" action="<%: strRazorPayURL %>">
    <input type="hidden" name="key_id" value="<%: strRazorUPIKey %>" />
    <input type="hidden" name="order_id" value="<%: strUPIOrderId %>" />
    <input type="hidden" name="amount" value="<%: iAmount %>" />
    <input type="hidden" name="image" value="<%: strRazorImageURL %>" />
    <input type="hidden" name="prefill[email]" value="<%: strEmail %>" />
    <input type="hidden" name="prefill[contact]" value="<%: strContact %>" />
    <input type="hidden" name="prefill[vpa]" value="<%: strVPAID %>" />
    <input type="hidden" name="callback_url" value="<%: strRPReturnURL %>" />
    <% if (strClientIdKey != "") { %>
    <input type="hidden" name="notes[<%: strClientIdKey %>]" value="<%: strClientIdValue %>" />
    <input type="hidden" name="notes[<%: strProductIdKey %>]" value="<%: strProductIdValue %>" />
    <input type="hidden" name="notes[<%: strBankIFSCKey %>]" value="<%: strBankIFSC %>" />
    <input type="hidden" name="notes[<%: strBankNameKey %>]" value="<%: strBankName %>" />
    <input type="hidden" name="notes[<%: strBankAccNoKey %>]" value="<%: strBankAccNo %>" />
    <% } %>
  </form>
  <script>
    var frm = document.getElementById('frmRazorPay');
    if (document.getElementById('hidPostBack').value == '1' && frm.order_id.value) frm.submit();
  </script>
</body>
</html>
