// Namespace of the string tables (Resources/Resources-XX.resx, read through ResourceManager by
// DefaultViewFactory); it holds no types, but DefaultViewFactory and
// CustomTextBlockAutomationPeer import it.
namespace Fdi.Ui.View.Resources
{
}
