/*
 * Drives Module1's runtime helpers: bounded formatting, destination checks, licensing-system sets,
 * turning error codes into MFC exceptions, archive reads, dialog handlers, counters and a timer.
 * Several tests set Module1's static fields (ccn, aio, aip, ane, aaz) before calling a handler.
 * They reset the pointer fields to null afterwards so that no later call sees a stale stack
 * address.
 */
using System.Runtime.InteropServices;
using VidLib;

/// <summary>
/// The tests that touch Module1's static fields stay in this one class, so xunit runs them one after
/// another.
/// </summary>
public unsafe class RuntimeTests
{
  /// <summary>
  /// This is the value the validation helpers return when a check fails.
  /// </summary>
  private const int InvalidArgument = unchecked((int) 0x80070057);

  [Fact]
  public void FormatArgsWritesIntoABoundedBuffer()
  {
    // args is laid out as 8-byte slots: slot 0 holds the string pointer for %s and slot 1 holds 42
    // for %d.
    long* args = stackalloc long[2];
    args[1] = 42L;
    sbyte* narrow = stackalloc sbyte[16];
    fixed (byte* format = "%s=%d\0"u8, key = "key\0"u8)
    {
      args[0] = (long) key;
      Assert.Equal(6, Module1.FormatArgs(narrow, 16UL, (sbyte*) format, (sbyte*) args));
      Assert.Equal("key=42", new string(narrow));
      // With a 4-character buffer the output is cut to "key" plus its terminator, yet the return
      // value is still 6, the full length.
      Assert.Equal(6, Module1.FormatArgs(narrow, 4UL, (sbyte*) format, (sbyte*) args));
      Assert.Equal("key", new string(narrow));
    }
    char* wide = stackalloc char[16];
    fixed (char* format = "%s=%d", key = "key")
    {
      args[0] = (long) key;
      Assert.Equal(6, Module1.FormatArgs(wide, 16UL, format, (sbyte*) args));
      Assert.Equal("key=42", new string(wide));
      Assert.Equal(6, Module1.FormatArgs(wide, 4UL, format, (sbyte*) args));
      Assert.Equal("key", new string(wide));
    }
  }

  [Fact]
  public void DestinationChecks()
  {
    char* text = stackalloc char[4] { 'a', 'b', 'c', 'd' };
    ulong length = 9UL;
    // Both a size of 0 and a size of 11, which exceeds the limit of 10, fail.
    Assert.Equal(InvalidArgument, Module1.ValidateDestination(text, 0UL, 10UL));
    Assert.Equal(InvalidArgument, Module1.ValidateDestination(text, 11UL, 10UL));
    // Without a terminator in the first 4 characters, the check fails and sets length to 0; once
    // text[3] is a terminator, the length found is 3.
    Assert.Equal(InvalidArgument, Module1.ValidateDestinationLength(text, 4UL, &length, 10UL));
    Assert.Equal(0UL, length);
    text[3] = '\0';
    Assert.Equal(0, Module1.ValidateDestinationLength(text, 4UL, &length, 10UL));
    Assert.Equal(3UL, length);
    // A null destination of size 0 passes the extended check with 256 and yields a length of 0.
    Assert.Equal(0, Module1.ValidateDestinationLengthEx(null, 0UL, &length, 10UL, 256U));
    Assert.Equal(0UL, length);
  }

  [Fact]
  public void LicensingSystemSets()
  {
    // The single bits 1, 2, 4 and 8 and the pair 4|8 are accepted; 0, 1|2, 2|4 and 1|4|8 are
    // rejected.
    foreach (uint set in new[] { 1U, 2U, 4U, 8U, 4U | 8U })
      Assert.True(Module1.IsValidLicensingSystemSet(set));
    foreach (uint set in new[] { 0U, 1U | 2U, 4U | 2U, 1U | 4U | 8U })
      Assert.False(Module1.IsValidLicensingSystemSet(set));
  }

  [Fact]
  public void ErrorsBecomeMfcExceptions()
  {
    // cto raises CMemoryException for this code; for the next code it raises COleException
    // carrying that code in m_sc.
    Assert.Throws<CMemoryException>(() => Module1.cto(unchecked((int) 0x8007000E)));
    Assert.Equal(unchecked((int) 0x80004005), Assert.Throws<COleException>(() => Module1.cto(unchecked((int) 0x80004005))).m_sc);
    // AfxCrtErrorCheck returns 0 and 80 unchanged, throws CMemoryException for 12, and throws
    // CInvalidArgException for 22, 34 and 5.
    Assert.Equal(0, Module1.AfxCrtErrorCheck(0));
    Assert.Equal(80, Module1.AfxCrtErrorCheck(80));
    Assert.Throws<CMemoryException>(() => Module1.AfxCrtErrorCheck(12));
    foreach (int error in new[] { 22, 34, 5 })
      Assert.Throws<CInvalidArgException>(() => Module1.AfxCrtErrorCheck(error));

    byte* data = stackalloc byte[4] { 1, 2, 3, 4 };
    int read = 0;
    CArchive* archive = stackalloc CArchive[1];
    archive->m_lpBufCur = data;
    archive->m_lpBufMax = data + 4;
    // dhg takes 4 bytes from the buffer, giving 0x04030201 on a little-endian machine; the next
    // read finds m_lpBufCur at m_lpBufMax and throws CArchiveException with cause 3.
    Module1.dhg(archive, &read, 4U);
    Assert.Equal(0x04030201, read);
    Assert.Equal(3, Assert.Throws<CArchiveException>(() => Module1.dhg(archive, data, 1U)).m_cause);
  }

  [Fact]
  public void DialogHandlers()
  {
    CDynDialogEx* dlg = stackalloc CDynDialogEx[1];
    Assert.Equal(1, Module1.dhd((CDialog*) dlg, 100U, null));
    // OnDialogResult13 acts on the dialog in ccn: it sets the modal result to 13 and leaves m_hWnd
    // null.
    Module1.ccn = dlg;
    Module1.OnDialogResult13(0UL, 0UL, null);
    Assert.Equal(13, dlg->dialog.m_nModalResult);
    Assert.True(dlg->dialog.wnd.m_hWnd == null);
    Module1.dhd((CDialog*) dlg, 100U, null);
    // dbu returns true for a dialog, whose modal result becomes 2, and also for a null dialog
    // pointer.
    Assert.True(Module1.dbu(&dlg, 1000));
    Assert.Equal(2, dlg->dialog.m_nModalResult);
    CDynDialogEx* none = null;
    Assert.True(Module1.dbu(&none, 0));
    Module1.ccn = null;

    HWND__* windows = stackalloc HWND__[3];
    // The parent window links two children in order: control 14, then control 15 with checkState
    // 1.
    windows[1] = new HWND__ { controlId = 14, nextSibling = &windows[2] };
    windows[2] = new HWND__ { controlId = 15, checkState = 1 };
    windows[0] = new HWND__ { firstChild = &windows[1] };
    dlg->dialog.wnd.m_hWnd = windows;
    int state = 0;
    Module1.aio = dlg;
    Module1.aip = &state;
    // dcw stores 1 in *aip, which matches control 15's checkState; with aip null, the second call
    // must still return.
    Module1.dcw(0UL, 0UL, null);
    Assert.Equal(1, state);
    Module1.aip = null;
    Module1.dcw(0UL, 0UL, null);
    Module1.aio = null;

    // With aaz false, successive cwd calls request priority class 0x80 and then 0x20, and aaz
    // stays false.
    Module1.aaz = false;
    Module1.cwd(0UL, 0UL, null);
    Assert.Equal(0x80U, Module1.requestedPriorityClass);
    Module1.cwd(0UL, 0UL, null);
    Assert.Equal(0x20U, Module1.requestedPriorityClass);
    Assert.False(Module1.aaz);

    CRuntimeClass* runtimeClass = Module1.dbp();
    Assert.Equal("CDialogThread", new string(runtimeClass->m_lpszClassName));
    // The factory from dbp's runtime class creates the object that dbb and day then receive.
    CObject* thread = runtimeClass->m_pfnCreateObject();
    Module1.dbb((CDialogThread*) thread);
    Module1.day(thread);

    CFont font = default;
    fixed (char* face = "Arial")
      Assert.Equal(1, Module1.dhl(&font, 12, 0, 0, 0, 400, 0, 0, 0, 0, 0, 0, 0, 0, face));
    tagLOGFONTW* logFont = (tagLOGFONTW*) font.gdiObject.m_hObject;
    Assert.Equal(12, logFont->lfHeight);
    Assert.Equal("Arial", new string(logFont->lfFaceName));
  }

  [Fact]
  public void CountersAndTimer()
  {
    // dia returns ane and then advances it, wrapping from uint.MaxValue to 0.
    Module1.ane = uint.MaxValue - 1U;
    Assert.Equal(uint.MaxValue - 1U, Module1.dia());
    Assert.Equal(uint.MaxValue, Module1.dia());
    Assert.Equal(0U, Module1.dia());

    VidEnableCrashHandler handler;
    int before = Module1.buk;
    // EnterCrashHandler returns its argument and raises buk by one; LeaveCrashHandler lowers it
    // back.
    Assert.True(Module1.EnterCrashHandler(&handler) == &handler);
    Assert.Equal(before + 1, Module1.buk);
    Module1.LeaveCrashHandler(&handler);
    Assert.Equal(before, Module1.buk);

    Timer timer = default;
    Assert.True(Module1.InitTimer(&timer) == &timer);
    // InitTimer returns its argument and sets a nonzero start.
    Assert.NotEqual(0L, timer.start);
  }
}
