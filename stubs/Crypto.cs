/*
 * Stand-in for the runtime library's encryption helpers: a small working replacement written from
 * its callers. Texts are encrypted with AES under a key made from the key text, and carried as
 * Base64 with the random IV in front.
 */
using System;
using System.Security.Cryptography;
using System.Text;
namespace GeneXus.Encryption
{
	public static class Crypto
	{
		static readonly string serverKey = GetEncryptionKey( );

		static Aes NewAes( string key )
		{
			Aes aes = Aes.Create( );
			using ( SHA256 sha = SHA256.Create( ) )
				aes.Key = sha.ComputeHash( Encoding.UTF8.GetBytes( key ?? "" ) );
			return aes;
		}

		public static string Encrypt64( string text, string key )
		{
			using ( Aes aes = NewAes( key ) )
			{
				byte[] plain = Encoding.UTF8.GetBytes( text ?? "" );
				byte[] cipher = aes.CreateEncryptor( ).TransformFinalBlock( plain, 0, plain.Length );
				byte[] all = new byte[aes.IV.Length + cipher.Length];
				aes.IV.CopyTo( all, 0 );
				cipher.CopyTo( all, aes.IV.Length );
				return Convert.ToBase64String( all );
			}
		}

		/// <summary>A text that does not decrypt under the key gives "".</summary>
		public static string Decrypt64( string text, string key )
		{
			try
			{
				byte[] all = Convert.FromBase64String( text ?? "" );
				using ( Aes aes = NewAes( key ) )
				{
					int ivLength = aes.BlockSize / 8;
					if ( all.Length <= ivLength )
						return "";
					byte[] iv = new byte[ivLength];
					Array.Copy( all, iv, ivLength );
					aes.IV = iv;
					byte[] plain = aes.CreateDecryptor( ).TransformFinalBlock( all, ivLength, all.Length - ivLength );
					return new UTF8Encoding( false, true ).GetString( plain );
				}
			}
			catch ( Exception )
			{
				return "";
			}
		}

		public static string GetEncryptionKey( )
		{
			byte[] key = new byte[16];
			using ( RandomNumberGenerator rng = RandomNumberGenerator.Create( ) )
				rng.GetBytes( key );
			return BitConverter.ToString( key ).Replace( "-", "" );
		}

		/// <summary>The key of this server process.</summary>
		public static string GetServerKey( )
		{
			return serverKey;
		}

		public static string CheckSum( string text, int length )
		{
			using ( SHA256 sha = SHA256.Create( ) )
				return BitConverter.ToString( sha.ComputeHash( Encoding.UTF8.GetBytes( text ?? "" ) ) ).Replace( "-", "" ).Substring( 0, length );
		}
	}
}
