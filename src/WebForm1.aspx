<%@ Page Language="C#" AutoEventWireup="false" Inherits="WebAdManger0.WebForm1" %>
<html>
<head><title>广告管理</title></head>
<body>
	<form id="Form1" runat="server">
		<asp:AdRotator id="WebAdRotator" runat="server" AdvertisementFile="Ad.xml" />
		<asp:Label id="Info" runat="server" />
		<asp:DataGrid id="DgrdAd" runat="server" AutoGenerateColumns="False">
			<Columns>
				<asp:BoundColumn DataField="AlternateText" HeaderText="说明" />
				<asp:BoundColumn DataField="Impressions" HeaderText="频率" />
				<asp:ButtonColumn CommandName="Cancel" Text="取消" Visible="False" />
				<asp:ButtonColumn CommandName="Edit" Text="修改" />
			</Columns>
		</asp:DataGrid>
		<asp:Panel id="Panel1" runat="server">
			图片 <asp:TextBox id="txtImageUrl" runat="server" /><br>
			链接 <asp:TextBox id="txtNavigateUrl" runat="server" /><br>
			说明 <asp:TextBox id="txtAlternateText" runat="server" /><br>
			关键字 <asp:TextBox id="txtKeyword" runat="server" /><br>
			频率 <asp:TextBox id="txtImpressions" runat="server" /><br>
			<asp:Button id="btnNewAd" runat="server" Text="新增" />
			<asp:Button id="btnSave" runat="server" Text="保存" />
		</asp:Panel>
	</form>
</body>
</html>
