/*
 * Prepares a Razorpay UPI payment page from a pipe-separated request passed in the "QS" query
 * string. On every load it replaces the configured Razorpay key and secret with the values held in
 * session. On first load only, it decodes and splits the request and maps fixed positions to
 * public fields, so the page markup can reach them. It then stores the raw request in a hidden
 * field and in session, and records it through a stored procedure. Postbacks only flag the hidden
 * postback field, and any failure is logged and swallowed.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using Microsoft.Practices.EnterpriseLibrary.Data;
using FT;
using FT.GenericBL;

public partial class PaymentGateway_RequestUPIRazorPay : System.Web.UI.Page
{
    #region Global Variables
    #region [ GLOBAL VAR ]

    //Page Level Variables
    string strQuery = string.Empty;
    /// <summary>
    /// These config values are only defaults. Page_Load overwrites both the key and the secret with
    /// session values on every request.
    /// </summary>
    public string strRazorUPIKey
        = PGConfigManager.PG_UPIRAZORPAY_KEY;
    public string strRazorUPISecret
        = PGConfigManager.PG_UPIRAZORPAY_SECRET;
    public string strRazorImageURL
        = PGConfigManager.PG_UPIRAZORPAY_LOGO_URL;
    public string strUPIOrderId = string.Empty;
    public string strEmail = string.Empty;
    public string strContact = string.Empty;
    public string strVPAID = string.Empty;
    public String strRazorPayURL = string.Empty;
    public string strRPReturnURL = string.Empty;
    public string strBankCode = string.Empty;
    /// <summary>
    /// Holds the amount in paisa, which is rupees times 100. It is set on first load only and stays
    /// 0 on postback.
    /// </summary>
    public long iAmount;
    public string strClientIdKey = string.Empty;
    public string strClientIdValue = string.Empty;
    public string strBankId = string.Empty;
    public string strMode = string.Empty;
    public string strProductId = string.Empty;
    public string strProductIdKey = string.Empty;
    public string strProductIdValue = string.Empty;
    public string strBankIFSC = string.Empty;
    public string strBankName = string.Empty;
    public string strBankAccNo = string.Empty;
    public string strBankIFSCKey = string.Empty;
    public string strBankNameKey = string.Empty;
    public string strBankAccNoKey = string.Empty;

    /// <summary>
    /// Holds the split request. The indices read below need at least 19 entries, or 22 when the
    /// client-id switch is ON.
    /// </summary>
    string[] strRequestArray;

    #endregion
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        #region [ CODE ]

        try
        {
            // Convert.ToString turns a missing session entry into an empty string, not null.
            strRazorUPIKey = Convert.ToString(Session["strRazorPayMemberLoginId"]);
            strRazorUPISecret = Convert.ToString(Session["strRazorPayMemberPassword"]);
            LogWriter.WriteLog("RequestUPIRazorPay.aspx", "Page_Load ", "Razorpay Key in Session: " + Convert.ToString(Session["strRazorPayMemberLoginId"]) + " ", "PG");

            if (!this.Page.IsPostBack)
            {
                // Set to "1" on the first render and to "0" on a postback, so the client side can
                // tell the two apart.
                hidPostBack.Value = "1";

                strQuery = System.Web.HttpUtility.UrlDecode(Convert.ToString(Request.QueryString["QS"]));
                LogWriter.WriteLog("RequestUPIRazorPay.aspx", "Page_Load", "RazorPay Requset Query: " + strQuery + " ", "PG");

                strRequestArray = strQuery.Split('|');   //Pipe separated string

                strUPIOrderId = strRequestArray[15];
                // For example, "250.75" becomes 25075.0 and then the long 25075. A non-numeric
                // value throws and ends in the catch below.
                iAmount = (long)Math.Round(Convert.ToDouble(strRequestArray[3]) * 100);  //Razorpay amount should be in paisa.
                strVPAID = strRequestArray[2];
                strEmail = strRequestArray[13];
                strContact = strRequestArray[14];
                strRazorPayURL = strRequestArray[7];
                strRPReturnURL = strRequestArray[9];
                strBankCode = strRequestArray[16];
                strBankId = strRequestArray[6].Trim();
                strMode = strRequestArray[17];
                strProductId = strRequestArray[18];

                // For example, with order id ORD1 and return URL X, this gives X?order_id=ORD1.
                strRPReturnURL = strRPReturnURL + "?order_id=" + strUPIOrderId;

                LogWriter.WriteLog("RequestUPIRazorPay.aspx", "Page_Load ", "Razorpay Key in Session: " + strRazorUPIKey + " ", "PG");

                // Labels and bank details are filled only when the switch equals "ON" exactly.
                // Otherwise they stay empty strings.
                if (PGConfigManager.PG_CLIENT_ID_PARAM_ALLOWED == "ON")
                {
                    strClientIdKey = "Client Id";
                    strClientIdValue = strRequestArray[11];

                    strProductIdKey = "Product";
                    strProductIdValue = strRequestArray[21];

                    strBankIFSCKey = "IFSC Code";
                    strBankNameKey = "Bank Name";
                    strBankAccNoKey = "Bank Account Number";

                    strBankIFSC = strRequestArray[19];
                    strBankName = strRequestArray[20];
                    strBankAccNo = strRequestArray[4];
                }


                // The undecoded-order raw request is kept both in this field and in session as
                // ResponseString for later steps.
                responseValues.Value = strQuery;

                Session["ResponseString"] = strQuery;

                LogWriter.WriteLog("RequestUPIRazorPay.aspx", "Page_Load_FinalRequest: ", "Bank: " + strBankId + " Order Id: " + strUPIOrderId + " Query: " + strQuery + " ", "PG");

                Database DB = DatabaseFactory.CreateDatabase(GenericConfigManager.PG_CONN_STRING, true);
                // Passes order id, raw query, first request field, bank id and product id as
                // positional stored-procedure parameters.
                DB.ExecuteNonQuery("stp_PGInsertRazorpayRequest", strUPIOrderId, strQuery, strRequestArray[0], strBankId, strProductId);
            }
            else
            {
                hidPostBack.Value = "0";
            }
        }

        catch (Exception e1)
        {
            // A short array or a failed database call is only logged. Fields assigned before the
            // failure keep their values.
            LogWriter.WriteLog("RequestUPIRazorPay.aspx", "Page_Load", e1.ToString(), "PG");
        }
        #endregion
    }
}
