using System;
using VidLib;

// Lists this machine's network interfaces as the licensing component sees them, and its network status.
unsafe
{
  static string dotted(uint a) => $"{a & 0xFF}.{a >> 8 & 0xFF}.{a >> 16 & 0xFF}.{a >> 24}";

  ll list = default;
  Module1.dss(&list);
  for (int i = 0; i < list.count; i++)
  {
    NetInterface* item = list.items[i];
    Console.WriteLine($"{item->Type,-9} {dotted(item->Address),-15} mask {dotted(item->Mask),-15} address accepted: {Module1.dsl(item->Address, false, false)}, mask valid: {Module1.IsValidNetMask(item->Mask)}");
  }
  uint status;
  bool ok = Module1.GetStatusValue(&status);
  Console.WriteLine($"GetStatusValue: {ok}, {status} interface(s) with a usable address");
}
