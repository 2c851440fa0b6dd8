// Stand-in for the Win32 API (user32, gdi32, kernel32, strsafe): window records, fonts, the process
// priority class and a message box on standard output, with the members that Module1 calls.
using System;

internal unsafe struct HWND__
{
  internal int controlId;
  internal int checkState;
  internal HWND__* firstChild;
  internal HWND__* nextSibling;
}

internal unsafe struct tagLOGFONTW
{
  internal int lfHeight;
  internal int lfWidth;
  internal int lfEscapement;
  internal int lfOrientation;
  internal int lfWeight;
  internal byte lfItalic;
  internal byte lfUnderline;
  internal byte lfStrikeOut;
  internal byte lfCharSet;
  internal byte lfOutPrecision;
  internal byte lfClipPrecision;
  internal byte lfQuality;
  internal byte lfPitchAndFamily;
  internal fixed char lfFaceName[32];
}

internal partial class Module1
{
  /// <summary>
  /// The class that SetPriorityClass was last asked for.
  /// </summary>
  internal static uint requestedPriorityClass;

  private static readonly uint[] priorityClasses = { 0x20U, 0x40U, 0x80U, 0x100U, 0x4000U, 0x8000U, 0x100000U, 0x200000U };

  /// <summary>
  /// The buttons of each MB_ button set, in order; the default button is picked by MB_DEFBUTTON1..4.
  /// </summary>
  private static readonly int[][] messageBoxButtons = { new[] { 1 }, new[] { 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 2 }, new[] { 6, 7 }, new[] { 4, 2 }, new[] { 2, 10, 11 } };

  internal static unsafe void* GetCurrentProcess() => (void*) -1;

  internal static unsafe int SetPriorityClass(void* hProcess, uint dwPriorityClass)
  {
    requestedPriorityClass = dwPriorityClass;
    return Array.IndexOf(priorityClasses, dwPriorityClass) >= 0 ? 1 : 0;
  }

  internal static unsafe int MessageBoxW(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
  {
    Console.WriteLine(new string(lpCaption));
    Console.WriteLine(new string(lpText));
    int[] buttons = messageBoxButtons[Math.Min(uType & 0xFU, 6U)];
    int index = (int) (uType >> 8 & 0xFU);
    return index < buttons.Length ? buttons[index] : buttons[0];
  }

  internal static unsafe tagLOGFONTW* CreateFontW(int cHeight, int cWidth, int cEscapement, int cOrientation, int cWeight, uint bItalic, uint bUnderline, uint bStrikeOut, uint iCharSet, uint iOutPrecision, uint iClipPrecision, uint iQuality, uint iPitchAndFamily, char* pszFaceName)
  {
    tagLOGFONTW font = new tagLOGFONTW
    {
      lfHeight = cHeight, lfWidth = cWidth, lfEscapement = cEscapement, lfOrientation = cOrientation, lfWeight = cWeight,
      lfItalic = (byte) bItalic, lfUnderline = (byte) bUnderline, lfStrikeOut = (byte) bStrikeOut, lfCharSet = (byte) iCharSet,
      lfOutPrecision = (byte) iOutPrecision, lfClipPrecision = (byte) iClipPrecision, lfQuality = (byte) iQuality, lfPitchAndFamily = (byte) iPitchAndFamily
    };
    for (int i = 0; pszFaceName != null && i < 31 && pszFaceName[i] != '\0'; i++)
      font.lfFaceName[i] = pszFaceName[i];
    return CreateFontIndirectW(&font);
  }

  internal static unsafe tagLOGFONTW* CreateFontIndirectW(tagLOGFONTW* lplf)
  {
    if (lplf == null)
      return null;
    tagLOGFONTW* font = (tagLOGFONTW*) malloc((ulong) sizeof(tagLOGFONTW));
    *font = *lplf;
    return font;
  }

  /// <summary>
  /// strsafe's length worker: the length before the terminator, or 0x80070057 and length 0 when none
  /// lies within cchMax characters.
  /// </summary>
  internal static unsafe int StringLengthWorkerW(char* psz, ulong cchMax, ulong* pcchLength)
  {
    ulong length = 0UL;
    while (length < cchMax && psz[length] != '\0')
      length++;
    *pcchLength = length < cchMax ? length : 0UL;
    return length < cchMax ? 0 : InvalidArgument;
  }
}
