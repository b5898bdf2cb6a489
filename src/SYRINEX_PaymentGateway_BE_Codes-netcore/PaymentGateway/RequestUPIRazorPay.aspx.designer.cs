public partial class PaymentGateway_RequestUPIRazorPay
{
    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidRespVal;

    protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidPostBack;

    protected global::System.Web.UI.HtmlControls.HtmlInputText responseValues;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divTransactionStatus;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
}
