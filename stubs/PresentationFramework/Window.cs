// Run-time stand-in for WPF's PresentationFramework, which Mono does not have: Mono will not load a
// class with a field of a WPF-derived type (Controller.m_settingsView) unless an assembly of that
// name is there. Copied next to the tests and WordHost; the settings window does not open here.
namespace System.Windows
{
    public class Window
    {
    }
}
