/*
 * These tests drive the forms through their buttons in a fresh temporary folder. On the terms
 * form, cancel disposes the form; OK opens Main owned by it, and the terms form stays alive until
 * Main closes. Main opens Mail owned by itself. Mail shows the stored account, saves typed values
 * on OK, and keeps the file unchanged on cancel or a port that is not a number. Modal forms are
 * reached through callbacks: WhenShown polls from the modal loop, and ShowMail hooks Shown. Each
 * callback must close its form, or the blocking call never returns.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace UrlMailReciever.Tests
{
	public class FormsTests : InTempFolder
	{
		[Fact]
		public void TermsRefusedCloseTheTermsForm()
		{
			UrlMailRecieverIni zTerms = new UrlMailRecieverIni();
			// Show, not ShowDialog, keeps the test thread free, so the click can be made directly.
			zTerms.Show();
			Click( zTerms , "zButtonCancel" );
			Assert.True( zTerms.IsDisposed );
		}

		[Fact]
		public void TermsAcceptedOpenTheMainWindowUntilItCloses()
		{
			UrlMailRecieverIni zTerms = new UrlMailRecieverIni();
			Form zOwner = null;
			bool bTermsOpen = false;
			zTerms.Show();
			// The timer must start before the click, because the click does not return until Main
			// closes. The callback notes the owner and whether the terms form is still alive at
			// that moment.
			WhenShown<Main>( zMain => { zOwner = zMain.Owner; bTermsOpen = !zTerms.IsDisposed; zMain.Close(); } );
			Click( zTerms , "buttonOk" );
			Assert.Same( zTerms , zOwner );
			Assert.True( bTermsOpen );
			Assert.True( zTerms.IsDisposed );
		}

		[Fact]
		public void MainOpensTheServerSettings()
		{
			using( Main zMain = new Main() ){
				Form zOwner = null;
				zMain.Show();
				WhenShown<Mail>( zMail => { zOwner = zMail.Owner; Click( zMail , "buttonCancel" ); } );
				Click( zMain , "buttonMail" );
				Assert.Same( zMain , zOwner );
			}
		}

		/// <summary>
		/// Shows a Mail dialog and runs zAction once the dialog's own Shown handler has filled
		/// the boxes. zAction must close it.
		/// </summary>
		private static void ShowMail( Action<Mail> zAction )
		{
			using( Mail zMail = new Mail() ){
				zMail.Shown += delegate { zAction( zMail ); };
				zMail.ShowDialog();
			}
		}

		/// <summary>
		/// This writes the account through CServerInfo.PutToXML, so the dialog reads it as it would
		/// a saved setting.
		/// </summary>
		private static void Store( string zServer , int iPort , string zUser , string zPassword )
		{
			CServerInfo zInfo = new CServerInfo();
			zInfo.zServerName = zServer;
			zInfo.iPortNo = iPort;
			zInfo.zUserName = zUser;
			zInfo.zPassword = zPassword;
			CServerInfo.PutToXML( zInfo );
		}

		[Fact]
		public void MailShowsTheStoredAccountAndCancelSavesNothing()
		{
			Store( "pop.example.jp" , 995 , "taro" , "秘密" );
			string[] zShown = null;
			ShowMail( zMail => {
				zShown = new string[]{ Box( zMail , "textBoxPOP3Server" ).Text , Box( zMail , "textBoxPOP3Port" ).Text , Box( zMail , "textBoxUserName" ).Text , Box( zMail , "textBoxPassword" ).Text };
				Box( zMail , "textBoxPOP3Server" ).Text = "other.example.jp";
				Click( zMail , "buttonCancel" );
			} );
			Assert.Equal( new string[]{ "pop.example.jp" , "995" , "taro" , "秘密" } , zShown );
			// The server box was changed, but Cancel leaves the stored server as it was.
			Assert.Equal( "pop.example.jp" , CServerInfo.GetFromXML().zServerName );

			// A stored port of 0 is shown as 110, the port a new settings file gets.
			Store( "pop.example.jp" , 0 , "taro" , "秘密" );
			ShowMail( zMail => { zShown[1] = Box( zMail , "textBoxPOP3Port" ).Text; Click( zMail , "buttonCancel" ); } );
			Assert.Equal( "110" , zShown[1] );
		}

		[Fact]
		public void MailSavesWhatWasTyped()
		{
			Store( "pop.example.jp" , 995 , "taro" , "秘密" );
			ShowMail( zMail => {
				Box( zMail , "textBoxPOP3Server" ).Text = "mail.example.jp";
				// An empty port box is saved as 110, as asserted below.
				Box( zMail , "textBoxPOP3Port" ).Text = "";
				Box( zMail , "textBoxUserName" ).Text = "hanako";
				Box( zMail , "textBoxPassword" ).Text = "合言葉";
				Click( zMail , "buttonOk" );
			} );
			CServerInfo zInfo = CServerInfo.GetFromXML();
			Assert.Equal( "mail.example.jp" , zInfo.zServerName );
			Assert.Equal( 110 , zInfo.iPortNo );
			Assert.Equal( "hanako" , zInfo.zUserName );
			Assert.Equal( "合言葉" , zInfo.zPassword );
		}

		[Fact]
		public void MailRefusesAPortThatIsNoNumber()
		{
			Store( "pop.example.jp" , 995 , "taro" , "秘密" );
			Exception zError = null;
			ShowMail( zMail => {
				Box( zMail , "textBoxPOP3Server" ).Text = "mail.example.jp";
				Box( zMail , "textBoxPOP3Port" ).Text = "abc";
				// Record.Exception catches the FormatException from the OK click, so the dialog
				// can still be closed with Cancel. The file then keeps the old server and port.
				zError = Record.Exception( () => Click( zMail , "buttonOk" ) );
				Click( zMail , "buttonCancel" );
			} );
			Assert.IsType<FormatException>( zError );
			CServerInfo zInfo = CServerInfo.GetFromXML();
			Assert.Equal( "pop.example.jp" , zInfo.zServerName );
			Assert.Equal( 995 , zInfo.iPortNo );
		}
	}
}
