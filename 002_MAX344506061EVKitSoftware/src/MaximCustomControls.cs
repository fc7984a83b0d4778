// MAX34450EVKit.4.cs imports this namespace but uses nothing from it. It is declared here, empty,
// so that import resolves; an empty namespace in the control library would not reach this
// assembly, because a referenced assembly only exposes namespaces that hold types.
namespace MaximCustomControls
{
}
