/*
 * Holds the index of the page to show and an extra page's name and address, loaded from System.xml
 * and saved back to it. On disk the two strings hold Encrypt output, marked by bFLG true. Callers
 * only see them after Decrypt, with bFLG false.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UrlMailReciever
{
	public class CSystemInfo
	{
		public int iShowPage;
		public string zStrOtherUrlName;
		public string zStrOtherUrl;
		
		public bool bFLG;

		public CSystemInfo()
		{
			this.iShowPage = 0;
			this.bFLG = false;
			this.zStrOtherUrlName = "空白のページ";
			this.zStrOtherUrl = "about:blank";
		}

		/// <summary>
		/// A file read with bFLG false skips the Decrypt pass and is written straight back through
		/// PutToXML.
		/// </summary>
		static public CSystemInfo GetFromXML()
		{
			CSystemInfo	zInfo = Module1.ReadSystemInfo("System.xml");
			if( zInfo.bFLG ){
				zInfo.zStrOtherUrl = Module1.Decrypt( zInfo.zStrOtherUrl , "UrlMailReciever" );
				zInfo.zStrOtherUrlName = Module1.Decrypt( zInfo.zStrOtherUrlName , "UrlMailReciever" );
				zInfo.bFLG = false;
			}else{ // 新規作成
				CSystemInfo.PutToXML( zInfo );
			}
			return zInfo;
		}

		/// <summary>
		/// Runs Encrypt on both strings in place, writes them, then restores them through Decrypt.
		/// If WriteSystemInfo throws, the object keeps its Encrypt results.
		/// </summary>
		static public void PutToXML( CSystemInfo zInfo )
		{
			zInfo.zStrOtherUrl = Module1.Encrypt( zInfo.zStrOtherUrl , "UrlMailReciever" );
			zInfo.zStrOtherUrlName = Module1.Encrypt(zInfo.zStrOtherUrlName , "UrlMailReciever" );
			zInfo.bFLG = true;
			Module1.WriteSystemInfo( zInfo , "System.xml" );
			zInfo.zStrOtherUrl = Module1.Decrypt( zInfo.zStrOtherUrl , "UrlMailReciever" );
			zInfo.zStrOtherUrlName = Module1.Decrypt(zInfo.zStrOtherUrlName , "UrlMailReciever" );
			zInfo.bFLG = false;
		}
	}

}
