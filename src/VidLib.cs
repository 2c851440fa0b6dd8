/*
 * Declares the records the module works on: counted wide and narrow strings, opaque fixed-size
 * keys, wrappers around maps, the dialog-item array, and the network listing of NetInterface
 * records with its IpType. Several sizes are fixed to match what other code allocates or reports,
 * so they must change together.
 */
using System.Runtime.InteropServices;

namespace VidLib
{
  /// <summary>
  /// Wide string: its text (null or 0-terminated) and its length. A zeroed record is the empty string.
  /// </summary>
  internal unsafe struct cf
  {
    internal char* text;
    /// <summary>
    /// Characters before the terminator; insert keeps text[length] at 0.
    /// </summary>
    internal int length;
  }

  /// <summary>
  /// Narrow string, laid out as cf.
  /// </summary>
  internal unsafe struct cd
  {
    internal sbyte* text;
    internal int length;
  }

  /// <summary>
  /// Padded to 48 bytes; ehr clears all 48, while eih frees and clears only str.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 48)]
  internal struct ck
  {
    internal cf str;
  }

  internal struct ci
  {
    internal cd str;
  }

  /// <summary>
  /// Opaque 16-byte record with no fields declared.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  internal struct hv
  {
  }

  [StructLayout(LayoutKind.Sequential, Size = 16)]
  internal struct jc
  {
  }

  [StructLayout(LayoutKind.Sequential, Size = 16)]
  internal struct jx
  {
  }

  [StructLayout(LayoutKind.Sequential, Size = 16)]
  internal struct ka
  {
  }

  internal struct ht
  {
    internal struct Pair
    {
    }
  }

  internal struct je
  {
    internal struct Pair
    {
      internal ck key;
    }
  }

  internal struct ju
  {
    internal struct Pair
    {
      internal ck key;
    }
  }

  internal struct jv
  {
    internal struct Pair
    {
      internal ck key;
    }
  }

  internal struct ia
  {
  }

  internal struct jh
  {
  }

  internal struct kg
  {
  }

  internal struct ki
  {
  }

  internal struct dd
  {
  }

  internal struct dm
  {
  }

  internal struct cu
  {
  }

  internal struct cw
  {
  }

  internal struct da
  {
  }

  internal struct mp
  {
  }

  internal struct mr
  {
  }

  internal struct nm
  {
  }

  internal struct no
  {
  }

  internal struct ls
  {
  }

  internal struct lv
  {
  }

  internal unsafe struct dn
  {
    internal dd* compare;
  }

  internal unsafe struct lw
  {
    internal ls* compare;
  }

  internal struct hs
  {
  }

  internal struct ho
  {
    internal hs map;
  }

  internal struct ja
  {
  }

  internal struct iz
  {
    internal ja map;
  }

  internal struct js
  {
  }

  internal struct jq
  {
    internal js map;
  }

  internal struct jt
  {
  }

  internal struct jr
  {
    internal jt map;
  }

  /// <summary>
  /// The dialog-item array.
  /// </summary>
  internal unsafe struct hx
  {
    /// <summary>
    /// Indexed by dey, which returns the address of slot i.
    /// </summary>
    internal CDynDialogItemEx** items;
  }

  internal enum IpType
  {
    /// <summary>
    /// Unknown is 0, so a zeroed NetInterface reads as Unknown; Loopback (5) is the type that dte
    /// skips.
    /// </summary>
    Unknown,
    Ethernet,
    TokenRing,
    Fddi,
    Ppp,
    Loopback,
    Slip,
    Other
  }

  /// <summary>
  /// Address and Mask hold the first octet in the low byte.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 120)]
  internal struct NetInterface
  {
    /// <summary>
    /// The record is 120 bytes, matching addInterface's allocation per item.
    /// </summary>
    internal IpType Type;
    internal uint Address;
    internal uint Mask;
  }

  internal unsafe struct ll
  {
    /// <summary>
    /// Each item is its own allocation; addInterface reallocates this array one slot larger per
    /// item, copying the old pointers.
    /// </summary>
    internal NetInterface** items;
    internal int count;
  }

  internal struct Timer
  {
    /// <summary>
    /// Milliseconds from Environment.TickCount64, set by eok.
    /// </summary>
    internal long start;
  }

  internal struct VidEnableCrashHandler
  {
  }

  internal struct VidExpBase
  {
  }

  internal struct ArrayAllocator
  {
  }

  internal struct CDynDialogEx
  {
    internal CDialog dialog;
  }

  internal struct CDynDialogItemEx
  {
    internal CWnd wnd;
  }

  /// <summary>
  /// 136 bytes, the m_nObjectSize that fdp records in CDialogThread's runtime class.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 136)]
  internal struct CDialogThread
  {
    internal CWinThread thread;
  }
}
