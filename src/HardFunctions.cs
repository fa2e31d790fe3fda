/*
 * Decides whether this device is licensed by comparing a hardware ID with the contents of Lic.Dat
 * in the application folder. EquipoLicenciado reads the file's first line and decodes it with
 * Decrypt, using the shared key string cCryptStr. It then turns each decoded character into two
 * uppercase hex digits with Long2Hexa and compares the result with the hex string from
 * GetDeviceID. Any failure on that path gives false rather than an exception. xCrypt and xDecrypt
 * are a separate shift cipher over the same key, and Hexa2Long parses hex text into a signed
 * 32-bit value.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace Kiosco590
{
	public static class HardFunctions
	{
		public static int METHOD_BUFFERED=0;
		public static int FILE_ANY_ACCESS=0;

		public static int FILE_DEVICE_HAL = 0x00000101;

		/// <summary>
		/// Static initializers run in textual order, so the fields used here must stay declared
		/// above it or they would read as zero; with access and method both zero this is 0x101
		/// shifted left 16 bits ORed with 0x54, giving 0x01010054.
		/// </summary>
		public static int  IOCTL_HAL_GET_DEVICEID  = FILE_DEVICE_HAL*65536 | FILE_ANY_ACCESS * 0x4000 | 0x54 | METHOD_BUFFERED;


		private const int ERROR_NOT_SUPPORTED = 50;
		private const int ERROR_INSUFFICIENT_BUFFER = 122;

		//cCryptString se utiliza para penetrar la cadena de encriptado
		public const string cCryptStr = "¶\u0004ngFûÍ²j»G[oñ\u001F¥Y\u001B/\u0014nõŠ~ø8aeH€#„öŽè¨p±\u0010Á³\u007F(9SÈh„ÁÌSøÍ¬çßj\u001FóË²f\u0004+*‚h\u001BF¤Ù\u007F0å_SÅ8r<àœ_cÛ•î„TÝBB.X\u0001½ÖG³gÏ½p\u0014iWµPÌ'—ô>ð\u001Dû¡™æ(*Û4pÂ0aeôE^5\u0014ä\u001C¦æ;òØq}ÄÕb2Si'ž\u00194±\u0081/ýx\u0001mJÀãÒl-\u001C\u0003'`0úÞªº%B\u0007ÓÈÊUsŽÍ\u009045]’X‡l’kŒ5õîýÖhÍüB,±\u0004V±\u001C\u001CJf\u008FOKÎO`f×h¹¨hò¥„9•¿tçHªãH^\u0004KûÂšD‚ÊÛ\u0018Šj\u0013s²\u007FhC";
		/// <summary>
		/// Key length and modulus for the cipher methods, which index cCryptStr at 1-based
		/// positions from 1 up to this value.
		/// </summary>
		private const int cLenCrypt = 256;

		/// <summary>
		/// SetLastError lets GetDeviceID read the failure code with Marshal.GetLastWin32Error right
		/// after a failed call.
		/// </summary>
		[DllImport("CoreDll.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool KernelIoControl(int dwIoControlCode, IntPtr lpInBuf, int nInBufSize, byte[] lpOutBuf, int nOutBufSize, ref int lpBytesReturned);

		/// <summary>
		/// Sums digit times 16 to the power of its place in a double, accepting either case; any
		/// non-hex character returns false with pDec unchanged, and an empty string gives 0 and
		/// true.
		/// </summary>
		public static bool Hexa2Long(string pHexa, ref int pDec)
		{
			try
			{ 
				int i=0;
				double tmp=0;
				double val=0;
				double acum=0;
				double res=0;
				int cod=0;
				int l=0;
				res=0;
				l=Strings.Len(pHexa);
				for (i=1; i<=l; i++)
				{
					cod=Strings.Asc(Strings.UCase(Strings.Mid(pHexa, i, 1)));
					if (cod>=48 && cod<=57 )
					{
						tmp=(cod-(int) Strings.Asc("0"));
						val=Math.Pow(16, l-i);
						acum=tmp*val;
						res=res+acum;
					}
					else
						if (cod>=65 && cod<= 70)
						{
							tmp=(cod-(int) Strings.Asc("A"))+10;
							val=Math.Pow(16, l-i);
							acum=tmp*val;
							res=res+acum;
						}
						else 
						{
							return false;
						}
				}
				// Values above 0x80000000 are moved down by 2^32 into the signed range, so
				// "FFFFFFFF" (4294967295) becomes -1.
				if ( res > Math.Pow(16,7)*8 )
				{
					pDec = unchecked((int)Convert.ToInt64(res - Math.Pow(16,8)));
				}
				else
				{
					pDec = unchecked((int)Convert.ToInt64(res));
				}
				return true;
			}
			catch (Exception e)
			{
				pDec = 0;
				return false;
			}
		}

		/// <summary>
		/// Fails, leaving pHexa unchanged, when the hex text is longer than pLen; otherwise it is
		/// zero-padded, so 10 with pLen 2 gives "0A".
		/// </summary>
		public static bool Long2Hexa(long pDec, ref string pHexa, int pLen)
		{ 
			try
			{
				string hex=null;
				int l=0;
				hex=Conversion.Hex(pDec);
				l=hex.Length;
				if (l > pLen)
				{
					return false;
				}
				pHexa=hex.PadLeft(pLen, '0');
				return true;
			}
			catch (Exception e)
			{
				pHexa="XXXXXXXX";
				return false;
			}
			
		}
		/// <summary>
		/// Every error, including a device without ID support or a malformed license line, is
		/// swallowed and reported as unlicensed.
		/// </summary>
		public static bool EquipoLicenciado()
		{
			// Verifica si el equipo esta licenciado
			bool equipoLicenciado=false;
			StreamReader Arch = null;

			try
			{
				equipoLicenciado=false;

				string v_ID = GetDeviceID();

				string v_StrLicencia="";

				if (System.IO.File.Exists(Util.GetAppPath() + @"\Lic.Dat"))
				{
					// Verifica si el archivo de licencia existe ...
					Arch = new StreamReader(Util.GetAppPath() + @"\Lic.Dat");
					// Only the first line of the file is used as the license.
					v_StrLicencia=Arch.ReadLine();
					
					if (!string.IsNullOrEmpty(v_StrLicencia))
					{
						string v_StrLicenciaDes=HardFunctions.Decrypt(v_StrLicencia);
						string v_StrLicenciaHexa="";
						string swHexa=null;
						// Each decoded character becomes two hex digits; a code needing more than
						// two makes Long2Hexa fail and that character is left out.
						for (int i = 1; i <=  Strings.Len(v_StrLicenciaDes); i++)
						{
							if (HardFunctions.Long2Hexa(Strings.Asc(Strings.Mid(v_StrLicenciaDes, i, 1)), ref swHexa, 2))
							{
								v_StrLicenciaHexa=v_StrLicenciaHexa + Strings.UCase(swHexa);
							}
						}
						// An exact comparison works because both sides are uppercase
						// two-digit-per-byte hex.
						if (v_StrLicenciaHexa == v_ID)
						{
							equipoLicenciado=true;
						}
					}

				}

			}
			catch (Exception e){}
			finally
			{
				if (Arch!=null) 
				{ 
					Arch.Close();
				}
				Arch = null;
			}
			return equipoLicenciado;
		}

		/// <summary>
		/// Passes a buffer whose first four bytes hold its own size; on ERROR_INSUFFICIENT_BUFFER
		/// those bytes are read back as the required size, the buffer is reallocated and the call
		/// is retried, while any other error throws.
		/// </summary>
		public static string GetDeviceID()
		{
			byte[] outbuff = new byte[20];
			int ByteReturn=0;
			bool boolReturn=false;
			int size = outbuff.Length;
			int PrefixSize,Length,OffsetDevice,OffsetPlatform;
			StringBuilder szString;
			int i;
			int v_IOCTL_HAL_GET_DEVICEID = HardFunctions.IOCTL_HAL_GET_DEVICEID;
			
			BitConverter.GetBytes(size).CopyTo(outbuff, 0);
			do 
			{
				boolReturn=HardFunctions.KernelIoControl(v_IOCTL_HAL_GET_DEVICEID, System.IntPtr.Zero, 0, outbuff, size, ref ByteReturn);
				if (boolReturn == true)
					break;
				int lastError = Marshal.GetLastWin32Error();
				switch ( lastError )
				{
					case ERROR_NOT_SUPPORTED:
						throw new NotSupportedException("No se puede obtener la identificación del equipo!", new System.ComponentModel.Win32Exception(lastError));
					case ERROR_INSUFFICIENT_BUFFER:
						size = BitConverter.ToInt32(outbuff, 0);
						outbuff = new byte[size + 1];
						BitConverter.GetBytes(size).CopyTo(outbuff, 0);
						continue;
					default:
						throw new System.ComponentModel.Win32Exception(lastError, "Error inesperado!");
				}
			}
			while (true);
			// Header integers sit at byte offsets 4, 8, 12 and 16, in the machine's byte order.
			OffsetDevice = BitConverter.ToInt32(outbuff, 4);
			Length = BitConverter.ToInt32(outbuff, 8);
			PrefixSize = BitConverter.ToInt32(outbuff, 12);

			OffsetPlatform = BitConverter.ToInt32(outbuff, 16);
			szString = new StringBuilder();

			// An ID of N bytes becomes 2N uppercase hex characters, so bytes 0x0A and 0xFF give
			// "0AFF".
			for (i=OffsetDevice;i<=OffsetDevice + Length-1;i++)
			{
				szString.Append(string.Format("{0:X2}", outbuff[i]));
			}
			return szString.ToString();
		}
		/// <summary>
		/// The first character seeds the key offset, the second holds 255 minus the payload count,
		/// and the payload starts at position 3 and is read backwards; a string shorter than two
		/// characters makes Strings.Asc throw.
		/// </summary>
		public static string Decrypt(string pString)
		{
			string stmp=null;
			int value=0;
			int l=0;
			string sresult=null;
			int Howmany=0;
			int position=0;
			int acum=0;
		
			
			Howmany=255 - Strings.Asc(Strings.Mid(pString, 2, 1));
			if (Howmany==0 | Howmany>Strings.Len(pString) - 2)
			{
				throw new Exception("La cadena no es válida");
			}
			acum=Strings.Asc(Strings.Left(pString, 1));
			for (l=0;l<=Howmany-1;l++)
			{
				// With acum 10 and Howmany 3, l=0 uses key position 13 and reads the payload's
				// last character, and l=2 uses position 11.
				position=((acum+(Howmany-1)-l) % cLenCrypt) +1;
				value=Strings.Asc(Strings.Mid(pString,Howmany+2-l,1))-Strings.Asc(Strings.Mid(cCryptStr, position, 1));
				if (value<0)
				{
					value=value+ cLenCrypt;
				}
				sresult=sresult + Strings.Chr(value);

			}
			stmp=sresult;
			return stmp;
		}
		/// <summary>
		/// Walks the input from its last character, adding the key character at 256 minus the
		/// source position mod 256; a sum above 255 wraps by subtracting 256.
		/// </summary>
		public static string xCrypt(string pString)
		{
			int code=0;
			int i=0;
			string tmp=null;
			int len=0;
			len=Strings.Len(pString);
			for (i=1;i<=len;i++)
			{
				code=Strings.Asc(Strings.Mid(pString, len-(i-1), 1)) + Strings.Asc(Strings.Mid(cCryptStr, cLenCrypt-((len - (i - 1)) % cLenCrypt), 1));
				if (code>255)
				{
					code=code-cLenCrypt;
				}
				tmp=tmp+Strings.Chr(code);
			}
			return tmp;
		}
		/// <summary>
		/// Reading the ciphertext backwards again restores the original order, and because step i
		/// meets source character i, subtracting the key at 256 minus i mod 256 undoes xCrypt
		/// exactly.
		/// </summary>
		public static string xDecrypt(string pString)
		{
			int code=0;
			int i=0;
			string tmp=null;
			int len=0;
			len=Strings.Len(pString);
			for (i=1;i<=len;i++)
			{
				code=Strings.Asc(Strings.Mid(pString, len-(i-1), 1)) - Strings.Asc(Strings.Mid(cCryptStr, cLenCrypt-(i % cLenCrypt), 1));
				if (code<0)
				{
					code=code+cLenCrypt;
				}
				tmp=tmp+Strings.Chr(code);
			}
			return tmp;
		}
	}
}
