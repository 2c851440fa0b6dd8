/*
 * Declares license record types; all are empty except NP16License.ApplicationCode, a 16-byte
 * record wrapping one ATL.bu.
 */
using System.Runtime.InteropServices;

internal struct NpLicenseSystem
{
}

internal struct IP5License
{
}

internal struct NPLicense
{
}

internal struct Request
{
}

internal class NP16License
{
  [StructLayout(LayoutKind.Sequential, Size = 16)]
  internal struct ApplicationCode
  {
    internal ATL.bu code;
  }
}
