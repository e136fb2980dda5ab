/*
 * Subclasses implement both byte transforms; static Encode starts as UTF-8 and is publicly
 * reassignable.
 */
using System.Text;

// 加解密基类: 用字符串密钥对字节加解密
public abstract class CryptoBase
{
	public static Encoding Encode = Encoding.UTF8;

	public abstract byte[] EncryptEx(byte[] data, string pass);

	public abstract byte[] DecryptEx(byte[] data, string pass);
}
