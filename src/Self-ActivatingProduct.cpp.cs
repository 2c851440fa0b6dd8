internal partial class Module1 {
    /// <summary>
    /// Being negative, this value fails the result &gt;= 0 tests in the destination validators, so
    /// callers such as ValidateDestinationLength take their failure branch and report a length of
    /// 0.
    /// </summary>
    private const int InvalidArgument = -2147024809;

    /// <summary>
    /// Compares the 8 raw bytes of the two pointer slots with memcmp, which reads them as unsigned
    /// bytes. The order therefore comes from the stored pointer bytes, not from the objects they
    /// point to. IsEqualSystem reads the same bytes, so the two agree on which elements tie.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessSystem(NpLicenseSystem** left, NpLicenseSystem** right) {
        return memcmp(left, right, 8ul) < 0;
    }
    /// <summary>
    /// Median-of-three: returns whichever of the three slots holds the middle value under
    /// IsLessSystem. Traced with values 3, 1, 2: first&lt;middle fails, first&lt;last fails and
    /// middle&lt;last holds, so last (2) is returned. With ties such as 1, 1, 2 the second test
    /// picks first. Every Median method below uses this same branch layout with its own less-than.
    /// </summary>
    internal static unsafe NpLicenseSystem** MedianSystem(NpLicenseSystem** first, NpLicenseSystem** middle, NpLicenseSystem** last) {
        if (IsLessSystem(first, middle)) {
            if (IsLessSystem(middle, last)) {
                return middle;
            }
            return IsLessSystem(first, last) ? last : first;
        }
        if (IsLessSystem(first, last)) {
            return first;
        }
        return IsLessSystem(middle, last) ? last : middle;
    }
    /// <summary>
    /// Same test as IsLessSystem, but eac does the three-way comparison through the compare object.
    /// Only the sign of its result matters: a negative value means left sorts before right.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessSystemBy(VidLib.mp* compare, NpLicenseSystem** left, NpLicenseSystem** right) {
        return eac(compare, left, right) < 0;
    }
    /// <summary>
    /// Follows MedianSystem step for step but orders through IsLessSystemBy, so the chosen slot
    /// depends on compare rather than on raw bytes.
    /// </summary>
    internal static unsafe NpLicenseSystem** MedianSystemBy(VidLib.mp* compare, NpLicenseSystem** first, NpLicenseSystem** middle, NpLicenseSystem** last) {
        if (IsLessSystemBy(compare, first, middle)) {
            if (IsLessSystemBy(compare, middle, last)) {
                return middle;
            }
            return IsLessSystemBy(compare, first, last) ? last : first;
        }
        if (IsLessSystemBy(compare, first, last)) {
            return first;
        }
        return IsLessSystemBy(compare, middle, last) ? last : middle;
    }
    /// <summary>
    /// Takes its three-way result straight from memcmp over all 16 bytes of each code. The result
    /// is negative, zero or positive as the first differing byte, read unsigned, is lower, equal or
    /// higher. The IsLess and IsEqual methods for application codes read the same 16 bytes, so all
    /// three agree.
    /// </summary>
    internal static unsafe int CompareApplicationCode(NP16License.ApplicationCode* left, NP16License.ApplicationCode* right) {
        return memcmp(left, right, 16ul);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessApplicationCode(NP16License.ApplicationCode* left, NP16License.ApplicationCode* right) {
        return memcmp(left, right, 16ul) < 0;
    }
    /// <summary>
    /// Median-of-three over application codes using the 16-byte ordering; it traces the same way as
    /// MedianSystem.
    /// </summary>
    internal static unsafe NP16License.ApplicationCode* MedianApplicationCode(NP16License.ApplicationCode* first, NP16License.ApplicationCode* middle, NP16License.ApplicationCode* last) {
        if (IsLessApplicationCode(first, middle)) {
            if (IsLessApplicationCode(middle, last)) {
                return middle;
            }
            return IsLessApplicationCode(first, last) ? last : first;
        }
        if (IsLessApplicationCode(first, last)) {
            return first;
        }
        return IsLessApplicationCode(middle, last) ? last : middle;
    }
    /// <summary>
    /// The ordering comes from eai through the compare object instead of memcmp; a negative return
    /// means left comes first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessApplicationCodeBy(VidLib.mr* compare, NP16License.ApplicationCode* left, NP16License.ApplicationCode* right) {
        return eai(compare, left, right) < 0;
    }
    internal static unsafe NP16License.ApplicationCode* MedianApplicationCodeBy(VidLib.mr* compare, NP16License.ApplicationCode* first, NP16License.ApplicationCode* middle, NP16License.ApplicationCode* last) {
        if (IsLessApplicationCodeBy(compare, first, middle)) {
            if (IsLessApplicationCodeBy(compare, middle, last)) {
                return middle;
            }
            return IsLessApplicationCodeBy(compare, first, last) ? last : first;
        }
        if (IsLessApplicationCodeBy(compare, first, last)) {
            return first;
        }
        return IsLessApplicationCodeBy(compare, middle, last) ? last : middle;
    }
    /// <summary>
    /// Tests byte equality of the two stored 8-byte pointer values, matching the ordering used by
    /// IsLessSystem.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualSystem(NpLicenseSystem** left, NpLicenseSystem** right) {
        return memcmp(left, right, 8ul) == 0;
    }
    /// <summary>
    /// Reports equality as judged by eac: true only when it returns exactly zero, consistent with
    /// IsLessSystemBy's use of the same call.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualSystemBy(VidLib.mp* compare, NpLicenseSystem** left, NpLicenseSystem** right) {
        return eac(compare, left, right) == 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualApplicationCode(NP16License.ApplicationCode* left, NP16License.ApplicationCode* right) {
        return memcmp(left, right, 16ul) == 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualApplicationCodeBy(VidLib.mr* compare, NP16License.ApplicationCode* left, NP16License.ApplicationCode* right) {
        return eai(compare, left, right) == 0;
    }
    /// <summary>
    /// The length comes from wcslen, so _Ptr must be non-null and null-terminated. The characters
    /// before the terminator are passed to append, and append's result is returned so calls can
    /// chain.
    /// </summary>
    internal static unsafe std.bx* AppendString(std.bx* target, char* _Ptr) {
        return append(target, _Ptr, wcslen(_Ptr));
    }
    /// <summary>
    /// _Tidy runs on target before the text of _Ptr is added through AppendString. Target itself is
    /// returned so the call can be chained.
    /// </summary>
    internal static unsafe std.bx* AssignString(std.bx* target, char* _Ptr) {
        _Tidy(target, false, 0ul);
        AppendString(target, _Ptr);
        return target;
    }
    internal static unsafe int ValidateLicense(NPLicense* license, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool forceCheck) {
        return 0;
    }
    /// <summary>
    /// A null slot is ignored. Otherwise only the stored license pointer is overwritten with null;
    /// nothing is called on the object it held.
    /// </summary>
    internal static unsafe void ResetLicensePointer(IP5License** pointer) {
        if (pointer != null) {
            *pointer = null;
        }
    }
    /// <summary>
    /// Hashes the 8 bytes of the stored pointer value, not the license object.
    /// IsEqualLicensePointer compares those same 8 bytes, so equal slots give erm identical input.
    /// </summary>
    internal static unsafe uint HashLicensePointer(IP5License** item) {
        return erm((byte*)item, 8u);
    }
    /// <summary>
    /// Runs fcq on the string through DestroyAndMaybeFree with flags 0, so the storage itself is
    /// not deleted.
    /// </summary>
    internal static unsafe void DestroyString(ATL.bu* pointer) {
        DestroyAndMaybeFree(pointer, 0u);
    }
    /// <summary>
    /// Null handles are skipped; any other handle is passed to fbn.
    /// </summary>
    internal static unsafe void ReleaseString(ATL.bu* pointer) {
        if (pointer != null) {
            fbn(pointer);
        }
    }
    /// <summary>
    /// Hashes the 8 bytes at item, the same span IsEqualStringHandle compares, so equal handles
    /// give erm the same input.
    /// </summary>
    internal static unsafe uint HashStringHandle(ATL.bu* item) {
        return erm((byte*)item, 8u);
    }
    /// <summary>
    /// fcq runs first in every case, and delete follows only when bit 0 of flags is set. For
    /// example, flags 1 or 3 delete, while 0 or 2 do not. The same target pointer is returned
    /// either way.
    /// </summary>
    internal static unsafe void* DestroyAndMaybeFree(ATL.bu* target, uint flags) {
        fcq(target);
        if ((flags & 1u) != 0u) {
            delete(target);
        }
        return target;
    }
    /// <summary>
    /// Runs memcmp over the 8 bytes of each slot, giving the raw-byte order shared by the
    /// license-pointer IsLess, Median and IsEqual methods.
    /// </summary>
    internal static unsafe int CompareLicensePointer(IP5License** left, IP5License** right) {
        return memcmp(left, right, 8ul);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessLicensePointer(IP5License** left, IP5License** right) {
        return memcmp(left, right, 8ul) < 0;
    }
    /// <summary>
    /// Median-of-three over license-pointer slots using IsLessLicensePointer, with the same branch
    /// layout as MedianSystem.
    /// </summary>
    internal static unsafe IP5License** MedianLicensePointer(IP5License** first, IP5License** middle, IP5License** last) {
        if (IsLessLicensePointer(first, middle)) {
            if (IsLessLicensePointer(middle, last)) {
                return middle;
            }
            return IsLessLicensePointer(first, last) ? last : first;
        }
        if (IsLessLicensePointer(first, last)) {
            return first;
        }
        return IsLessLicensePointer(middle, last) ? last : middle;
    }
    /// <summary>
    /// Hands the ordering to efr with the compare object; a negative result means left sorts first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessLicensePointerBy(VidLib.nm* compare, IP5License** left, IP5License** right) {
        return efr(compare, left, right) < 0;
    }
    /// <summary>
    /// Uses the same median logic as MedianLicensePointer but orders through efr and compare.
    /// </summary>
    internal static unsafe IP5License** MedianLicensePointerBy(VidLib.nm* compare, IP5License** first, IP5License** middle, IP5License** last) {
        if (IsLessLicensePointerBy(compare, first, middle)) {
            if (IsLessLicensePointerBy(compare, middle, last)) {
                return middle;
            }
            return IsLessLicensePointerBy(compare, first, last) ? last : first;
        }
        if (IsLessLicensePointerBy(compare, first, last)) {
            return first;
        }
        return IsLessLicensePointerBy(compare, middle, last) ? last : middle;
    }
    /// <summary>
    /// Compares only the first 8 bytes at each ATL.bu, read as unsigned bytes. Hashing and equality
    /// for string handles use the same span.
    /// </summary>
    internal static unsafe int CompareStringHandle(ATL.bu* left, ATL.bu* right) {
        return memcmp(left, right, 8ul);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessStringHandle(ATL.bu* left, ATL.bu* right) {
        return memcmp(left, right, 8ul) < 0;
    }
    /// <summary>
    /// Median-of-three using the 8-byte handle order of IsLessStringHandle.
    /// </summary>
    internal static unsafe ATL.bu* MedianStringHandle(ATL.bu* first, ATL.bu* middle, ATL.bu* last) {
        if (IsLessStringHandle(first, middle)) {
            if (IsLessStringHandle(middle, last)) {
                return middle;
            }
            return IsLessStringHandle(first, last) ? last : first;
        }
        if (IsLessStringHandle(first, last)) {
            return first;
        }
        return IsLessStringHandle(middle, last) ? last : middle;
    }
    /// <summary>
    /// Orders through efx and compare; only the sign of the result is used.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessStringHandleBy(VidLib.no* compare, ATL.bu* left, ATL.bu* right) {
        return efx(compare, left, right) < 0;
    }
    /// <summary>
    /// Median-of-three using efx through compare.
    /// </summary>
    internal static unsafe ATL.bu* MedianStringHandleBy(VidLib.no* compare, ATL.bu* first, ATL.bu* middle, ATL.bu* last) {
        if (IsLessStringHandleBy(compare, first, middle)) {
            if (IsLessStringHandleBy(compare, middle, last)) {
                return middle;
            }
            return IsLessStringHandleBy(compare, first, last) ? last : first;
        }
        if (IsLessStringHandleBy(compare, first, last)) {
            return first;
        }
        return IsLessStringHandleBy(compare, middle, last) ? last : middle;
    }
    /// <summary>
    /// True when both slots hold byte-identical 8-byte values.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualLicensePointer(IP5License** left, IP5License** right) {
        return memcmp(left, right, 8ul) == 0;
    }
    /// <summary>
    /// A zero result from efr counts as equal, matching IsLessLicensePointerBy's ordering.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualLicensePointerBy(VidLib.nm* compare, IP5License** left, IP5License** right) {
        return efr(compare, left, right) == 0;
    }
    /// <summary>
    /// True when the first 8 bytes of both handles match, the same span HashStringHandle hashes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualStringHandle(ATL.bu* left, ATL.bu* right) {
        return memcmp(left, right, 8ul) == 0;
    }
    /// <summary>
    /// A zero result from efx means equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualStringHandleBy(VidLib.no* compare, ATL.bu* left, ATL.bu* right) {
        return efx(compare, left, right) == 0;
    }
    /// <summary>
    /// Passes both arguments straight to fss and returns its pointer.
    /// </summary>
    internal static unsafe sbyte* strchr(sbyte* _Str, int _Ch) {
        return fss(_Str, _Ch);
    }
    /// <summary>
    /// Returns 1 for characters that isalpha or isdigit accept and for '-', '.' and ':', and 0 for
    /// anything else. For example, 'a', '7' and ':' give 1, while '/' and ' ' give 0.
    /// </summary>
    internal static unsafe int IsHostChar(Request* request, sbyte ch) {
        int result;
        if (isalpha(ch) == 0 && isdigit(ch) == 0 && ch != '-' && ch != '.' && ch != ':') {
            result = 0;
        } else {
            result = 1;
        }
        return result;
    }
    /// <summary>
    /// Returns wcslen of str, so str must be non-null and null-terminated.
    /// </summary>
    internal static unsafe ulong WideLength(char* str) {
        return wcslen(str);
    }
    /// <summary>
    /// Unlike WideLength, a null str is allowed here and yields null instead of reaching wcschr.
    /// </summary>
    internal static unsafe char* FindWideChar(char* str, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char c) {
        if (str == null) {
            return null;
        }
        return wcschr(str, c);
    }
    /// <summary>
    /// Narrow overload: forwards the buffer, its size in count, the format and the argument pointer
    /// to c99_vsnprintfA and returns its result.
    /// </summary>
    internal static unsafe int FormatArgs(sbyte* s, ulong count, sbyte* format, sbyte* argptr) {
        return c99_vsnprintfA(s, count, format, argptr);
    }
    /// <summary>
    /// Wide overload of the same call, chosen by the char* buffer type, which dispatches to
    /// c99_vsnprintfW.
    /// </summary>
    internal static unsafe int FormatArgs(char* s, ulong count, char* format, sbyte* argptr) {
        return c99_vsnprintfW(s, count, format, argptr);
    }
    /// <summary>
    /// Returns its wide argument and ignores the narrow one. SelectNarrow below does the reverse,
    /// so the two pick a string by character type.
    /// </summary>
    internal static unsafe char* SelectWide(sbyte* s, char* s2) {
        return s2;
    }
    internal static unsafe sbyte* SelectNarrow(sbyte* s, char* s2) {
        return s;
    }
    /// <summary>
    /// Identity conversion for narrow characters.
    /// </summary>
    internal static sbyte ToNarrowChar(sbyte c) {
        return c;
    }
    /// <summary>
    /// Converts using C# sbyte-to-char rules, which sign-extend: -1 becomes U+FFFF, while 65 stays
    /// 65.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static char ToWideChar(sbyte c) {
        return (char)c;
    }
    /// <summary>
    /// Values listed in the switch return fixed results and are checked first, so tolower never
    /// sees them. Every other input goes through the C library tolower and is cast back to sbyte.
    /// </summary>
    internal static sbyte ToLowerNarrow(int c) {
        switch (c) {
        case -118:
            return -102;
        case -116:
            return -100;
        case -97:
            return -1;
        case -64:
            return -32;
        case -63:
            return -31;
        case -62:
            return -30;
        case -61:
            return -29;
        case -60:
            return -28;
        case -59:
            return -27;
        case -58:
            return -26;
        case -57:
            return -25;
        case -56:
            return -24;
        case -55:
            return -23;
        case -54:
            return -22;
        case -53:
            return -21;
        case -52:
            return -20;
        case -51:
            return -19;
        case -50:
            return -18;
        case -49:
            return -17;
        case -47:
            return -15;
        case -46:
            return -14;
        case -45:
            return -13;
        case -44:
            return -12;
        case -43:
            return -11;
        case -42:
            return -10;
        case -40:
            return -8;
        case -39:
            return -7;
        case -38:
            return -6;
        case -37:
            return -5;
        case -36:
            return -4;
        case -35:
            return -3;
        }
        return (sbyte)tolower(c);
    }
    /// <summary>
    /// The ushort cast keeps only the low 16 bits before towlower; for example, 0x10041 becomes
    /// 0x0041.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static char ToLowerWide(int c) {
        return (char)towlower((ushort)c);
    }
    /// <summary>
    /// Reinterprets both ci pointers as cd and reuses NotEqualStrings, so the answer is the
    /// negation of eic.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NotEqualNarrow(VidLib.ci* left, VidLib.ci* right) {
        return NotEqualStrings((VidLib.cd*)left, (VidLib.cd*)right);
    }
    /// <summary>
    /// Casts both ck pointers to cf and forwards place to eif unchanged; AppendWide calls the same
    /// routine with -1.
    /// </summary>
    internal static unsafe void ConcatWide(VidLib.ck* target, VidLib.ck* s, int place) {
        eif((VidLib.cf*)target, (VidLib.cf*)s, place);
    }
    /// <summary>
    /// True exactly when eic returns false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NotEqualStrings(VidLib.cd* left, VidLib.cd* right) {
        return !eic(left, right);
    }
    /// <summary>
    /// Returns whatever eit yields for target.
    /// </summary>
    internal static unsafe char* GetWideBuffer(VidLib.ck* target) {
        return eit(target);
    }
    /// <summary>
    /// Calls eif with place -1, then returns target so appends can chain.
    /// </summary>
    internal static unsafe VidLib.ck* AppendWide(VidLib.ck* target, VidLib.ck* source) {
        eif((VidLib.cf*)target, (VidLib.cf*)source, -1);
        return target;
    }
    /// <summary>
    /// Compares the single char each pointer addresses as unsigned 16-bit values: 1 if left is
    /// greater, -1 if smaller and 0 if equal.
    /// </summary>
    internal static unsafe int CompareWideChar(char* left, char* right) {
        char leftValue = *left;
        char rightValue = *right;
        if (leftValue > rightValue) {
            return 1;
        }
        return leftValue != rightValue ? -1 : 0;
    }
    /// <summary>
    /// Returns ejg's result for target.
    /// </summary>
    internal static unsafe sbyte* GetNarrowBuffer(VidLib.ci* target) {
        return ejg(target);
    }
    /// <summary>
    /// Narrow counterpart of AppendWide: calls eia with place -1 on cd-cast pointers, then returns
    /// target.
    /// </summary>
    internal static unsafe VidLib.ci* AppendNarrow(VidLib.ci* target, VidLib.ci* source) {
        eia((VidLib.cd*)target, (VidLib.cd*)source, -1);
        return target;
    }
    /// <summary>
    /// Compares one sbyte each as signed values, so -1 against 1 gives -1. CompareUnsignedChar
    /// below orders the same pair the other way round.
    /// </summary>
    internal static unsafe int CompareNarrowChar(sbyte* left, sbyte* right) {
        sbyte leftValue = *left;
        sbyte rightValue = *right;
        if (leftValue > rightValue) {
            return 1;
        }
        return leftValue != rightValue ? -1 : 0;
    }
    /// <summary>
    /// Casts target to cf and returns elp's result for c.
    /// </summary>
    internal static unsafe uint WideFind(VidLib.ck* target, char* c) {
        return elp((VidLib.cf*)target, c);
    }
    /// <summary>
    /// Casts target to cf and returns els's result for c.
    /// </summary>
    internal static unsafe int WideCompare(VidLib.ck* target, char* c) {
        return els((VidLib.cf*)target, c);
    }
    /// <summary>
    /// Narrow version of WideFind: calls env on the cd-cast target.
    /// </summary>
    internal static unsafe uint NarrowFind(VidLib.ci* target, sbyte* c) {
        return env((VidLib.cd*)target, c);
    }
    /// <summary>
    /// Narrow version of WideCompare: calls eny on the cd-cast target.
    /// </summary>
    internal static unsafe int NarrowCompare(VidLib.ci* target, sbyte* c) {
        return eny((VidLib.cd*)target, c);
    }
    /// <summary>
    /// Equal bytes give 0. Otherwise both are read as unsigned bytes, so -1 (255) against 1 gives
    /// 1, the reverse of CompareNarrowChar.
    /// </summary>
    internal static unsafe int CompareUnsignedChar(sbyte* left, sbyte* right) {
        sbyte leftValue = *left;
        sbyte rightValue = *right;
        if (leftValue == rightValue) {
            return 0;
        }
        return (byte)leftValue >= (byte)rightValue ? 1 : -1;
    }
    /// <summary>
    /// Median-of-three using IsLessWideChar's byte ordering.
    /// </summary>
    internal static unsafe char* MedianWideChar(char* first, char* middle, char* last) {
        if (IsLessWideChar(first, middle)) {
            if (IsLessWideChar(middle, last)) {
                return middle;
            }
            return IsLessWideChar(first, last) ? last : first;
        }
        if (IsLessWideChar(first, last)) {
            return first;
        }
        return IsLessWideChar(middle, last) ? last : middle;
    }
    /// <summary>
    /// Runs memcmp over the 2 bytes of each char, so the order follows the raw bytes in memory
    /// rather than the char value that CompareWideChar reads.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessWideChar(char* left, char* right) {
        return memcmp(left, right, 2ul) < 0;
    }
    /// <summary>
    /// True when both 2-byte chars are byte-identical; HashWideChar hashes the same 2 bytes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualWideChar(char* left, char* right) {
        return memcmp(left, right, 2ul) == 0;
    }
    /// <summary>
    /// Returns the raw three-way memcmp result over 2 bytes.
    /// </summary>
    internal static unsafe int CompareWideCharBytes(char* left, char* right) {
        return memcmp(left, right, 2ul);
    }
    /// <summary>
    /// Median-of-three ordered by ell through compare.
    /// </summary>
    internal static unsafe char* MedianWideCharBy(VidLib.da* compare, char* first, char* middle, char* last) {
        if (IsLessWideCharBy(compare, first, middle)) {
            if (IsLessWideCharBy(compare, middle, last)) {
                return middle;
            }
            return IsLessWideCharBy(compare, first, last) ? last : first;
        }
        if (IsLessWideCharBy(compare, first, last)) {
            return first;
        }
        return IsLessWideCharBy(compare, middle, last) ? last : middle;
    }
    /// <summary>
    /// A negative result from ell means left sorts first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessWideCharBy(VidLib.da* compare, char* left, char* right) {
        return ell(compare, left, right) < 0;
    }
    /// <summary>
    /// A zero result from ell means equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualWideCharBy(VidLib.da* compare, char* left, char* right) {
        return ell(compare, left, right) == 0;
    }
    /// <summary>
    /// Passes the 2 bytes of the char to erm.
    /// </summary>
    internal static unsafe uint HashWideChar(char* item) {
        return erm((byte*)item, 2u);
    }
    /// <summary>
    /// Median-of-three using a single-byte memcmp.
    /// </summary>
    internal static unsafe sbyte* MedianNarrowChar(sbyte* first, sbyte* middle, sbyte* last) {
        if (IsLessNarrowChar(first, middle)) {
            if (IsLessNarrowChar(middle, last)) {
                return middle;
            }
            return IsLessNarrowChar(first, last) ? last : first;
        }
        if (IsLessNarrowChar(first, last)) {
            return first;
        }
        return IsLessNarrowChar(middle, last) ? last : middle;
    }
    /// <summary>
    /// memcmp on one byte reads it unsigned, so -1 (255) sorts after 1, as in CompareUnsignedChar.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessNarrowChar(sbyte* left, sbyte* right) {
        return memcmp(left, right, 1ul) < 0;
    }
    /// <summary>
    /// Tests equality of a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualNarrowChar(sbyte* left, sbyte* right) {
        return memcmp(left, right, 1ul) == 0;
    }
    /// <summary>
    /// Returns the three-way memcmp result on one byte.
    /// </summary>
    internal static unsafe int CompareNarrowCharBytes(sbyte* left, sbyte* right) {
        return memcmp(left, right, 1ul);
    }
    /// <summary>
    /// Median-of-three ordered by enr.
    /// </summary>
    internal static unsafe sbyte* MedianNarrowCharBy(VidLib.cw* compare, sbyte* first, sbyte* middle, sbyte* last) {
        if (IsLessNarrowCharBy(compare, first, middle)) {
            if (IsLessNarrowCharBy(compare, middle, last)) {
                return middle;
            }
            return IsLessNarrowCharBy(compare, first, last) ? last : first;
        }
        if (IsLessNarrowCharBy(compare, first, last)) {
            return first;
        }
        return IsLessNarrowCharBy(compare, middle, last) ? last : middle;
    }
    /// <summary>
    /// A negative result from enr means less.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessNarrowCharBy(VidLib.cw* compare, sbyte* left, sbyte* right) {
        return enr(compare, left, right) < 0;
    }
    /// <summary>
    /// A zero result from enr means equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualNarrowCharBy(VidLib.cw* compare, sbyte* left, sbyte* right) {
        return enr(compare, left, right) == 0;
    }
    /// <summary>
    /// Passes the single byte to erm.
    /// </summary>
    internal static unsafe uint HashNarrowChar(sbyte* item) {
        return erm((byte*)item, 1u);
    }
    /// <summary>
    /// Calls eok on the timer and returns the same pointer so construction can chain.
    /// </summary>
    internal static unsafe VidLib.Timer* InitTimer(VidLib.Timer* timer) {
        eok(timer);
        return timer;
    }
    internal static unsafe void DisposeTimer(VidLib.Timer* timer) {
    }
    /// <summary>
    /// Compares numerically as signed values, so -1 against 1 gives -1.
    /// </summary>
    internal static unsafe int CompareInt(int* left, int* right) {
        int leftValue = *left;
        int rightValue = *right;
        if (leftValue == rightValue) {
            return 0;
        }
        return leftValue >= rightValue ? 1 : -1;
    }
    /// <summary>
    /// Median-of-three using IsLessInt, which orders by raw bytes.
    /// </summary>
    internal static unsafe int* MedianInt(int* first, int* middle, int* last) {
        if (IsLessInt(first, middle)) {
            if (IsLessInt(middle, last)) {
                return middle;
            }
            return IsLessInt(first, last) ? last : first;
        }
        if (IsLessInt(first, last)) {
            return first;
        }
        return IsLessInt(middle, last) ? last : middle;
    }
    /// <summary>
    /// memcmp over the 4 bytes compares unsigned bytes, not signed values. -1 is all 0xFF bytes, so
    /// it sorts after 1 here, although CompareInt puts it first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessInt(int* left, int* right) {
        return memcmp(left, right, 4ul) < 0;
    }
    /// <summary>
    /// Byte-identical 4-byte values, which for an int means numerically equal; HashInt reads the
    /// same bytes.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualInt(int* left, int* right) {
        return memcmp(left, right, 4ul) == 0;
    }
    /// <summary>
    /// Returns the raw memcmp result, in the same order as IsLessInt.
    /// </summary>
    internal static unsafe int CompareIntBytes(int* left, int* right) {
        return memcmp(left, right, 4ul);
    }
    /// <summary>
    /// Median-of-three ordered by eqj.
    /// </summary>
    internal static unsafe int* MedianIntBy(VidLib.cu* compare, int* first, int* middle, int* last) {
        if (IsLessIntBy(compare, first, middle)) {
            if (IsLessIntBy(compare, middle, last)) {
                return middle;
            }
            return IsLessIntBy(compare, first, last) ? last : first;
        }
        if (IsLessIntBy(compare, first, last)) {
            return first;
        }
        return IsLessIntBy(compare, middle, last) ? last : middle;
    }
    /// <summary>
    /// A negative result from eqj means less.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessIntBy(VidLib.cu* compare, int* left, int* right) {
        return eqj(compare, left, right) < 0;
    }
    /// <summary>
    /// A zero result from eqj means equal.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualIntBy(VidLib.cu* compare, int* left, int* right) {
        return eqj(compare, left, right) == 0;
    }
    /// <summary>
    /// Null is skipped; otherwise the int is set to 0.
    /// </summary>
    internal static unsafe void ResetInt(int* pointer) {
        if (pointer != null) {
            *pointer = 0;
        }
    }
    /// <summary>
    /// Passes the 4 bytes of the int to erm.
    /// </summary>
    internal static unsafe uint HashInt(int* item) {
        return erm((byte*)item, 4u);
    }
    /// <summary>
    /// Checks only the size: 0, or anything above cchMax, fails with InvalidArgument, and pszDest
    /// is not examined. With cchMax 100, sizes 1 through 100 pass, while 0 and 101 fail.
    /// </summary>
    internal static unsafe int ValidateDestination(char* pszDest, ulong cchDest, ulong cchMax) {
        int result = 0;
        if (cchDest == 0ul || cchDest > cchMax) {
            result = InvalidArgument;
        }
        return result;
    }
    /// <summary>
    /// Runs the size check first and measures the string with StringLengthWorkerW only if it
    /// passes. On a failed check the reported length is set to 0, so pcchDestLength must be
    /// writable either way.
    /// </summary>
    internal static unsafe int ValidateDestinationLength(char* pszDest, ulong cchDest, ulong* pcchDestLength, ulong cchMax) {
        int result = ValidateDestination(pszDest, cchDest, cchMax);
        if (result >= 0) {
            result = StringLengthWorkerW(pszDest, cchDest, pcchDestLength);
        } else {
            *pcchDestLength = 0ul;
        }
        return result;
    }
    /// <summary>
    /// Flag 256 loosens the rules: a null buffer passes when its size is 0, and a non-null buffer
    /// of size 0 passes too, but sizes above cchMax still fail. Without the flag the strict
    /// ValidateDestination applies and rejects size 0.
    /// </summary>
    internal static unsafe int ValidateDestinationEx(char* pszDest, ulong cchDest, ulong cchMax, uint dwFlags) {
        int result = 0;
        if ((dwFlags & 256u) != 0u) {
            if (pszDest == null && cchDest != 0ul || cchDest > cchMax) {
                result = InvalidArgument;
            }
        } else {
            result = ValidateDestination(pszDest, cchDest, cchMax);
        }
        return result;
    }
    /// <summary>
    /// Flag 256 selects the relaxed checks of ValidateDestinationEx. For example, a null buffer of
    /// size 0 passes and reports length 0 without being read. Without the flag this is the strict
    /// ValidateDestinationLength.
    /// </summary>
    internal static unsafe int ValidateDestinationLengthEx(char* pszDest, ulong cchDest, ulong* pcchDestLength, ulong cchMax, uint dwFlags) {
        int result;
        if ((dwFlags & 256u) != 0u) {
            result = ValidateDestinationEx(pszDest, cchDest, cchMax, dwFlags);
            // A zero-sized buffer skips StringLengthWorkerW entirely and reports length 0.
            // pcchDestLength must be writable on every path, including failure.
            if (result >= 0 && cchDest != 0ul) {
                result = StringLengthWorkerW(pszDest, cchDest, pcchDestLength);
            } else {
                *pcchDestLength = 0ul;
            }
        } else {
            result = ValidateDestinationLength(pszDest, cchDest, pcchDestLength, cchMax);
        }
        return result;
    }
    /// <summary>
    /// Increments the shared counter buk and returns handler unchanged. Each call is meant to pair
    /// with LeaveCrashHandler, which decrements buk, so buk rises by one for each Enter not yet
    /// matched.
    /// </summary>
    internal static unsafe VidLib.VidEnableCrashHandler* EnterCrashHandler(VidLib.VidEnableCrashHandler* handler) {
        buk++;
        return handler;
    }
    internal static unsafe void LeaveCrashHandler(VidLib.VidEnableCrashHandler* handler) {
        buk--;
    }
    /// <summary>
    /// Zero is rejected outright. Any other mask is byte-reversed and must then read as a run of
    /// ones from bit 31 followed only by zeros.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsValidNetMask(uint mask) {
        if (mask == 0u) {
            return false;
        }
        // Reverses all four bytes, moving the lowest byte to the top and the highest to the
        // bottom. For example, 0x00FFFFFF becomes 0xFFFFFF00, and 0x0000FFFF becomes 0xFFFF0000.
        mask = (mask & 65280u | mask << 16) << 8 | (mask & 16711680u | mask >> 16) >> 8;
        bool zeroSeen = false;
        // Scans from the top bit down, and after the first zero any later one bit fails.
        // 0xFFFFFF00 passes, 0xFF00FF00 fails at bit 15, and 0xFFFFFFFF passes because no zero is
        // ever seen.
        for (int bit = 31; bit >= 0; bit--) {
            if (!zeroSeen) {
                if ((1 << bit & (int)mask) == 0) {
                    zeroSeen = true;
                }
            } else if ((1 << bit & (int)mask) != 0) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Counts the set bits: exactly one is valid, exactly two is valid only if they are the 4 and 8
    /// bits, and any other count fails. So 8 and 12 pass, while 0, 5 and 14 fail.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsValidLicensingSystemSet(uint allowedLicensingSystems) {
        bool hasFourAndEight = (allowedLicensingSystems & 4u) != 0u && (allowedLicensingSystems & 8u) != 0u;
        int count = 0;
        // Counts ones by shifting right and stops as soon as the remaining value is 0, so it runs
        // at most 32 times.
        while (allowedLicensingSystems != 0u) {
            count = count + (int)(allowedLicensingSystems & 1u);
            allowedLicensingSystems = allowedLicensingSystems >> 1;
        }
        if (count == 2) {
            return hasFourAndEight;
        }
        return count == 1;
    }
    /// <summary>
    /// Returns dte's result for result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetStatusValue(uint* result) {
        return dte(result);
    }
    /// <summary>
    /// Passes eto to _atexit_m as a function pointer.
    /// </summary>
    internal static unsafe void RegisterExitHandler() {
        _atexit_m((delegate*<void>)(&eto));
    }
    /// <summary>
    /// Ends the dialog held in the shared ccn with result 12; it acts on ccn rather than on dlg.
    /// </summary>
    internal static unsafe void OnDialogResult12(ulong hparam, ulong lparam, VidLib.CDynDialogItemEx* dlg) {
        EndDialog((CDialog*)ccn, 12);
    }
    /// <summary>
    /// Same as OnDialogResult12, but with result 13.
    /// </summary>
    internal static unsafe void OnDialogResult13(ulong hparam, ulong lparam, VidLib.CDynDialogItemEx* dlg) {
        EndDialog((CDialog*)ccn, 13);
    }
    /// <summary>
    /// Same as OnDialogResult12, but with result 14.
    /// </summary>
    internal static unsafe void OnDialogResult14(ulong hparam, ulong lparam, VidLib.CDynDialogItemEx* dlg) {
        EndDialog((CDialog*)ccn, 14);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool StringEquals(ATL.bu* str1, char* psz2) {
        // Compare reports equality as 0. Any other value means the strings differ.
        return Compare(str1, psz2) == 0;
    }
    /// <summary>
    /// Hashes all 120 bytes of the structure, the same span IsEqualNetInterface compares, so
    /// byte-equal entries hash alike.
    /// </summary>
    internal static unsafe uint HashNetInterface(VidLib.NetInterface* item) {
        return erm((byte*)item, 120u);
    }
    /// <summary>
    /// Returns the three-way memcmp result over the full 120 bytes.
    /// </summary>
    internal static unsafe int CompareNetInterface(VidLib.NetInterface* left, VidLib.NetInterface* right) {
        return memcmp(left, right, 120ul);
    }
    /// <summary>
    /// Orders two element slots through CompareNetInterfaceBy, by the 120 bytes of the structures
    /// they point to.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessNetInterfaceBy(VidLib.lv* compare, VidLib.NetInterface** left, VidLib.NetInterface** right) {
        return CompareNetInterfaceBy(compare, left, right) < 0;
    }
    /// <summary>
    /// Reads a VidLib.ls pointer from the start of compare and passes it to ewp along with both
    /// dereferenced elements; a negative result means left comes first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsLessNetInterfaceIndirect(VidLib.lw* compare, VidLib.NetInterface** left, VidLib.NetInterface** right) {
        return ewp(*(VidLib.ls**)compare, *left, *right) < 0;
    }
    /// <summary>
    /// Dereferences both slots and runs memcmp over the 120-byte structures they point to, so slots
    /// pointing to byte-identical entries compare equal.
    /// </summary>
    internal static unsafe int CompareNetInterfaceBy(VidLib.lv* compare, VidLib.NetInterface** left, VidLib.NetInterface** right) {
        return memcmp(*left, *right, 120ul);
    }
    /// <summary>
    /// True when all 120 bytes match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualNetInterface(VidLib.NetInterface* left, VidLib.NetInterface* right) {
        return memcmp(left, right, 120ul) == 0;
    }
    /// <summary>
    /// Equality as judged by ewp: zero means equal, matching IsLessNetInterfaceIndirect's use of
    /// ewp.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsEqualNetInterfaceBy(VidLib.ls* compare, VidLib.NetInterface* left, VidLib.NetInterface* right) {
        return ewp(compare, left, right) == 0;
    }
    /// <summary>
    /// Median-of-three over element slots, ordered by the bytes of the structures they point to.
    /// </summary>
    internal static unsafe VidLib.NetInterface** MedianNetInterfaceBy(VidLib.lv* compare, VidLib.NetInterface** first, VidLib.NetInterface** middle, VidLib.NetInterface** last) {
        if (IsLessNetInterfaceBy(compare, first, middle)) {
            if (IsLessNetInterfaceBy(compare, middle, last)) {
                return middle;
            }
            return IsLessNetInterfaceBy(compare, first, last) ? last : first;
        }
        if (IsLessNetInterfaceBy(compare, first, last)) {
            return first;
        }
        return IsLessNetInterfaceBy(compare, middle, last) ? last : middle;
    }
}
