using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UrlMailReciever
{
	/// <summary>
	/// The settings store: Encrypt and Decrypt handle the settings strings, the other members
	/// read and write the settings classes as XML files in the working folder. A file that does
	/// not exist reads as a new object, whose bFLG is false.
	/// </summary>
	static class Module1
	{
		[STAThread]
		static void Main()
		{
			Application.Run( new UrlMailRecieverIni() );
		}

		/// <summary>
		/// AES keyed from zKey, written as Base64. An empty string stays empty.
		/// </summary>
		static public string Encrypt( string zText , string zKey )
		{
			if( zText.Length == 0 ) return zText;
			byte[] bData = Encoding.UTF8.GetBytes( zText );
			using( Aes zAes = Module1.CreateAes( zKey ) ){
				return Convert.ToBase64String( zAes.CreateEncryptor().TransformFinalBlock( bData , 0 , bData.Length ) );
			}
		}

		static public string Decrypt( string zText , string zKey )
		{
			if( zText.Length == 0 ) return zText;
			byte[] bData = Convert.FromBase64String( zText );
			using( Aes zAes = Module1.CreateAes( zKey ) ){
				return Encoding.UTF8.GetString( zAes.CreateDecryptor().TransformFinalBlock( bData , 0 , bData.Length ) );
			}
		}

		static private Aes CreateAes( string zKey )
		{
			byte[] bKey = Encoding.UTF8.GetBytes( zKey );
			Aes zAes = Aes.Create();
			zAes.Key = SHA256.Create().ComputeHash( bKey );
			zAes.IV = MD5.Create().ComputeHash( bKey );
			return zAes;
		}

		static public CSystemInfo ReadSystemInfo( string zFile ){ return Module1.ReadXml<CSystemInfo>( zFile ); }
		static public void WriteSystemInfo( CSystemInfo zInfo , string zFile ){ Module1.WriteXml( zInfo , zFile ); }
		static public CServerInfo ReadServerInfo( string zFile ){ return Module1.ReadXml<CServerInfo>( zFile ); }
		static public void WriteServerInfo( CServerInfo zInfo , string zFile ){ Module1.WriteXml( zInfo , zFile ); }
		static public CUrlList ReadUrlList( string zFile ){ return Module1.ReadXml<CUrlList>( zFile ); }
		static public void WriteUrlList( CUrlList zList , string zFile ){ Module1.WriteXml( zList , zFile ); }

		static private T ReadXml<T>( string zFile ) where T : new()
		{
			if( !File.Exists( zFile ) ) return new T();
			using( FileStream zStream = File.OpenRead( zFile ) ){
				return (T)new XmlSerializer( typeof( T ) ).Deserialize( zStream );
			}
		}

		static private void WriteXml<T>( T zObject , string zFile )
		{
			using( FileStream zStream = File.Create( zFile ) ){
				new XmlSerializer( typeof( T ) ).Serialize( zStream , zObject );
			}
		}
	}
}
