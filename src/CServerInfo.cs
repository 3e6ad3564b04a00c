using System.Windows.Forms;
using System.Xml.Serialization;

namespace UrlMailReciever
{
	public class CServerInfo
	{
		public string zServerName;
		public int iPortNo;
		public string zUserName;
		public string zPassword;
		public bool bNotShowLicenceAgreement;
		public bool bShowStatusBar;
		public float fWaitTime;
		public float fLoopTime;
		public bool bHiSpeed;
		
		public bool bFLG;

		/// <summary>
		/// Port 110 is also what the Mail dialog uses for an empty or zero port. The string fields
		/// start as "" rather than null.
		/// </summary>
		public CServerInfo()
		{
			this.iPortNo = 110;
			this.bNotShowLicenceAgreement = false;
			this.bShowStatusBar = true;
			this.fWaitTime = 60.0f;
			this.fLoopTime = -1.0f;
			this.bHiSpeed = false;
			this.bFLG = false;
			this.zPassword = this.zUserName = this.zServerName = "";
		}

		static public CServerInfo GetFromXML()
		{
			CServerInfo	zInfo = Module1.ReadServerInfo( "Mail.xml" );
			if( zInfo.bFLG ){
				zInfo.zServerName = Module1.Decrypt( zInfo.zServerName , "UrlMailReciever" );
				zInfo.zUserName = Module1.Decrypt( zInfo.zUserName , "UrlMailReciever" );
				zInfo.zPassword = Module1.Decrypt( zInfo.zPassword , "UrlMailReciever" );
				zInfo.bFLG = false;
			}else{ // 新規作成
				CServerInfo.PutToXML( zInfo );
			}
			return zInfo;
		}

		/// <summary>
		/// Changes the caller's object in place. Only while WriteServerInfo runs do the three string
		/// fields hold Encrypt results and bFLG read true. Afterwards they go back through Decrypt and
		/// bFLG is false. The port, times and switches are stored as they are.
		/// </summary>
		static public void PutToXML( CServerInfo zInfo )
		{
			zInfo.zServerName = Module1.Encrypt( zInfo.zServerName , "UrlMailReciever" );
			zInfo.zUserName = Module1.Encrypt( zInfo.zUserName , "UrlMailReciever" );
			zInfo.zPassword = Module1.Encrypt( zInfo.zPassword , "UrlMailReciever" );
			zInfo.bFLG = true;
			Module1.WriteServerInfo( zInfo , "Mail.xml" );
			zInfo.zServerName = Module1.Decrypt( zInfo.zServerName , "UrlMailReciever" );
			zInfo.zUserName = Module1.Decrypt( zInfo.zUserName , "UrlMailReciever" );
			zInfo.zPassword = Module1.Decrypt( zInfo.zPassword , "UrlMailReciever" );
			zInfo.bFLG = false;
		}
	}

}
