/*
 * Shows and edits six FAQ text blocks, each stored under its own location key. On the first
 * request BindInfo fills each text box from stored content. Each button handler saves only its own
 * block and gives Save a model and a log description. Save writes the content update and an
 * operation-log row inside one transaction scope. A failure is logged and shown to the user as an
 * alert.
 */
using System;
using System.Web;
using System.Web.UI;
using QuasaLia.WACommon.Log;
using QuasaLia.WAModel.Management;

public partial class Page_ProjectFAQ : System.Web.UI.Page
{

    /// <summary>
    /// One page-content accessor per page instance, used both to read the blocks in BindInfo and to
    /// write them in Save.
    /// </summary>
    QuasaLia.WADAL.Management.PageMaintenance pageDAL = new QuasaLia.WADAL.Management.PageMaintenance();
    /// <summary>
    /// Operation-log accessor; it is used only from WriteOperationRecord.
    /// </summary>
    QuasaLia.WADAL.Management.OperationalTransaction otDAL = new QuasaLia.WADAL.Management.OperationalTransaction();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding runs only on the first request because Page_Load runs before the click handlers.
        // Rebinding on postback would overwrite the typed text before the handler reads it.
        if (!IsPostBack)
        {

            BindInfo();
        }
    }

    private void BindInfo()
    {
        // Stored content uses "<br/>" as its line break; it is turned back into CRLF so the
        // multi-line box shows real lines. The click handlers do the reverse, so both mappings
        // must change together.
        txtPROJECT_CREATE_EDIT_BASEINFO_FAQ.Text = pageDAL.GetModel("PROJECT_CREATE_EDIT_BASEINFO_FAQ").Content.Replace("<br/>", "\r\n");
        txtPROJECT_CREATE_EDIT_DESCRIPTION_FAQ.Text = pageDAL.GetModel("PROJECT_CREATE_EDIT_DESCRIPTION_FAQ").Content.Replace("<br/>", "\r\n");
        txtPROJECT_CREATE_EDIT_REWARD_FAQ.Text = pageDAL.GetModel("PROJECT_CREATE_EDIT_REWARD_FAQ").Content.Replace("<br/>", "\r\n");
        txtPROJECT_CREATE_EDIT_EMAIL_FAQ.Text = pageDAL.GetModel("PROJECT_CREATE_EDIT_EMAIL_FAQ").Content.Replace("<br/>", "\r\n");
        txtPROJECT_CREATE_EDIT_FAQ_FAQ.Text = pageDAL.GetModel("PROJECT_CREATE_EDIT_FAQ_FAQ").Content.Replace("<br/>", "\r\n");
        txtPROJECT_CREATE_EDIT_AD_FAQ.Text = pageDAL.GetModel("PROJECT_CREATE_EDIT_AD_FAQ").Content.Replace("<br/>", "\r\n");
    }

    protected void btnBaseInfoFAQ_Click(object sender, EventArgs e)
    {
        PageMaintenance PageModel = new PageMaintenance();
        // Trim runs before the line-break mapping, so trailing newlines leave no trailing tag. For
        // example, "a\r\nb\r\n" becomes "a\r\nb" and then "a<br/>b".
        PageModel.Content = txtPROJECT_CREATE_EDIT_BASEINFO_FAQ.Text.Trim().Replace("\r\n", "<br/>");
        // The location key must match the key BindInfo reads, or the saved text will not reappear
        // on the next load.
        PageModel.LocationName = "PROJECT_CREATE_EDIT_BASEINFO_FAQ";
        PageModel.LastUpdatedBy = System.Web.HttpContext.Current.User.Identity.Name;
        PageModel.LastUpdatedTime = DateTime.Now;
        // The description is only the operation-log text; the content itself travels in the model.
        Save(PageModel, "更新创建项目FAQ:基本信息");

    }

    /// <summary>
    /// 写入操作记录表
    /// </summary>
    private void WriteOperationRecord(string content)
    {
        // CreatedBy and LoginName both come from the current user's identity name. The operation
        // type is stored as the enum member's name.
        OperationalTransaction otModel = new OperationalTransaction();
        otModel.CreatedBy = HttpContext.Current.User.Identity.Name;
        otModel.CreateTime = DateTime.Now;
        otModel.LoginName = HttpContext.Current.User.Identity.Name;
        otModel.OperationDescription = content;
        otModel.OperationResult = "更新";
        otModel.OperationType = OperationType.编辑FAQ.ToString();
        otDAL.Add(otModel);
    }
    /// <summary>
    /// This handler, and the four after it, follow the same steps as btnBaseInfoFAQ_Click, each
    /// with its own text box, key and log description.
    /// </summary>
    protected void btnDescFAQ_Click(object sender, EventArgs e)
    {
        PageMaintenance PageModel = new PageMaintenance();
        PageModel.Content = txtPROJECT_CREATE_EDIT_DESCRIPTION_FAQ.Text.Trim().Replace("\r\n", "<br/>");
        PageModel.LocationName = "PROJECT_CREATE_EDIT_DESCRIPTION_FAQ";
        PageModel.LastUpdatedBy = System.Web.HttpContext.Current.User.Identity.Name;
        PageModel.LastUpdatedTime = DateTime.Now;
        Save(PageModel, "更新创建项目FAQ:描述信息");
    }
    protected void btnRewardFAQ_Click(object sender, EventArgs e)
    {
        PageMaintenance PageModel = new PageMaintenance();
        PageModel.Content = txtPROJECT_CREATE_EDIT_REWARD_FAQ.Text.Trim().Replace("\r\n", "<br/>");
        PageModel.LocationName = "PROJECT_CREATE_EDIT_REWARD_FAQ";
        PageModel.LastUpdatedBy = System.Web.HttpContext.Current.User.Identity.Name;
        PageModel.LastUpdatedTime = DateTime.Now;
        Save(PageModel, "更新创建项目FAQ:奖励信息");
    }
    protected void btnEmailFAQ_Click(object sender, EventArgs e)
    {
        PageMaintenance PageModel = new PageMaintenance();
        PageModel.Content = txtPROJECT_CREATE_EDIT_EMAIL_FAQ.Text.Trim().Replace("\r\n", "<br/>");
        PageModel.LocationName = "PROJECT_CREATE_EDIT_EMAIL_FAQ";
        PageModel.LastUpdatedBy = System.Web.HttpContext.Current.User.Identity.Name;
        PageModel.LastUpdatedTime = DateTime.Now;
        Save(PageModel, "更新创建项目FAQ:邮件信息");
    }
    protected void btnFAQFAQ_Click(object sender, EventArgs e)
    {
        PageMaintenance PageModel = new PageMaintenance();
        PageModel.Content = txtPROJECT_CREATE_EDIT_FAQ_FAQ.Text.Trim().Replace("\r\n", "<br/>");
        PageModel.LocationName = "PROJECT_CREATE_EDIT_FAQ_FAQ";
        PageModel.LastUpdatedBy = System.Web.HttpContext.Current.User.Identity.Name;
        PageModel.LastUpdatedTime = DateTime.Now;
        Save(PageModel, "更新创建项目FAQ:FAQ信息");
    }
    protected void btnADFAQ_Click(object sender, EventArgs e)
    {
        PageMaintenance PageModel = new PageMaintenance();
        PageModel.Content = txtPROJECT_CREATE_EDIT_AD_FAQ.Text.Trim().Replace("\r\n", "<br/>");
        PageModel.LocationName = "PROJECT_CREATE_EDIT_AD_FAQ";
        PageModel.LastUpdatedBy = System.Web.HttpContext.Current.User.Identity.Name;
        PageModel.LastUpdatedTime = DateTime.Now;
        Save(PageModel, "更新创建项目FAQ:AD信息");
    }

    /// <summary>
    /// Save is the only writer here and is shared by all six handlers.
    /// </summary>
    private void Save(PageMaintenance pageModel, string transDesc)
    {
        try
        {
            // The log write happens inside the scope, so it belongs to the same transaction as the
            // content update.
            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
            {
                //更新页面内容
                pageDAL.Update(pageModel);


                //将用户操作日志写进操作记录表
                WriteOperationRecord(transDesc);

                // Complete is reached only if both writes return without an exception. Otherwise
                // the scope is disposed without completion and the transaction is rolled back.
                ts.Complete();
            }
        }
        catch (Exception ex)
        {
            // Failures are logged and reported to the user; the text box keeps the unsaved input.
            Logger.WriteErrorLog(ex);
            // The final true makes the framework wrap the alert in script tags. The script runs
            // when the posted-back page loads.
            ClientScript.RegisterStartupScript(GetType(), "SaveError", "alert('保存失败');", true);
        }
    }
}
