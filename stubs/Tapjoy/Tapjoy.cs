// Stand-in for the Tapjoy plug-in: a script names its namespace with `using`, and nothing of it is called.
namespace Tapjoy
{
	internal static class Unused { }
}
