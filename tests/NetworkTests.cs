/*
 * Checks the network helpers against this machine and fixed cases: that the listing includes
 * loopback, which addresses and masks pass, how adapter type numbers map to IpType, and that the
 * status count matches a recount.
 */
using VidLib;

public unsafe class NetworkTests
{
  [Fact]
  public void DssListsTheLoopbackInterface()
  {
    ll list = default;
    Assert.True(Module1.dss(&list));
    bool found = false;
    for (int i = 0; i < list.count; i++)
      found |= list.items[i]->Type == IpType.Loopback && list.items[i]->Address == 0x0100007FU;
    Assert.True(found);
  }

  [Fact]
  public void AddressAndMaskRules()
  {
    Assert.False(Module1.dsl(0U, true, true));
    Assert.False(Module1.dsl(0x010000FFU, true, true));
    Assert.False(Module1.dsl(0x01010100U, false, true));
    Assert.True(Module1.dsl(0x01010100U, true, true));
    foreach (uint address in new[] { 0x0100000AU, 0x010010ACU, 0x01001FACU, 0x0100A8C0U, 0x0100007FU })
    {
      Assert.False(Module1.dsl(address, false, false));
      Assert.True(Module1.dsl(address, false, true));
    }
    Assert.True(Module1.dsl(0x010020ACU, false, false));

    Assert.True(Module1.IsValidNetMask(0x00FFFFFFU));
    Assert.True(Module1.IsValidNetMask(0xFFFFFFFFU));
    Assert.False(Module1.IsValidNetMask(0x00FF00FFU));
    Assert.False(Module1.IsValidNetMask(0U));

    NetInterface item;
    // Numbers are NetworkInterfaceType values as dsv passes them; 71 (Wireless80211) falls to
    // Other.
    foreach ((uint number, IpType type) in new[] { (6U, IpType.Ethernet), (24U, IpType.Loopback), (1U, IpType.Unknown), (71U, IpType.Other) })
    {
      Module1.dsx(&item, number);
      Assert.Equal(type, item.Type);
    }
  }

  [Fact]
  public void StatusCountsTheListedInterfacesWithAUsableAddress()
  {
    ll list = default;
    Module1.dss(&list);
    uint expected = 0U, status;
    for (int i = 0; i < list.count; i++)
    {
      // The same rule that dte counts by.
      if (list.items[i]->Type != IpType.Loopback && Module1.dsl(list.items[i]->Address, false, true))
        expected++;
    }
    Assert.Equal(expected > 0U, Module1.GetStatusValue(&status));
    Assert.Equal(expected, status);
  }
}
