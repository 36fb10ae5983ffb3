/*
 * Returns MD5 digests as uppercase hex for a file on disk or a byte array. It works through one
 * lazily created shared instance that reuses a single MD5 hasher. A null or empty path, or a
 * missing file, gives an empty string. A read failure is rethrown as a plain Exception, while an
 * in-memory failure is logged and gives null.
 */
using AssetBundles;
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

public sealed class MD5Hash
{
    // 싱글톤으로 구현
	static MD5Hash m_Instance = null;
    // 싱글톤으로 인스턴스를 가져옵니다
    public static MD5Hash GetInstance()
    {
        if ( m_Instance == null )
		{
			m_Instance = new MD5Hash();
		}
        return m_Instance;
    }

    // MD5 객체생성
    MD5 m_Hasher = null;

    // 컨스트럭터
    private MD5Hash()   
    {
        // 초기화
        m_Hasher = MD5.Create();
    }

    // 해쉬된 문자열을 돌려준다
    public string GetHashCode( string path )
    {
        if ( string.IsNullOrEmpty( path ) )
        {
            return string.Empty;
        }

        if ( !File.Exists( path ) )
        {
            return string.Empty;
        }

        StringBuilder sb = new StringBuilder();
        try
        {
            using ( FileStream fs = File.OpenRead( path ) )
            {
                byte[] bHash = m_Hasher.ComputeHash( fs );
                
                foreach ( byte b in bHash )
                {
                    // Each byte becomes two lowercase hex digits, and the result is uppercased at
                    // the end: byte 0xAB gives "ab", then "AB". Sixteen bytes make 32 characters.
                    sb.Append( b.ToString( "x2" ).ToLower() );  // Convert the encrypted bytes back to a string (base 16)
                }
            }

        }
        catch ( Exception e )
        {
            // Rethrows with only the original message, so callers see a plain Exception rather
            // than the IO exception type.
            throw new Exception( e.Message );
        }

        return sb.ToString().ToUpper();
    }

    public string GetHashCodeInMemory( byte[] bData )
    {
        // An empty array is not null, so it is still hashed.
        if ( bData == null )
        {
            return string.Empty;
        }

        StringBuilder sb = new StringBuilder();
        try
        {
            byte[] bHash = m_Hasher.ComputeHash( bData );

            foreach ( byte b in bHash )
            {
                sb.Append( b.ToString( "x2" ).ToLower() );              // Convert the encrypted bytes back to a string (base 16)
            }
        }
        catch ( Exception e )
        {
            UtilityExt.Log( "@@@@@@@@@ : " + e.Message );
            // Returns null here but an empty string for null input, so callers must handle both.
            return null;
        }

        return sb.ToString().ToUpper();
    }


}
