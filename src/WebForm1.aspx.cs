/*
 * Lets a user view, add and save ad entries kept in an Ad.xml file beside the page. The file is
 * read into a static DataSet on a first-time request that finds it null or without tables, so all
 * requests share one copy. LoadAd binds the grid to that copy, new rows go into its first table,
 * and Save writes the whole DataSet back over the file.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WebAdManger0
{
	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Info;
		protected System.Web.UI.WebControls.DataGrid DgrdAd;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.TextBox txtNavigateUrl;
		protected System.Web.UI.WebControls.TextBox txtImageUrl;
		protected System.Web.UI.WebControls.TextBox txtAlternateText;
		protected System.Web.UI.WebControls.TextBox txtKeyword;
		protected System.Web.UI.WebControls.TextBox txtImpressions;
		protected System.Web.UI.WebControls.Button btnNewAd;
		protected System.Web.UI.WebControls.Button btnSave;
		protected System.Web.UI.WebControls.AdRotator WebAdRotator;
		/// <summary>
		/// Static, so it outlives each request and is shared by every user; added rows stay only in
		/// memory until Save writes them out.
		/// </summary>
		static DataSet WebAd;

		private void Page_Load(object sender, System.EventArgs e)
		{
			//在此处放置用户代码以初始化页面
			if(!Page.IsPostBack && (WebAd==null || WebAd.Tables.Count==0))
			{
				WebAd=new DataSet();
				try
				{
					//注意这里需要引用命名空间System
					WebAd.ReadXml(Page.MapPath("")+"\\Ad.xml");
				}
				catch(Exception)
				{
					// A DataSet left with no tables is reloaded on the next first-time request.
					Info.Text="数据初始化失败";
				}
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.DgrdAd.CancelCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgrdAd_CancelCommand);
			this.DgrdAd.EditCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DgrdAd_EditCommand);
			this.DgrdAd.Load += new System.EventHandler(this.DgrdAd_Load);
			this.DgrdAd.SelectedIndexChanged += new System.EventHandler(this.DgrdAd_SelectedIndexChanged);
			this.btnNewAd.Click += new System.EventHandler(this.btnNewAd_Click);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion
		//加载数据
		private void LoadAd()
		{
			this.DgrdAd.DataSource=WebAd;

			try
			{
				this.DgrdAd.DataBind();
			}
			catch(Exception)
			{
				Info.Text="数据初始化失败";
			}
		}

		private void DgrdAd_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void DgrdAd_Load(object sender, System.EventArgs e)
		{
			// The grid is bound here only on the first request; on postbacks it comes from view
			// state until an action calls LoadAd.
			if(!Page.IsPostBack)
				LoadAd();		
		}

		private void btnNewAd_Click(object sender, System.EventArgs e)
		{
			// Guards against a failed load, where there is no table to add a row to.
			if(WebAd.Tables.Count==0)
			{
				Info.Text="数据初始化失败";
				return;
			}
			DataRow dr=WebAd.Tables[0].NewRow();
			if(txtImpressions.Text.Trim() !="")
			{
				try
				{
					// The parsed value is discarded: the text must fit a 16-bit integer, so
					// "40000" or "5x" is rejected, while an empty box skips the check.
					Convert.ToInt16(txtImpressions.Text);
				}
				catch(Exception)
				{
					Info.Text="频率请输入整数";
					return;
				}
			}
			dr["AlternateText"] =txtAlternateText.Text ;
			dr["ImageUrl"] =txtImageUrl.Text ;
			dr["Impressions"] =txtImpressions.Text ;
			dr["Keyword"] =txtKeyword.Text ;
			dr["NavigateUrl"] =txtNavigateUrl.Text ;
			WebAd.Tables[0].Rows.Add(dr);
			LoadAd();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Overwrites Ad.xml with the shared DataSet, including rows any user has added since
			// it was loaded.
			WebAd.WriteXml(Page.MapPath("")+"\\Ad.xml");
		}

		private void DgrdAd_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			DataGrid dg=(DataGrid)source;
			// While a row is being edited, column 2 is shown and column 3, which holds the edit
			// button, is hidden; Cancel reverses both.
			dg.Columns[2].Visible=true;
			dg.EditItemIndex=e.Item.ItemIndex;     //取当前的index
			dg.Columns[3].Visible=false;    //"修改"按钮不可见
			LoadAd();
		}

		private void DgrdAd_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//将此列表重新连接到数据源，取消编辑,退到先前状态  
			DataGrid dg=(DataGrid)source;
			dg.Columns[2].Visible=false;
			dg.EditItemIndex=-1;
			dg.Columns[3].Visible=true;
			LoadAd();
		}
	}
}
