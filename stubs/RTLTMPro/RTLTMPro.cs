// Stand-in for RTLTMPro: Store.cs only names the namespace, so one empty type makes it exist.
namespace RTLTMPro
{
    public class RTLTextMeshPro { }
}
