/*
 * Small static helpers for native data. Allocation and error helpers pass raw heap calls through
 * or turn CRT and COM failure codes into exceptions. Paired routines tear objects down and free
 * them on request, and fixed-size records are compared byte by byte, with median-of-three pickers
 * built on those comparisons. The rest covers string buffers, an IPv4-style address filter,
 * interface type mapping, a process priority toggle and dialog control helpers. Shared state lives
 * in statics: aaz holds the priority toggle, ane is a counter, and aio/aip are the dialog and
 * output slot used by dcw.
 */
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using VidLib;


internal partial class Module1
{
  /// <summary>
  /// Both the allocator and the old size are ignored; the block comes straight from malloc, so it
  /// must be released through ctn (free), not through delete.
  /// </summary>
  internal static unsafe void* ctl(ArrayAllocator* a, uint nrBytes, uint oldsize_bytes, int __unnamed002) => malloc(nrBytes);

  internal static unsafe void ctn(ArrayAllocator* a, void* p, uint nrBytes, int __unnamed002) => free(p);

  /// <summary>
  /// Turns a failing HRESULT into an exception. Only the out-of-memory code maps to a memory
  /// exception; any other value, including zero, is passed to AfxThrowOleException.
  /// </summary>
  internal static void cto(int hr)
  {
    // E_OUTOFMEMORY
    if (hr == -2147024882)
      AfxThrowMemoryException();
    AfxThrowOleException(hr);
  }

  /// <summary>
  /// Registers cux with _atexit_m so it runs during process shutdown.
  /// </summary>
  internal static unsafe void cuw() => _atexit_m((delegate*<void>) &cux);

  internal static unsafe void cva(VidExpBase* a)
  {
  }

  internal static unsafe void cvm(ho* a) => cwl((hs*) a);

  /// <summary>
  /// Each call flips aaz. The first call (aaz false) raises the process to HIGH_PRIORITY_CLASS
  /// (0x80), and the next call puts it back to NORMAL_PRIORITY_CLASS (0x20).
  /// </summary>
  internal static unsafe void cwd(ulong hparam, ulong lparam, CDynDialogItemEx* cdl)
  {
    // Worked values: with aaz false, ~0 is all ones, and masking with 0x60 then adding 0x20 gives
    // 0x80. With aaz true the mask leaves 0, giving 0x20.
    int priorityClass = 0;
    if (!aaz)
      priorityClass = ~priorityClass;
    SetPriorityClass(GetCurrentProcess(), (uint) ((priorityClass & 0x60) + 0x20));
    aaz = !aaz;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool cwj(ck* b, ck* a) => cwp((cf*) b, (cf*) a);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool cwp(cf* a, cf* b) => !cxt(a, b);

  internal static unsafe void cyb(hv* pointer) => cyr(pointer, 0U);

  /// <summary>
  /// Passes the item to erm as bytes with a length of 16, the record size that the 16-byte memcmp
  /// helpers below also assume.
  /// </summary>
  internal static unsafe uint cyg(hv* item) => erm((byte*) item, 16U);

  /// <summary>
  /// Destroys the pair through cyv. The flag is set only after cyv returns, so the finally block
  /// reaches the two-argument delete only when cyv throws. A null pointer skips cyv and counts as
  /// success.
  /// </summary>
  internal static unsafe void cyq(ht.Pair* pointer)
  {
    bool flag = false;
    ht.Pair* pair = pointer;
    try
    {
      if (pointer != null)
        cyv(pointer);
      flag = true;
    }
    finally
    {
      if (!flag)
        delete(pair, pointer);
    }
  }

  /// <summary>
  /// Runs the cleanup routine cxq, then frees the memory only when bit 0 of b is set. Either way it
  /// returns the same pointer, so a caller passing 0 (as cyb does) keeps the storage.
  /// </summary>
  internal static unsafe void* cyr(hv* a, uint b)
  {
    cxq(a);
    if ((b & 1U) != 0U)
      delete(a);
    return a;
  }

  internal static unsafe void* cys(ht.Pair* a, uint b)
  {
    cyt(a);
    if ((b & 1U) != 0U)
      delete(a);
    return a;
  }

  /// <summary>
  /// memcmp orders the 16 bytes lexicographically by unsigned byte value, not as a numeric field,
  /// so any ordering built on this follows byte order.
  /// </summary>
  internal static unsafe int czg(hv* a, hv* b) => memcmp(a, b, 16UL);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool czh(hv* a, hv* b) => memcmp(a, b, 16UL) < 0;

  /// <summary>
  /// Returns whichever of the three is the median under czh. For example, with a &lt; c &lt; b:
  /// czh(a,b) is true, czh(b,c) is false and czh(a,c) is true, so c is returned. With equal keys,
  /// one of the tied pointers comes back.
  /// </summary>
  internal static unsafe hv* czi(hv* a, hv* b, hv* c)
  {
    if (czh(a, b))
      return czh(b, c) ? b : (czh(a, c) ? c : a);
    return czh(a, c) ? a : (czh(b, c) ? c : b);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool czj(ia* c, hv* a, hv* b) => czk(c, a, b) < 0;

  /// <summary>
  /// Same median-of-three selection as czi, but the ordering comes from czk with context e instead
  /// of a raw byte compare.
  /// </summary>
  internal static unsafe hv* czl(ia* e, hv* a, hv* b, hv* c)
  {
    if (czj(e, a, b))
      return czj(e, b, c) ? b : (czj(e, a, c) ? c : a);
    return czj(e, a, c) ? a : (czj(e, b, c) ? c : b);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool czs(hv* a, hv* b) => memcmp(a, b, 16UL) == 0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool czt(ia* c, hv* a, hv* b) => czk(c, a, b) == 0;

  internal static unsafe void delete(void* a, void* b)
  {
  }

  /// <summary>
  /// Creates a GDI font from the LOGFONT and attaches the handle to the CFont, returning Attach's
  /// result. The handle is not checked before attaching.
  /// </summary>
  internal static unsafe int dac(CFont* a, tagLOGFONTW* lpLogFont) => Attach((CGdiObject*) a, CreateFontIndirectW(lpLogFont));

  internal static unsafe void dah(CObject* a, CArchive* ar)
  {
  }

  internal static unsafe void dai(CObject* a)
  {
  }

  internal static unsafe void daj(CObject* a, CDumpContext* dc)
  {
  }

  internal static unsafe void* dal(ulong nSize) => @new(nSize);

  internal static unsafe int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType) => MessageBoxW(hWnd, lpText, lpCaption, uType);

  /// <summary>
  /// Writes a terminator into the first character only when the buffer pointer is non-null, leaving
  /// an empty string.
  /// </summary>
  internal static unsafe void dat(char* pointer)
  {
    if (pointer == null)
      return;
    *pointer = '\0';
  }

  /// <summary>
  /// The self-assignment check returns early, so daw never sees source and destination as the same
  /// object.
  /// </summary>
  internal static unsafe ck* dax(ck* a, ck* s)
  {
    if (s == a)
      return a;
    daw((cf*) a, (cf*) s);
    return a;
  }

  internal static unsafe void day(void* p) => delete(p);

  internal static unsafe void dbb(CDialogThread* a) => fdy((CWinThread*) a);

  internal static unsafe void* dbf(CDynDialogItemEx* a, uint b)
  {
    dbg(a);
    if ((b & 1U) != 0U)
      delete(a);
    return a;
  }

  internal static unsafe AFX_MSGMAP* dbj(CDynDialogEx* a) => dbk();

  /// <summary>
  /// Allocates 136 bytes and constructs a CDialogThread there with daz. If daz throws, the flag
  /// stays false and the unwind helper frees the block through day. A null allocation yields a null
  /// result without constructing.
  /// </summary>
  internal static unsafe CObject* dbo()
  {
    CDialogThread* thread = (CDialogThread*) @new(136UL);
    bool flag = false;
    CDialogThread* result;
    try
    {
      result = thread != null ? daz(thread) : null;
      flag = true;
    }
    finally
    {
      if (!flag)
        ___CxxCallUnwindDelDtor(&day, thread);
    }
    return (CObject*) result;
  }

  internal static unsafe CRuntimeClass* dbp() => fdp();

  /// <summary>
  /// Closes a dialog that is still open with result code 2, then hands the same slot and timeout to
  /// dbv, whose result is returned.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dbu(CDynDialogEx** dlg, int timeout)
  {
    CDynDialogEx* cdynDialogExPtr = *dlg;
    if (cdynDialogExPtr != null)
      EndDialog((CDialog*) cdynDialogExPtr, 2);
    return dbv(dlg, timeout, 0L);
  }

  /// <summary>
  /// Reads the check state of control 15 on dialog aio into *aip. GetDlgItem runs before the null
  /// check, so only the store is skipped when aip is null.
  /// </summary>
  internal static unsafe void dcw(ulong hparam, ulong lparam, CDynDialogItemEx* cdl)
  {
    CButton* button = (CButton*) GetDlgItem((CWnd*) aio, 15);
    if (aip == null)
      return;
    *aip = GetCheck(button);
  }

  internal static unsafe void ddc(iz* a) => ddf((ja*) a);

  internal static unsafe CDynDialogItemEx** ddl(hx* a, long nIndex) => dey(a, nIndex);

  /// <summary>
  /// Returns the larger value; on a tie the value from a is returned, which equals b's.
  /// </summary>
  internal static unsafe int ddo(int* a, int* b) => *a >= *b ? *a : *b;

  internal static unsafe void deq(je.Pair* a) => eih((ck*) a);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool der(ck* b, ck* a) => cxt((cf*) b, (cf*) a);

  internal static unsafe void dfi(jc* pointer) => dga(pointer, 0U);

  internal static unsafe uint dfn(jc* item) => erm((byte*) item, 16U);

  internal static unsafe void dfz(je.Pair* pointer)
  {
    bool flag = false;
    je.Pair* pair = pointer;
    try
    {
      if (pointer != null)
        dev(pointer);
      flag = true;
    }
    finally
    {
      if (!flag)
        delete(pair, pointer);
    }
  }

  internal static unsafe void* dga(jc* a, uint b)
  {
    det(a);
    if ((b & 1U) != 0U)
      delete(a);
    return a;
  }

  internal static unsafe void* dgb(je.Pair* a, uint b)
  {
    deq(a);
    if ((b & 1U) != 0U)
      delete(a);
    return a;
  }

  internal static unsafe int dgn(jc* a, jc* b) => memcmp(a, b, 16UL);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dgo(jc* a, jc* b) => memcmp(a, b, 16UL) < 0;

  /// <summary>
  /// Median of three under 16-byte memcmp order, same tracing as czi.
  /// </summary>
  internal static unsafe jc* dgp(jc* a, jc* b, jc* c)
  {
    if (dgo(a, b))
      return dgo(b, c) ? b : (dgo(a, c) ? c : a);
    return dgo(a, c) ? a : (dgo(b, c) ? c : b);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dgq(jh* c, jc* a, jc* b) => dgr(c, a, b) < 0;

  internal static unsafe jc* dgs(jh* e, jc* a, jc* b, jc* c)
  {
    if (dgq(e, a, b))
      return dgq(e, b, c) ? b : (dgq(e, a, c) ? c : a);
    return dgq(e, a, c) ? a : (dgq(e, b, c) ? c : b);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dgz(jc* a, jc* b) => memcmp(a, b, 16UL) == 0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dha(jh* c, jc* a, jc* b) => dgr(c, a, b) == 0;

  /// <summary>
  /// The template id is narrowed to 16 bits before forwarding to the ulong overload, so 0x10065
  /// becomes 0x65.
  /// </summary>
  internal static unsafe int dhd(CDialog* a, uint nIDTemplate, CWnd* pParentWnd) => dhd(a, (ulong) (ushort) nIDTemplate, pParentWnd);

  internal static unsafe void dhg(CArchive* a, void* lpBuf, uint nCount)
  {
    // A short read of even one byte is treated as failure and raises an archive exception with
    // cause 3 and no file name.
    if (Read(a, lpBuf, nCount) != nCount)
      AfxThrowArchiveException(3, 0L);
  }

  /// <summary>
  /// Any nonzero memcpy_s result goes through AfxCrtErrorCheck, so a destination smaller than _N
  /// bytes surfaces as an exception unless the code is one of those it returns.
  /// </summary>
  internal static unsafe void dhh(void* _S1, ulong _S1max, void* _S2, ulong _N) => AfxCrtErrorCheck(memcpy_s(_S1, _S1max, _S2, _N));

  internal static unsafe int dhl(
    CFont* a,
    int nHeight,
    int nWidth,
    int nEscapement,
    int nOrientation,
    int nWeight,
    byte bItalic,
    byte bUnderline,
    byte cStrikeOut,
    byte nCharSet,
    byte nOutPrecision,
    byte nClipPrecision,
    byte nQuality,
    byte nPitchAndFamily,
    char* lpszFacename)
  {
    return Attach((CGdiObject*) a, CreateFontW(nHeight, nWidth, nEscapement, nOrientation, nWeight, bItalic, bUnderline, cStrikeOut, nCharSet, nOutPrecision, nClipPrecision, nQuality, nPitchAndFamily, lpszFacename));
  }

  internal static int AfxCrtErrorCheck(int error)
  {
    // Zero and 80 are returned without throwing. 12 raises a memory exception, and 22, 34 and
    // every other unlisted code raise an invalid-argument exception.
    switch (error)
    {
      case 0:
        return error;
      case 12:
        AfxThrowMemoryException();
        return error;
      case 22:
      case 34:
        AfxThrowInvalidArgException();
        return error;
      case 80:
        return error;
      default:
        AfxThrowInvalidArgException();
        return error;
    }
  }

  /// <summary>
  /// Post-increment: returns the current value of ane, then advances it. Once it reaches
  /// uint.MaxValue, the next stored value is 0.
  /// </summary>
  internal static uint dia() => ane++;

  internal static unsafe void dio(jq* a) => dis((js*) a);

  internal static unsafe void dip(jr* a) => diu((jt*) a);

  internal static unsafe void dlb(ju.Pair* a) => eih((ck*) a);

  internal static unsafe void dle(jv.Pair* a) => eih((ck*) a);

  internal static unsafe void dlx(jx* pointer) => dnk(pointer, 0U);

  internal static unsafe uint dmc(jx* item) => erm((byte*) item, 16U);

  internal static unsafe void dmt(ka* pointer) => dnl(pointer, 0U);

  internal static unsafe uint dmy(ka* item) => erm((byte*) item, 16U);

  /// <summary>
  /// Destroys the pair through dnp. The two-argument delete in the finally block runs only if dnp
  /// throws.
  /// </summary>
  internal static unsafe void dni(ju.Pair* pointer)
  {
    bool flag = false;
    ju.Pair* pair = pointer;
    try
    {
      if (pointer != null)
        dnp(pointer);
      flag = true;
    }
    finally
    {
      if (!flag)
        delete(pair, pointer);
    }
  }

  internal static unsafe void dnj(jv.Pair* pointer)
  {
    bool flag = false;
    jv.Pair* pair = pointer;
    try
    {
      if (pointer != null)
        dnr(pointer);
      flag = true;
    }
    finally
    {
      if (!flag)
        delete(pair, pointer);
    }
  }

  /// <summary>
  /// Runs dlh on the object and frees it only when bit 0 of b is set. The original pointer is
  /// always returned.
  /// </summary>
  internal static unsafe void* dnk(jx* a, uint b)
  {
    dlh(a);
    if ((b & 1U) != 0U)
      delete(a);
    return a;
  }

  internal static unsafe void* dnl(ka* a, uint b)
  {
    dlk(a);
    if ((b & 1U) != 0U)
      delete(a);
    return a;
  }

  internal static unsafe void* dnm(ju.Pair* a, uint b)
  {
    dlb(a);
    if ((b & 1U) != 0U)
      delete(a);
    return a;
  }

  internal static unsafe void* dnn(jv.Pair* a, uint b)
  {
    dle(a);
    if ((b & 1U) != 0U)
      delete(a);
    return a;
  }

  internal static unsafe int dom(jx* a, jx* b) => memcmp(a, b, 16UL);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool don(jx* a, jx* b) => memcmp(a, b, 16UL) < 0;

  internal static unsafe jx* doo(jx* a, jx* b, jx* c)
  {
    if (don(a, b))
      return don(b, c) ? b : (don(a, c) ? c : a);
    return don(a, c) ? a : (don(b, c) ? c : b);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dop(kg* c, jx* a, jx* b) => doq(c, a, b) < 0;

  /// <summary>
  /// Median of three for jx records, ordered by doq with context e.
  /// </summary>
  internal static unsafe jx* dor(kg* e, jx* a, jx* b, jx* c)
  {
    if (dop(e, a, b))
      return dop(e, b, c) ? b : (dop(e, a, c) ? c : a);
    return dop(e, a, c) ? a : (dop(e, b, c) ? c : b);
  }

  internal static unsafe int dos(ka* a, ka* b) => memcmp(a, b, 16UL);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dot(ka* a, ka* b) => memcmp(a, b, 16UL) < 0;

  internal static unsafe ka* dou(ka* a, ka* b, ka* c)
  {
    if (dot(a, b))
      return dot(b, c) ? b : (dot(a, c) ? c : a);
    return dot(a, c) ? a : (dot(b, c) ? c : b);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dov(ki* c, ka* a, ka* b) => dow(c, a, b) < 0;

  /// <summary>
  /// Median of three for ka records, ordered by dow with context e.
  /// </summary>
  internal static unsafe ka* dox(ki* e, ka* a, ka* b, ka* c)
  {
    if (dov(e, a, b))
      return dov(e, b, c) ? b : (dov(e, a, c) ? c : a);
    return dov(e, a, c) ? a : (dov(e, b, c) ? c : b);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dpk(jx* a, jx* b) => memcmp(a, b, 16UL) == 0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dpl(kg* c, jx* a, jx* b) => doq(c, a, b) == 0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dpm(ka* a, ka* b) => memcmp(a, b, 16UL) == 0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dpn(ki* c, ka* a, ka* b) => dow(c, a, b) == 0;

  /// <summary>
  /// Median of three over pointer slots. The slots are compared through dqt by the 48 bytes they
  /// point to, so a returned slot pointer, not a record, identifies the median.
  /// </summary>
  internal static unsafe ck** dqr(dm* e, ck** a, ck** b, ck** c)
  {
    if (dqt(e, a, b))
      return dqt(e, b, c) ? b : (dqt(e, a, c) ? c : a);
    return dqt(e, a, c) ? a : (dqt(e, b, c) ? c : b);
  }

  /// <summary>
  /// The context c is not consulted; the order is a plain memcmp of the 48-byte records referenced
  /// by *a and *b.
  /// </summary>
  internal static unsafe int dqs(dm* c, ck** a, ck** b) => memcmp(*a, *b, 48UL);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dqt(dm* c, ck** a, ck** b) => dqs(c, a, b) < 0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dqx(ck* a, ck* b) => memcmp(a, b, 48UL) == 0;

  internal static unsafe int dqz(ck* a, ck* b) => memcmp(a, b, 48UL);

  internal static unsafe ck** drd(dn* e, ck** a, ck** b, ck** c)
  {
    if (dre(e, a, b))
      return dre(e, b, c) ? b : (dre(e, a, c) ? c : a);
    return dre(e, a, c) ? a : (dre(e, b, c) ? c : b);
  }

  /// <summary>
  /// Reads the first pointer-sized field of c as the dd context and orders the two referenced
  /// records by drl.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dre(dn* c, ck** a, ck** b) => drl(*(dd**) c, *a, *b) < 0;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool drj(dd* c, ck* a, ck* b) => drl(c, a, b) == 0;

  internal static unsafe void drr(ck* pointer)
  {
    bool flag = false;
    ck* ptr = pointer;
    try
    {
      if (pointer != null)
        ehr(pointer);
      flag = true;
    }
    finally
    {
      if (!flag)
        delete(ptr, pointer);
    }
  }

  internal static unsafe uint dsb(ck* item) => erm((byte*) item, 48U);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool dsl(uint i, [In] [MarshalAs(UnmanagedType.U1)] bool wantNet, [In] [MarshalAs(UnmanagedType.U1)] bool wantPrivate)
  {
    // A low byte of 255 is always rejected, and a low byte of zero only when wantNet is false. The
    // mask tests and the 10 and 127 low-byte checks apply only when wantPrivate is false. Example:
    // 0x0100007F passes the early checks, is rejected when wantPrivate is false because its low
    // byte is 127, and is accepted when wantPrivate is true.
    if (i == 0U)
      return false;
    uint firstOctet = i & byte.MaxValue;
    if (firstOctet == byte.MaxValue)
      return false;
    if (firstOctet == 0U && !wantNet)
      return false;
    if (!wantPrivate)
    {
      if ((i & 61695U) == 4268U)
        return false;
      if ((i & (uint) ushort.MaxValue) == 43200U)
        return false;
      if (firstOctet == 10U)
        return false;
      if (firstOctet == 127U)
        return false;
    }
    return true;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dss(ll* result)
  {
    // dsu decides which of the two sources fills result. dss returns whichever routine ran, either
    // dsv or dtb, and never both.
    if (dsu())
      return dsv(result);
    return dtb(result);
  }

  internal static unsafe void dsx(NetInterface* a, uint newType)
  {
    // Only the seven listed interface kinds map one to one. Every other value, including wireless
    // or tunnel types, becomes IpType.Other.
    switch ((NetworkInterfaceType) newType)
    {
      case NetworkInterfaceType.Unknown:
        a->Type = IpType.Unknown;
        break;
      case NetworkInterfaceType.Ethernet:
        a->Type = IpType.Ethernet;
        break;
      case NetworkInterfaceType.TokenRing:
        a->Type = IpType.TokenRing;
        break;
      case NetworkInterfaceType.Fddi:
        a->Type = IpType.Fddi;
        break;
      case NetworkInterfaceType.Ppp:
        a->Type = IpType.Ppp;
        break;
      case NetworkInterfaceType.Loopback:
        a->Type = IpType.Loopback;
        break;
      case NetworkInterfaceType.Slip:
        a->Type = IpType.Slip;
        break;
      default:
        a->Type = IpType.Other;
        break;
    }
  }

  internal static unsafe std.bx* dtf(std.bx* a, std.bx* _Right)
  {
    // Empties a first, then appends _Right from position 0 with the maximum count, copying all of
    // it.
    _Tidy(a, false, 0UL);
    append(a, _Right, 0UL, ulong.MaxValue);
    return a;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dth(std.bv* _Left, sbyte* _Right) => !dtk(_Left, _Right);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dtk(std.bv* _Left, sbyte* _Right) => compare(_Left, _Right) == 0;

  internal static unsafe void dtn(NetInterface* pointer) => dtp(pointer, 0U);

  internal static unsafe void dto(NetInterface* pointer)
  {
    bool flag = false;
    NetInterface* netInterface = pointer;
    try
    {
      if (pointer != null)
        dsk(pointer);
      flag = true;
    }
    finally
    {
      if (!flag)
        delete(netInterface, pointer);
    }
  }

  /// <summary>
  /// Runs dsw on the interface record and frees it only when bit 0 of b is set. dtn passes 0,
  /// keeping the storage.
  /// </summary>
  internal static unsafe void* dtp(NetInterface* a, uint b)
  {
    dsw(a);
    if ((b & 1U) != 0U)
      delete(a);
    return a;
  }

  internal static unsafe void dtw(sbyte* pointer)
  {
    if (pointer == null)
      return;
    *pointer = 0;
  }

  internal static unsafe ci* dua(ci* a, ci* s)
  {
    if (s == a)
      return a;
    dtz((cd*) a, (cd*) s);
    return a;
  }

  /// <summary>
  /// The count is in characters, so it is doubled to bytes for memmove: 5 chars moves 10 bytes.
  /// Overlapping ranges are allowed here, unlike in wmemcpy.
  /// </summary>
  internal static unsafe char* wmemmove(char* _S1, char* _S2, ulong _N) => (char*) memmove(_S1, _S2, _N * 2UL);

  internal static unsafe char* dub(char* _First1, char* _First2, ulong _Count) => wmemmove(_First1, _First2, _Count);

  internal static unsafe char* duf(std.ca* a, ulong _Count) => due(_Count, 0L);

  internal static unsafe std.bv* duj(std.bv* a)
  {
    _Tidy(a, false, 0UL);
    return a;
  }

  /// <summary>
  /// Same character-to-byte doubling as wmemmove, but through memcpy, so the ranges must not
  /// overlap.
  /// </summary>
  internal static unsafe char* wmemcpy(char* _S1, char* _S2, ulong _N) => (char*) memcpy(_S1, _S2, _N * 2UL);

  internal static unsafe char* duk(char* _First1, char* _First2, ulong _Count) => wmemcpy(_First1, _First2, _Count);

  internal static unsafe void dum(std.bx* a) => _Tidy(a, true, 0UL);

  internal static unsafe void dun(std.bv* a) => _Tidy(a, true, 0UL);

  internal static unsafe sbyte* dut(std.bz* a, ulong _Count) => dus(_Count, 0L);

  internal static unsafe sbyte* dux(sbyte* _First1, sbyte* _First2, ulong _Count) => (sbyte*) memcpy(_First1, _First2, _Count);

  internal static unsafe std.bv* duq(std.bv* a, sbyte* _Ptr)
  {
    // strlen needs a null-terminated string, and _Ptr is not checked for null before the length is
    // taken.
    return duq(a, _Ptr, strlen(_Ptr));
  }

  /// <summary>
  /// Clears the string with _Tidy(false) before assigning, so the new contents replace rather than
  /// extend the old.
  /// </summary>
  internal static unsafe std.bv* duj(std.bv* a, sbyte* _Ptr)
  {
    _Tidy(a, false, 0UL);
    duq(a, _Ptr);
    return a;
  }

  internal static unsafe NP16License.ApplicationCode* duz(NP16License.ApplicationCode* a)
  {
    fbn((ATL.bu*) a);
    return a;
  }

  internal static unsafe void dvl(NP16License.ApplicationCode* a) => fcq((ATL.bu*) a);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dvx(ATL.bu* str1, ATL.bu* str2) => Compare(str1, GetString((ATL.bw*) str2)) == 0;

  internal static unsafe void dxy(NpLicenseSystem** pointer)
  {
    if (pointer == null)
      return;
    *pointer = null;
  }

  /// <summary>
  /// Passes the slot to erm as 8 bytes, the width of one pointer on a 64-bit build.
  /// </summary>
  internal static unsafe uint dyc(NpLicenseSystem** item) => erm((byte*) item, 8U);

  internal static unsafe void dys(NP16License.ApplicationCode* pointer) => dzh(pointer, 0U);

  /// <summary>
  /// Runs duz only for a non-null code; null is ignored.
  /// </summary>
  internal static unsafe void dyt(NP16License.ApplicationCode* pointer)
  {
    if (pointer == null)
      return;
    duz(pointer);
  }

  internal static unsafe uint dyx(NP16License.ApplicationCode* item) => erm((byte*) item, 16U);

  internal static unsafe void* dzh(NP16License.ApplicationCode* a, uint b)
  {
    dvl(a);
    if ((b & 1U) != 0U)
      delete(a);
    return a;
  }

  /// <summary>
  /// Compares the 8 bytes of the pointer slots themselves, so two slots match only when they hold
  /// the same pointer value, not when the pointees are equal.
  /// </summary>
  internal static unsafe int dzy(NpLicenseSystem** a, NpLicenseSystem** b) => memcmp(a, b, 8UL);
}
