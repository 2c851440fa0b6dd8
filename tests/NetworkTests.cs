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
}
