using System.Buffers.Binary;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using VidLib;

internal partial class Module1
{
  internal static unsafe void dsk(NetInterface* a) => *a = default;

  internal static unsafe void dsw(NetInterface* a)
  {
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool dsu() => NetworkInterface.GetAllNetworkInterfaces().Length > 0;

  /// <summary>
  /// Lists one interface per IPv4 address of each network adapter; true when it listed any.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dsv(ll* result)
  {
    int count = result->count;
    foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
    {
      foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
      {
        if (address.Address.AddressFamily == AddressFamily.InterNetwork)
          addInterface(result, (uint) adapter.NetworkInterfaceType, address.Address, address.IPv4Mask);
      }
    }
    return result->count > count;
  }

  /// <summary>
  /// The fallback: one interface per IPv4 address of the host name, with no mask; true when it listed
  /// any.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dtb(ll* result)
  {
    int count = result->count;
    try
    {
      foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
      {
        if (address.AddressFamily == AddressFamily.InterNetwork)
          addInterface(result, (uint) NetworkInterfaceType.Unknown, address, IPAddress.Any);
      }
    }
    catch (SocketException)
    {
    }
    return result->count > count;
  }

  /// <summary>
  /// Writes how many listed interfaces are not loopback and carry a public or private host address;
  /// true when there are any.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool dte(uint* result)
  {
    ll list = default;
    dss(&list);
    uint count = 0U;
    for (int i = 0; i < list.count; i++)
    {
      if (list.items[i]->Type != IpType.Loopback && dsl(list.items[i]->Address, false, true))
        count++;
      dtp(list.items[i], 1U);
    }
    free(list.items);
    *result = count;
    return count > 0U;
  }

  private static unsafe void addInterface(ll* list, uint type, IPAddress address, IPAddress mask)
  {
    NetInterface* item = (NetInterface*) @new(120UL);
    dto(item);
    dsx(item, type);
    item->Address = BinaryPrimitives.ReadUInt32LittleEndian(address.GetAddressBytes());
    item->Mask = BinaryPrimitives.ReadUInt32LittleEndian(mask.GetAddressBytes());
    NetInterface** items = (NetInterface**) malloc((ulong) (list->count + 1) * 8UL);
    memcpy(items, list->items, (ulong) list->count * 8UL);
    items[list->count++] = item;
    free(list->items);
    list->items = items;
  }
}
