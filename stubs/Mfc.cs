// Stand-in for MFC: the classes, exceptions and members that Module1 calls, with windows kept as plain
// HWND__ records and archives read from a block of memory.
using System;
using System.Runtime.InteropServices;

internal struct CObject
{
}

internal struct CDumpContext
{
}

/// <summary>
/// An archive loading from the bytes between m_lpBufCur and m_lpBufMax.
/// </summary>
internal unsafe struct CArchive
{
  internal byte* m_lpBufCur;
  internal byte* m_lpBufMax;
}

internal unsafe struct CWnd
{
  internal HWND__* m_hWnd;
}

internal struct CDialog
{
  internal CWnd wnd;
  internal int m_nModalResult;
}

internal struct CButton
{
  internal CWnd wnd;
}

internal unsafe struct CGdiObject
{
  internal void* m_hObject;
}

internal struct CFont
{
  internal CGdiObject gdiObject;
}

internal struct CWinThread
{
}

internal unsafe struct CRuntimeClass
{
  internal sbyte* m_lpszClassName;
  internal int m_nObjectSize;
  internal delegate*<CObject*> m_pfnCreateObject;
}

internal struct AFX_MSGMAP
{
}

internal class CMemoryException : Exception
{
}

internal class COleException : Exception
{
  internal int m_sc;
}

internal class CArchiveException : Exception
{
  internal int m_cause;
}

internal class CInvalidArgException : Exception
{
}

internal partial class Module1
{
  internal static void AfxThrowMemoryException() => throw new CMemoryException();

  internal static void AfxThrowOleException(int sc) => throw new COleException { m_sc = sc };

  internal static void AfxThrowArchiveException(int cause, long lpszArchiveName) => throw new CArchiveException { m_cause = cause };

  internal static void AfxThrowInvalidArgException() => throw new CInvalidArgException();

  /// <summary>
  /// Attaches the handle: 0 for null, else 1.
  /// </summary>
  internal static unsafe int Attach(CGdiObject* a, void* hObject)
  {
    if (hObject == null)
      return 0;
    a->m_hObject = hObject;
    return 1;
  }

  /// <summary>
  /// The child window with that control id, wrapped in a new CWnd, or null.
  /// </summary>
  internal static unsafe CWnd* GetDlgItem(CWnd* a, int nID)
  {
    for (HWND__* child = a->m_hWnd != null ? a->m_hWnd->firstChild : null; child != null; child = child->nextSibling)
    {
      if (child->controlId != nID)
        continue;
      CWnd* wnd = (CWnd*) malloc((ulong) sizeof(CWnd));
      wnd->m_hWnd = child;
      return wnd;
    }
    return null;
  }

  internal static unsafe int GetCheck(CButton* a) => a->wnd.m_hWnd->checkState;

  /// <summary>
  /// Ends the dialog with result nResult; its window is destroyed.
  /// </summary>
  internal static unsafe void EndDialog(CDialog* a, int nResult)
  {
    a->m_nModalResult = nResult;
    free(a->wnd.m_hWnd);
    a->wnd.m_hWnd = null;
  }

  /// <summary>
  /// Creates the dialog's window from the template: 0 for template 0, else 1.
  /// </summary>
  internal static unsafe int dhd(CDialog* a, ulong lpszTemplateName, CWnd* pParentWnd)
  {
    if (lpszTemplateName == 0UL)
      return 0;
    a->wnd.m_hWnd = (HWND__*) NativeMemory.AllocZeroed((nuint) sizeof(HWND__));
    a->m_nModalResult = 0;
    return 1;
  }

  /// <summary>
  /// Copies up to nMax of the bytes that remain and returns how many it copied.
  /// </summary>
  internal static unsafe uint Read(CArchive* a, void* lpBuf, uint nMax)
  {
    uint n = (uint) Math.Min(nMax, a->m_lpBufMax - a->m_lpBufCur);
    memcpy(lpBuf, a->m_lpBufCur, n);
    a->m_lpBufCur += n;
    return n;
  }

  internal static unsafe void fdy(CWinThread* a)
  {
  }
}
