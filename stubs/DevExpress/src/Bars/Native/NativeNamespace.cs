// Stand-in for DevExpress WPF Bars: the namespace DevExpress.Xpf.Bars.Native, imported by the program but
// none of its types used; it holds one internal marker so the namespace exists.
namespace DevExpress.Xpf.Bars.Native
{
    internal static class NativeNamespace
    {
    }
}
