// Stand-in for the Chilkat library's namespace: only the "using ChilkatOLD = Chilkat;" alias in
// MainWindow.cs names it, and nothing of it is called, so the namespace is empty.
namespace Chilkat
{
}
