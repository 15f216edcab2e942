// Stand-in for the Wwise sound engine: takes banks that start with BKHD, plays nothing.
using System;
using System.Runtime.InteropServices;

public enum AKRESULT { AK_Success = 1, AK_Fail = 2 }

public class AkSoundEngine
{
    public static AKRESULT LoadBank(IntPtr ptr, uint size, out uint bankID)
    {
        bankID = 0;
        if ((ptr & 0xF) != 0 || size < 16 || Marshal.PtrToStringAnsi(ptr, 4) != "BKHD")
            return AKRESULT.AK_Fail;
        bankID = (uint)Marshal.ReadInt32(ptr, 12);
        return AKRESULT.AK_Success;
    }
}

/// <summary>
/// These echo their argument; Wwise's PostEvent plays and returns a playing ID.
/// </summary>
public class AkSoundEnginePINVOKE
{
    public static uint CSharp_PostEvent__SWIG_3(uint jarg1) => jarg1;

    public static uint CSharp_PostEvent__SWIG_5(uint jarg1) => jarg1;

    public static string CSharp_PostEvent__SWIG_9(string jarg1) => jarg1;

    public static string CSharp_PostEvent__SWIG_11(string jarg1) => jarg1;
}
