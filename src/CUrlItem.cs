using System.Windows.Forms;
using System.Xml.Serialization;

namespace UrlMailReciever
{
	/// <summary>
	/// Every string starts as "" rather than null. Add reads Length on the three address fields,
	/// and CUrlList passes every string field through Encrypt and Decrypt. bDelAfterDone starts as
	/// true.
	/// </summary>
	public class CUrlItem
	{
		public string	zName;
		public string	zAddress;
		public string	zAddress2;
		public string	zAddress3;
		public string	zPattern1;
		public string	zPattern2;
		public bool		bDelAfterDone;
		public string	zSkipPattern1 = "";
		public string	zSkipPattern2 = "";
		public string	zSkipPattern3 = "";
		public string	zSkipPattern4 = "";
		public string	zSkipPattern5 = "";
		public string	zSkipPattern6 = "";
		public string	zPausePattern1 = "";
		public string	zPausePattern2 = "";
		public string	zPausePattern3 = "";
		public string	zPausePattern4 = "";
		public string	zPausePattern5 = "";
		public string	zPausePattern6 = "";
		public string	zUrl;

		public CUrlItem()
		{
			this.zPattern2 = this.zPattern1 = this.zAddress3 = this.zAddress2 = this.zAddress = this.zName = this.zPausePattern6 = this.zPausePattern5 = this.zPausePattern4 = this.zPausePattern3 = this.zPausePattern2 = this.zPausePattern1 = this.zSkipPattern6 = this.zSkipPattern5 = this.zSkipPattern4 = this.zSkipPattern3 = this.zSkipPattern2 = this.zSkipPattern1 = "";
			this.bDelAfterDone = true;
			this.zUrl = "";
		}
	}
}
