/*
 * These tests check the settings round trips in a temporary folder. A first server read writes
 * Mail.xml with port 110 and wait time 60. Saved values read back with bFLG false, and the
 * password is not written as typed. A URL list read back returns its items in order. The system
 * list, Sys.xml, is only read. Add appends only items whose addresses clash with none already in
 * the list.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace UrlMailReciever.Tests
{
	public class SettingsTests : InTempFolder
	{
		[Fact]
		public void ServerSettingsAreWrittenThenReadBack()
		{
			CServerInfo zInfo = CServerInfo.GetFromXML();
			string zFile = File.ReadAllText( "Mail.xml" );
			Assert.Contains( "<iPortNo>110</iPortNo>" , zFile );
			Assert.Contains( "<fWaitTime>60</fWaitTime>" , zFile );

			zInfo.zServerName = "pop.example.jp";
			zInfo.zUserName = "taro";
			zInfo.zPassword = "ひみつpass";
			CServerInfo.PutToXML( zInfo );
			zInfo = CServerInfo.GetFromXML();
			Assert.Equal( "pop.example.jp" , zInfo.zServerName );
			Assert.Equal( "taro" , zInfo.zUserName );
			Assert.Equal( "ひみつpass" , zInfo.zPassword );
			Assert.False( zInfo.bFLG );
			// The password reads back intact, yet the file does not hold it in the typed form.
			Assert.DoesNotContain( "ひみつpass" , File.ReadAllText( "Mail.xml" ) );
		}

		[Fact]
		public void SystemSettingsAreReadBack()
		{
			CSystemInfo zInfo = CSystemInfo.GetFromXML();
			zInfo.zStrOtherUrlName = "検索";
			zInfo.zStrOtherUrl = "http://example.jp/";
			CSystemInfo.PutToXML( zInfo );
			zInfo = CSystemInfo.GetFromXML();
			Assert.Equal( "検索" , zInfo.zStrOtherUrlName );
			Assert.Equal( "http://example.jp/" , zInfo.zStrOtherUrl );
			Assert.False( zInfo.bFLG );
		}

		private static CUrlItem Item( string zName , string zAddress , string zAddress2 , string zAddress3 )
		{
			CUrlItem zItem = new CUrlItem();
			zItem.zName = zName;
			zItem.zAddress = zAddress;
			zItem.zAddress2 = zAddress2;
			zItem.zAddress3 = zAddress3;
			return zItem;
		}

		private static CUrlList List( params CUrlItem[] zItems )
		{
			CUrlList zList = new CUrlList();
			zList.items = zItems;
			return zList;
		}

		[Fact]
		public void UserUrlListIsReadBack()
		{
			CUrlItem zItem = Item( "ニュース" , "news@example.jp" , "" , "" );
			zItem.zPattern1 = "http://example.jp/*";
			CUrlList.PutToXML( List( zItem , Item( "" , "shop@example.jp" , "" , "" ) ) );
			CUrlList zList = CUrlList.GetFromXML( true );
			Assert.Equal( 2 , zList.items.Length );
			Assert.Equal( "ニュース" , zList.items[0].zName );
			Assert.Equal( "http://example.jp/*" , zList.items[0].zPattern1 );
			// The second item was stored with an empty name, and it reads back named by its
			// address.
			Assert.Equal( "shop@example.jp" , zList.items[1].zName );
			Assert.Equal( "shop@example.jp" , zList.items[1].zAddress );
			Assert.False( zList.bFLG );
		}

		[Fact]
		public void SystemUrlListIsOnlyRead()
		{
			// With no Sys.xml the list is empty, and reading it creates no file.
			Assert.Empty( CUrlList.GetFromXML( false ).items );
			Assert.Empty( Directory.GetFiles( "." ) );

			// Sys.xml is built with XmlSerializer directly, in the layout that GetFromXML(false)
			// reads.
			using( FileStream zStream = File.Create( "Sys.xml" ) ){
				new XmlSerializer( typeof( CUrlList ) ).Serialize( zStream , List( Item( "" , "info@example.jp" , "" , "" ) ) );
			}
			CUrlList zList = CUrlList.GetFromXML( false );
			Assert.Equal( "info@example.jp" , zList.items[0].zName );
			Assert.Equal( "info@example.jp" , zList.items[0].zAddress );
		}

		[Fact]
		public void AddSkipsItemsThatShareAnAddress()
		{
			CUrlItem zA = Item( "A" , "a" , "" , "x" );
			CUrlItem zB = Item( "B" , "b" , "" , "" );
			CUrlItem zNoAddress = Item( "D" , "" , "" , "" );
			CUrlItem zNew = Item( "F" , "d" , "" , "" );
			CUrlList zList = List( zA , zB );
			// C's second address x matches A's third, so C is dropped. E's third address b matches
			// B's first, so E is dropped too. D has no address and F's d is new, so both follow A
			// and B in their order.
			zList.Add( List( Item( "C" , "" , "x" , "" ) , zNoAddress , Item( "E" , "c" , "" , "b" ) , zNew ) );
			Assert.Equal( new CUrlItem[]{ zA , zB , zNoAddress , zNew } , zList.items );
		}
	}
}
