/*
 * Wraps RSA for the request code. RSAEncrypt turns a Base64 DER public key into the XML key form
 * that RSACryptoServiceProvider reads, then encrypts with PKCS#1 v1.5 padding and returns Base64.
 * RSADecrypt reads an XML private key instead. RSADecryptByPublicKey runs a BouncyCastle PKCS#1
 * cipher in decrypt mode with a public key, working through the Base64-decoded ciphertext in
 * 128-byte blocks and joining the output as UTF-8.
 */
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using Org.BouncyCastle.Asn1;

public class RSAUtils 
{
    /// <summary>
    /// RSA加密
    /// </summary>
    /// <param name="publicKey"></param>
    /// <param name="content"></param>
    /// <returns></returns>
    public static string RSAEncrypt(string publicKey, string content)
    {
        
        // PublicKeyFactory parses the DER public key info; the cast fails for a key that is not
        // RSA.
        Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters publicKeyParam = (Org.BouncyCastle.Crypto.Parameters.RsaKeyParameters)Org.BouncyCastle.Security.PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
        // ToByteArrayUnsigned drops the sign byte, so modulus and exponent are the plain
        // big-endian values the XML form expects.
        publicKey = string.Format("<RSAKeyValue><Modulus>{0}</Modulus><Exponent>{1}</Exponent></RSAKeyValue>", Convert.ToBase64String(publicKeyParam.Modulus.ToByteArrayUnsigned()), Convert.ToBase64String(publicKeyParam.Exponent.ToByteArrayUnsigned()));

        RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();//实例化RSACryptoServiceProvider用来加密数据  
        rsa.FromXmlString(publicKey);//读取公钥  
        // false selects PKCS#1 v1.5 rather than OAEP; the UTF-8 text must fit one block, at most
        // 117 bytes for a 1024-bit key.
        byte[] cipherbytes = rsa.Encrypt(Encoding.UTF8.GetBytes(content), false);//对明文进行加密  
        return Convert.ToBase64String(cipherbytes);      
    }
    /// <summary>
    /// RSA解密
    /// </summary>
    /// <param name="privatekey"></param>
    /// <param name="content"></param>
    /// <returns></returns>
    public static string RSADecrypt(string privatekey, string content)
    { 
        RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
        // The XML must carry the private parameters, or Decrypt throws.
        rsa.FromXmlString(privatekey);
        byte[] cipherbytes = rsa.Decrypt(Convert.FromBase64String(content), false);//对密文进行解密  
        return Encoding.UTF8.GetString(cipherbytes); 
    }
    /// <summary>
    /// 公钥解密
    /// </summary>
    /// <param name="publickey"></param>
    /// <param name="content"></param>
    /// <returns></returns>
    public static string RSADecryptByPublicKey(string publickey, string content)
    {
        IAsymmetricBlockCipher cipher = new Pkcs1Encoding(new RsaEngine());

        // Decrypting with the public key strips the padding from blocks made with the matching
        // private key.
        cipher.Init(false, GetPublicKeyParameter(publickey));//true表示加密，false表示解密。这里表示解密  
        byte[] cipherbytes = Convert.FromBase64String(content);

        using (MemoryStream mStrm = new MemoryStream(cipherbytes))
        {
            using (MemoryStream outStrm = new MemoryStream())
            {

                int bufOffset = 0;
                int numBufToBeRead = cipherbytes.Length;
                int numBytesRead = 0;

                while ((numBufToBeRead - bufOffset) > 0)
                {
                    // 128 bytes is one block of a 1024-bit key; for example, 256 bytes of
                    // ciphertext are read as blocks at offsets 0 and 128.
                    int size = Math.Min(numBufToBeRead - bufOffset, 128);
                    byte[] texdata = new byte[size];
                    mStrm.Read(texdata, 0, size);

                    byte[] outBytes = cipher.ProcessBlock(texdata, 0, texdata.Length);
                    outStrm.Write(outBytes, 0, outBytes.Length);

                    ++numBytesRead;
                    // The offset is recomputed from the block count, so each pass starts exactly
                    // one block further on.
                    bufOffset = numBytesRead * 128;
                }
                outStrm.Seek(0, SeekOrigin.Begin);

                byte[] resBuf = outStrm.ToArray();
                return Encoding.UTF8.GetString(resBuf);
            }
        }
    }

    private static AsymmetricKeyParameter GetPublicKeyParameter(string s)
    {
        // Expects the same Base64 DER form that RSAEncrypt reads.
        byte[] publicInfoByte = Convert.FromBase64String(s);

        Asn1Object pubKeyObj = Asn1Object.FromByteArray(publicInfoByte);
        AsymmetricKeyParameter pubKey = PublicKeyFactory.CreateKey(publicInfoByte);
        return pubKey;
    }
}
