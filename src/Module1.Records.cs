/*
 * Holds module-global fields and thin adapters: comparer-shaped wrappers, destructors for keyed
 * pairs, empty teardown hooks, a timer start, and two exit routines that each hand a module-global
 * container to its destroyer.
 */
using System;
using VidLib;

internal partial class Module1
{
  internal static bool aaz;
  internal static unsafe CDynDialogEx* aio;
  internal static unsafe int* aip;
  internal static uint ane;
  internal static int buk;
  internal static unsafe CDynDialogEx* ccn;

  /// <summary>
  /// The module-global map that cux destroys at exit.
  /// </summary>
  private static ho exitMap;

  /// <summary>
  /// The module-global list that eto destroys at exit.
  /// </summary>
  private static jq exitList;

  /// <summary>
  /// Each wrapper below ignores its first argument c and returns the result of comparing a with b.
  /// </summary>
  internal static unsafe int czk(ia* c, hv* a, hv* b) => czg(a, b);

  internal static unsafe int dgr(jh* c, jc* a, jc* b) => dgn(a, b);

  internal static unsafe int doq(kg* c, jx* a, jx* b) => dom(a, b);

  internal static unsafe int dow(ki* c, ka* a, ka* b) => dos(a, b);

  internal static unsafe int drl(dd* c, ck* a, ck* b) => dqz(a, b);

  internal static unsafe int eac(mp* c, NpLicenseSystem** a, NpLicenseSystem** b) => dzy(a, b);

  internal static unsafe int eai(mr* c, NP16License.ApplicationCode* a, NP16License.ApplicationCode* b) => CompareApplicationCode(a, b);

  internal static unsafe int efr(nm* c, IP5License** a, IP5License** b) => CompareLicensePointer(a, b);

  internal static unsafe int efx(no* c, ATL.bu* a, ATL.bu* b) => CompareStringHandle(a, b);

  internal static unsafe int ell(da* c, char* a, char* b) => CompareWideChar(a, b);

  internal static unsafe int enr(cw* c, sbyte* a, sbyte* b) => CompareNarrowChar(a, b);

  internal static unsafe int eqj(cu* c, int* a, int* b) => CompareInt(a, b);

  internal static unsafe int ewp(ls* c, NetInterface* a, NetInterface* b) => CompareNetInterface(a, b);

  /// <summary>
  /// Pair's key is its first field, so the cast addresses it, and ehr zeroes that whole 48-byte
  /// string record without freeing its text.
  /// </summary>
  internal static unsafe void dev(je.Pair* a) => ehr((ck*) a);

  internal static unsafe void dnp(ju.Pair* a) => ehr((ck*) a);

  internal static unsafe void dnr(jv.Pair* a) => ehr((ck*) a);

  internal static unsafe void cyv(ht.Pair* a)
  {
  }

  internal static unsafe void cyt(ht.Pair* a)
  {
  }

  internal static unsafe void cxq(hv* a)
  {
  }

  internal static unsafe void det(jc* a)
  {
  }

  internal static unsafe void dlh(jx* a)
  {
  }

  internal static unsafe void dlk(ka* a)
  {
  }

  internal static unsafe void cwl(hs* a)
  {
  }

  internal static unsafe void ddf(ja* a)
  {
  }

  internal static unsafe void dis(js* a)
  {
  }

  internal static unsafe void diu(jt* a)
  {
  }

  /// <summary>
  /// Milliseconds since system start; a later TickCount64 minus start gives the elapsed time.
  /// </summary>
  internal static unsafe void eok(Timer* a) => a->start = Environment.TickCount64;

  internal static unsafe void cux()
  {
    // exitMap is a static field in movable class storage, so fixed pins it to take its address;
    // the pointer is valid only for the cvm call.
    fixed (ho* map = &exitMap)
      cvm(map);
  }

  internal static unsafe void eto()
  {
    // Pinned the same way, only for the dio call.
    fixed (jq* list = &exitList)
      dio(list);
  }
}
