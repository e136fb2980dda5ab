/*
 * Symmetric stream cipher that follows the RC4 key schedule and keystream. GetKey builds a
 * 256-byte permutation from the password bytes, and EncryptEx XORs each data byte with the next
 * keystream byte. Because XOR with the same keystream undoes itself, DecryptEx is the same call.
 */
using System.Text;
using System.Security.Cryptography;

public class RC4Crypto : CryptoBase
{
	/// <summary>
	/// One shared instance is enough because each call keeps all of its state in locals.
	/// </summary>
	public static RC4Crypto RC4 = new RC4Crypto ();
	
	public override byte[] EncryptEx(byte [] data, string pass)
	{
		// Null data or a null password returns null instead of throwing.
		if(data == null || pass == null) return null;
		
		byte [] output = new byte[data.Length];
		
		long i = 0;
		long j = 0;
		// Builds a fresh permutation per call, so every call restarts the keystream from the
		// password.
		byte [] k = GetKey(Encode.GetBytes(pass), 256);

		for(long offset=0;offset<data.Length;offset++){
			i = (i + 1) % k.Length;
			j = (j + k[i]) % k.Length;
			byte temp = k[i];
			k[i] = k[j];
			k[j] = temp;
			byte a = data[offset];
			byte b = k[(k[i] + k[j]) % k.Length];
			output[offset] = (byte)(a ^ b);
		}

		return output;
	}
	
	
	public override byte[] DecryptEx(byte[] data, string pass)
	{
		return EncryptEx(data, pass);
	}
	
	
	private static byte[] GetKey(byte[] pass, int kLen){
		byte [] mBox = new byte[kLen];
		for (long i = 0; i < kLen; i++) {
			mBox[i] = (byte)i;
		}
		long j = 0;
		for (long i = 0; i < kLen; i++) {
			j = (j + mBox[i] + pass[i % pass.Length]) % kLen;
			byte temp = mBox[i];
			mBox[i] = mBox[j];
			mBox[j] = temp;
		}
		return mBox;
	}
}
