using System;
using System.Runtime.InteropServices;
using System.Threading;
using VidLib;

internal partial class Module1
{
  private static readonly unsafe AFX_MSGMAP* messageMap = (AFX_MSGMAP*) NativeMemory.AllocZeroed((nuint) sizeof(AFX_MSGMAP));

  private static unsafe CRuntimeClass* dialogThreadClass;

  internal static unsafe CDynDialogItemEx** dey(hx* a, long i) => a->items + i;

  internal static unsafe void dbg(CDynDialogItemEx* a)
  {
  }

  internal static unsafe AFX_MSGMAP* dbk() => messageMap;

  internal static unsafe CDialogThread* daz(CDialogThread* a)
  {
    *a = default;
    return a;
  }

  /// <summary>
  /// The runtime class of CDialogThread, whose objects dbo creates.
  /// </summary>
  internal static unsafe CRuntimeClass* fdp()
  {
    if (dialogThreadClass == null)
    {
      CRuntimeClass* runtimeClass = (CRuntimeClass*) malloc((ulong) sizeof(CRuntimeClass));
      runtimeClass->m_lpszClassName = (sbyte*) Marshal.StringToHGlobalAnsi("CDialogThread");
      runtimeClass->m_nObjectSize = 136;
      runtimeClass->m_pfnCreateObject = &dbo;
      dialogThreadClass = runtimeClass;
    }
    return dialogThreadClass;
  }

  /// <summary>
  /// Waits up to timeout ms until there is no dialog in *dlg or its window is gone; true when that
  /// happened in time.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dbv(CDynDialogEx** dlg, int timeout, long unused)
  {
    long end = Environment.TickCount64 + timeout;
    while (*dlg != null && (*dlg)->dialog.wnd.m_hWnd != null)
    {
      if (Environment.TickCount64 >= end)
        return false;
      Thread.Sleep(1);
    }
    return true;
  }
}
